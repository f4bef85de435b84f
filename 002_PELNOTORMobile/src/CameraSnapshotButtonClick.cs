namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Camera snapshot button click.
    /// </summary>
	public enum CameraSnapshotButtonClick
	{
		/// <summary>
		/// Values are implicit, starting at 0; inserting a member shifts later values.
		/// </summary>
		None,
		MakeSnapshot,
		LatestSnapshot
	}
}
