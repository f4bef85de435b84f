namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Subscription period.
    /// </summary>
    public enum SubscriptionPeriod
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        D,
        W,
        M,
        Y
    }
}
