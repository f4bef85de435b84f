namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Custom notification type.
    /// </summary>
    public enum CustomNotificationType
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        Vouchers,
        Credits
    }
}
