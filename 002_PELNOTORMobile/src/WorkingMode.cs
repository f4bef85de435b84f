using System;

namespace PELNOTOR.Mobile
{
	/// <summary>
	/// Working mode.
	/// </summary>
	public enum WorkingMode
	{
		/// <summary>
		/// Values are implicit, starting at 0; inserting a member shifts later values.
		/// </summary>
		ResetPassword,
		RequestUserName
	}

    /// <summary>
    /// Purchase actions.
    /// </summary>
    public enum PurchaseActions
    {
        /// <summary>
        /// Values are implicit, starting at 0; adding a member before Spend changes its value.
        /// </summary>
        Buy,
        Spend
    }

    /// <summary>
    /// Return Activity Type.
    /// </summary>
    public enum ReturnActivityTypesEnum
    {
        /// <summary>
        /// Values are implicit, starting at 0; inserting a member shifts later values.
        /// </summary>
        UserSettingsPasswordActivity,
        RemoteArmDisarmActivity,
        ReturnToUserManagement
    }
}
