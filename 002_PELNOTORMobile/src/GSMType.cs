namespace PELNOTOR.Mobile
{
    /// <summary>
    /// GSM type of a notification channel (NotificationChannel.PhoneType).
    /// </summary>
    public enum GSMType
    {
        None = 0
    }
}
