namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Server-events mask values of the snapshots list requests: without the alarm-messages bit (2),
    /// so the camera snapshot listeners take the answer.
    /// </summary>
    public enum ServerEventsTypes
    {
        Get = 4,
        GetBefore = 8,
        GetBeforeWholeList = 16,
        GetBeforeOrEqual = 32,
        GetBeforeOrEqualWholeList = 64
    }
}
