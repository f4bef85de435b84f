namespace PELNOTOR.Mobile
{
    /// <summary>
    /// User zone partition enum.
    /// </summary>
    public enum UserZonePartitionEnum
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        Zone,
        User,
        Partition
    }
}
