namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Local notification type.
    /// </summary>
    public enum LocalNotificationType
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        LowCredits,
        Subscription
    }
}
