namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Alarm message level type; the names are compared with AlarmMessage.LevelTypeCode.
    /// </summary>
    public enum AlarmMessageLevelType
    {
        /// <summary>
        /// Values are implicit, starting at 0; only the names are used.
        /// </summary>
        Alarm,
        Warning,
        Info,
        Test,
        Trouble
    }
}
