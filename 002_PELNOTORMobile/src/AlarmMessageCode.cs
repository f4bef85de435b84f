namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Alarm message code (two-letter arm/disarm codes); the names are compared with the code read from a message.
    /// </summary>
    public enum AlarmMessageCode
    {
        /// <summary>
        /// Values are implicit, starting at 0; only the names are used.
        /// </summary>
        CA,
        CF,
        CG,
        CL,
        CP,
        CS,
        CZ,
        OA,
        OG,
        OP,
        OJ,
        OK,
        OR,
        OS,
        OZ
    }
}
