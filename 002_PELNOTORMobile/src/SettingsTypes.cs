/*
 * Names the kinds of settings entries: alarm, notification, credit and user sections, plus
 * EmptyLine, DescriptionLine and Vouchers entries.
 */
namespace PELNOTOR.Mobile
{
	/// <summary>
	/// Settings types.
	/// </summary>
	public enum SettingsTypes
	{
		AlarmZones,
		AlarmUsers,
		AlarmPartitions,
		NotificationLevels,
		NotificationChannels,
		OtherUserSettings,		
		UserSettings,
		Credits,		
		CreditHistory,
		RemoteArmDisarm,
		EmptyLine,
		DescriptionLine,
        DeviceDiagnostics,
		UsersManagement,
		AddNewController,
		Labels,
		Vouchers
	}
}
