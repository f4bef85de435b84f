namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Local notification action.
    /// </summary>
    public enum LocalNotificationAction
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        ShowNotification,
        HideNotification
    }
}
