namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Phone type of a push notification channel (NotificationChannel.PhoneType).
    /// </summary>
    public enum PhoneTypeEnum
    {
        /// <summary>
        /// 0: the FCM path sends PhoneType 0 for this phone, and removing a channel of PhoneType 0 unregisters the push client.
        /// </summary>
        Smart = 0
    }
}
