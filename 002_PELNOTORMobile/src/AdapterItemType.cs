namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Adapter item type.
    /// </summary>
    public enum AdapterItemType
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        Header,
        Item,
        NoEventsOrSnapshotsToday
    }
}
