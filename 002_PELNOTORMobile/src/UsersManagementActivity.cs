/*
 * Shows the users linked to the controller picked in ClientControllerTabsActivity and sends each
 * tap to an edit, delete or add screen. OnCreate reads the selected controller name and IMEI,
 * builds the administration service client and attaches its completion handler. OnResume then asks
 * the service for the user list each time the screen comes back to the foreground. The completion
 * handler removes demo users, sorts the rest, appends a "create new user" row and puts the
 * logged-in user first, then binds the list to UsersManagementAdapter on the UI thread. The
 * adapter's click handlers call back into this activity, which checks permissions and starts the
 * next activity with intent extras.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using Android.Util;
using Java.Lang;
using HomeAutomation.Configuration;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using NordaRex.Common.Administration.BLL;
using Environment = System.Environment;


namespace PELNOTOR.Mobile
{
	/// <summary>
	/// The screen is locked to portrait, and the label set here is replaced by the translated title
	/// in OnAttachedToWindow.
	/// </summary>
	[Activity(Label = "Users", ScreenOrientation = ScreenOrientation.Portrait)]			

	public class UsersManagementActivity : Android.Support.V7.App.AppCompatActivity, Interfaces.ICommunicationErrors
	{
		#region GlobalVariables

		/// <summary>
		/// Set in OnCreate from the tab activity, or "Unknown Name" when that value is null or
		/// empty; it is only shown in the description text.
		/// </summary>
		private string currentSelectedControllerName = string.Empty;
		/// <summary>
		/// Sent to the service as the device key and compared with cached device data and each
		/// user's DeviceIMEIs. It falls back to "Unknown IMEI", which is then passed on unchanged.
		/// </summary>
		private string currentSelectedIMEI = string.Empty;
		/// <summary>
		/// Replaced, not appended to, on every reload; it holds exactly what the current adapter
		/// shows.
		/// </summary>
		List<RCAlarmUserExtended> listOfExtendedUsers = new List<RCAlarmUserExtended>();

		/// <summary>
		/// Built once in OnCreate. If construction throws, the exception is logged and the field is
		/// left unset.
		/// </summary>
		CommonAdministrationServiceClient commonAdministrationServiceClient;

		/// <summary>
		/// A single dialog instance shared by ShowProgressDialog and HideProgressDialog.
		/// </summary>
		CustomProgressDialog progressDialog = new CustomProgressDialog();

		ListView ListViewOfUsers;

		TextView TextViewDescription;

		#endregion

		#region OverridedMethods

		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();

			// When activity is created, we need to set them again using this event
			Title = Translations.Language.text_users;
		}

		#region UnhandledExceptions

		/// <summary>
		/// Declaring events to handle unhandled exceptions that were not previously handled.
		/// </summary>
		private void ProcessUnhandledExceptions()
		{
			// This event will be raised if there is any unhandled exception from 'AppDomain'
			AppDomain.CurrentDomain.UnhandledException += (object sender,
														  UnhandledExceptionEventArgs e) =>
			{
				Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
				// Waste time to allow the above Console.WriteLine to be completely written. Might not be needed.
				for (long i = 0; i < 10000; i++)
				{
					;
				}
				Console.WriteLine("Mono: Exception handling completed");
				// Both handlers log under the tag "nordaRex". This one only logs, and e.Handled is
				// not set in the handler below either.
				Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());

				return;
			};

			// This event will be raised if there is any unhandled exception from each 'Thread'
			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (object sender,
																			Android.Runtime.RaiseThrowableEventArgs e) =>
			{
				Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
				// Waste time to allow the above Console.WriteLine to be completely written. Might not be needed.
				for (long i = 0; i < 10000; i++)
				{
					;
				}
				Console.WriteLine("AndroidEnvironment: Exception handling completed");
				Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());

				return;
			};
		}

		#endregion

		/// <summary>
		/// Order matters here: the controller name must be set before InitializeUIElements formats
		/// it into the description, and the client and IMEI must both exist before OnResume issues
		/// the first request.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// The Up arrow this enables is handled by the default branch of OnOptionsItemSelected,
			// which finishes the activity.
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetDisplayShowHomeEnabled(true);

			SetContentView(Resource.Layout.UsersManagement);

			currentSelectedControllerName = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedControllerName) ? ClientControllerTabsActivity.SelectedControllerName : "Unknown Name";

			InitializeCommonAddministrationServiceClient();

			InitializeUIElements();

			ProcessUnhandledExceptions();

			currentSelectedIMEI = !string.IsNullOrEmpty(ClientControllerTabsActivity.SelectedIMEI) ? ClientControllerTabsActivity.SelectedIMEI : "Unknown IMEI";
		}

		/// <summary>
		/// Reloading on every resume means the list shows fresh server data after returning from
		/// the edit, delete or add screens.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();

			GetUsersFromTheServer();
		}

		#endregion

		#region UIInitialization

		/// <summary>
		/// Controls that are missing from the layout are tolerated for the description only;
		/// ListViewOfUsers is used later without a null check.
		/// </summary>
		private void InitializeUIElements()
		{
			ListViewOfUsers = FindViewById<ListView>(Resource.Id.listViewOfUsers);

			TextViewDescription = FindViewById<TextView>(Resource.Id.textViewDescription);

			if (TextViewDescription != null)
			{
				// The translated format string gets the controller name as its placeholder
				// argument.
				TextViewDescription.Text = string.Format(Translations.Language.text_users_that_can_view_device, currentSelectedControllerName);
			}
		}

		#endregion

		#region CommonAdministrationService

		private void InitializeCommonAddministrationServiceClient()
		{
			try
			{
				// The endpoint URL comes from stored preferences, so changing it there takes
				// effect the next time this activity is created.
				string commonAdminastrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
				var basicHttpBinding = CommonAdministrationClient.CreateBasicHttpBinding();

				commonAdministrationServiceClient = new CommonAdministrationServiceClient(basicHttpBinding, new EndpointAddress(commonAdminastrationServiceUrl));

				// Clear event before assignment
				commonAdministrationServiceClient.GetRCAlarmOfflineSettingsCompleted -= GetRCAlarmOfflineSettingsCompleted;

				// Event for returning GetRCAlarmOfflineSettings
				commonAdministrationServiceClient.GetRCAlarmOfflineSettingsCompleted += GetRCAlarmOfflineSettingsCompleted;
			}
			catch (System.Exception exception)
			{
				LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", exception, "Exception message came from the 'catch' case in 'InitializeCommonAddministrationServiceClient' method in UsersManagementActivity");
			}
		}

		#endregion

		#region UserListViewInteractions

		/// <summary>
		/// Gives three outcomes. A row whose login name equals the stored user name opens the
		/// password screen with a return type, so that screen can come back here. Other editable
		/// users open the add/edit screen with "AddNewUser" false, "EditUser" true and the user's
		/// fields as extras. Everyone else gets a no-permission alert.
		/// </summary>
		public void EditUser(RCAlarmUser userToEdit)
		{
			if (userToEdit.LoginName == ClientPreferences.GetUserName(ApplicationContext))
			{
				Intent intentEditCurrentUser = new Intent(this, typeof(UserSettingsPasswordActivity));
				intentEditCurrentUser.PutExtra("ReturnActivityType", (int)ReturnActivityTypesEnum.ReturnToUserManagement);
				StartActivity(intentEditCurrentUser);
				return;
			}
			if (CheckIfUserIsEditable(userToEdit))
			{
				Intent intentNewOrEditUser = new Intent(this, typeof(UsersManagementAddNewOrEditUserActivity));
				intentNewOrEditUser.PutExtra("AddNewUser", false);
				intentNewOrEditUser.PutExtra("EditUser", true);
				intentNewOrEditUser.PutExtra("UserNameToEdit", userToEdit.LoginName);
				intentNewOrEditUser.PutExtra("UserEmailToEdit", userToEdit.EMail);
				intentNewOrEditUser.PutExtra("MainUserPermission", userToEdit.MainUser);
				intentNewOrEditUser.PutExtra("RemoteArmDisarmPermission", userToEdit.RemoteArmDisarm);
				intentNewOrEditUser.PutExtra("EditEventsLabel", userToEdit.EditEventsLabel);
				intentNewOrEditUser.PutExtra("EnabledUser", userToEdit.IsApproved);
				StartActivity(intentNewOrEditUser);
			}
			else
			{
				ShowAlertDialog(Translations.Language.error_no_permissions_to_edit_this_user);
			}
		}

		/// <summary>
		/// Returns true when the user's OwnerUserID equals the cached logged-in user's ID. It also
		/// returns true when the user is bound to exactly this one IMEI and the login name is 'u'
		/// plus the device serial number. A null user returns false.
		/// </summary>
		private bool CheckIfUserIsEditable(RCAlarmUser userToEdit)
		{
			bool isEditable = false;
			bool isOwner = false;
			bool isThisDevice = false;
			bool isDeviceUserName = false;

			// Device data is looked up in the local cache by IMEI. If there is no match,
			// serialNumber stays empty and the device-username rule can never succeed.
			var rCache = new NordarexCache(false);
			var generalDeviceData = rCache.GetGeneralDevicesData().FirstOrDefault(x => x.IMEI == currentSelectedIMEI);
			string serialNumber = string.Empty;
			if (generalDeviceData != null)
			{
				serialNumber = generalDeviceData.SerialNumber;
			}

			if (userToEdit != null)
			{
				//Main user has its userdID assigned as it's OwnerUserID 
				isOwner = userToEdit.OwnerUserID.HasValue == true && userToEdit.OwnerUserID.HasValue == true && userToEdit.OwnerUserID.GetValueOrDefault() == NordarexCache.UserSettings.ID;
				// Exactly one IMEI is required, so a user linked to two devices fails this test
				// even if one of them is the current device.
				isThisDevice = userToEdit.DeviceIMEIs != null && userToEdit.DeviceIMEIs.Length == 1 && userToEdit.DeviceIMEIs[0] == currentSelectedIMEI;

				// Without this Brand, for default Brand, username is always 'u' + Device SN. Specific Brands can define unique username for each user.
				isDeviceUserName = !string.IsNullOrEmpty(serialNumber) && !string.IsNullOrEmpty(userToEdit.LoginName) && userToEdit.LoginName == 'u' + serialNumber;

				if (isOwner)
				{
					isEditable = true;
				}
				else if (isThisDevice && isDeviceUserName)
				{
					isEditable = true;
				}
			}

			return isEditable;
		}

		/// <summary>
		/// Read-only users are stopped with an alert before anything else. For any other non-null
		/// user the delete screen always opens; only the permanent-delete flag varies.
		/// </summary>
		public void RemoveOrDeleteButton_Clicked(RCAlarmUser userToDelete)
		{
			if (NordarexCache.UserSettings.ReadOnly)
			{
				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetMessage(Translations.Language.text_read_only_user);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
				});
				alert.Show();
				return;
			}

			bool deletePermanentlyPermission = false;
			bool isOwner = false;
			bool isThisDevice = false;
			bool isDeviceUserName = false;

			var rCache = new NordarexCache(false);
			var generalDeviceData = rCache.GetGeneralDevicesData().FirstOrDefault(x => x.IMEI == currentSelectedIMEI);
			string serialNumber = string.Empty;
			if (generalDeviceData != null)
			{
				serialNumber = generalDeviceData.SerialNumber;
			}

			if (userToDelete != null)
			{
				isOwner = userToDelete.OwnerUserID.HasValue == true && userToDelete.OwnerUserID.HasValue == true && userToDelete.OwnerUserID.GetValueOrDefault() == NordarexCache.UserSettings.ID;
				isThisDevice = userToDelete.DeviceIMEIs != null && userToDelete.DeviceIMEIs.Length == 1 && userToDelete.DeviceIMEIs[0] == currentSelectedIMEI;

				// Without this Brand, for default Brand, username is always 'u' + Device SN. Specific Brands can define unique username for each user.
				isDeviceUserName = !string.IsNullOrEmpty(serialNumber) && !string.IsNullOrEmpty(userToDelete.LoginName) && userToDelete.LoginName == 'u' + serialNumber;

				// This is stricter than editing: ownership alone is not enough. An owner whose
				// user is linked to two IMEIs gets false here, but still reaches
				// DeleteUserActivity.
				if (isThisDevice && (isOwner || isDeviceUserName))
				{
					deletePermanentlyPermission = true;
				}

				Intent intentDeleteUser = new Intent(this, typeof(DeleteUserActivity));
				intentDeleteUser.PutExtra("DeletePermanentlyPermission", deletePermanentlyPermission);
				intentDeleteUser.PutExtra("CurrentSelectedIMEI", currentSelectedIMEI);
				intentDeleteUser.PutExtra("UserNameToDelete", userToDelete.LoginName);
				StartActivity(intentDeleteUser);
			}
		}

		/// <summary>
		/// The view argument is ignored; adding a user goes through the same path as the popup menu
		/// item.
		/// </summary>
		public void AddNewUser_Clicked(LinearLayout view)
		{
			PopUpMenu_ItemClicked(Resource.Id.menu_add_new_user);
		}

		/// <summary>
		/// Handles pupUp menu.
		/// </summary>
		/// <param name="itemId">Parameter to handles switch.</param>
		private void PopUpMenu_ItemClicked(int itemId)
		{
			// Any item id other than the add item starts the same activity with "AddNewUser" false
			// and no other extras.
			Intent intentNewOrEditUser = new Intent(this, typeof(UsersManagementAddNewOrEditUserActivity));


			if (intentNewOrEditUser != null)
			{
				if (itemId == Resource.Id.menu_add_new_user)
				{
					intentNewOrEditUser.PutExtra("AddNewUser", true);

					StartActivity(intentNewOrEditUser);
				}
				else
				{
					intentNewOrEditUser.PutExtra("AddNewUser", false);

					StartActivity(intentNewOrEditUser);
				}
			}
		}

		#endregion

		#region CommonAdministrationServiceMethods

		/// <summary>
		///  Use the service to get users assigned for the current Controller/IMEI.
		/// </summary>
		private void GetUsersFromTheServer()
		{
			// With no custom text, the dialog shows the default getting-users message.
			ShowProgressDialog("");

			// The call returns immediately, and its result arrives in
			// GetRCAlarmOfflineSettingsCompleted. The credentials are read from preferences on
			// every request.
			commonAdministrationServiceClient.GetRCAlarmOfflineSettingsAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), currentSelectedIMEI);
		}

		/// <summary>
		/// Event returned after the usage of GetRCAlarmOfflineSettings.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Object</param>
		private void GetRCAlarmOfflineSettingsCompleted(object sender, GetRCAlarmOfflineSettingsCompletedEventArgs e)
		{
			// The dialog is hidden first so that every exit path below, including errors and
			// exceptions, closes it.
			HideProgressDialog();

			// Checking if there is any error on result, in this case if any communications errors occurred
			if (e.Error != null)
			{
				LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'GetRCAlarmOfflineSettingsCompleted' method in UsersManagementActivity");

				// Picks the alert text from the error details; see TryToHandleCommunicationErrors.
				TryToHandleCommunicationErrors(e);

				return;
			}

			try
			{

				// A null Result shows nothing and leaves the current list as it is. Any exception
				// while reading the result, such as null settings, is caught and logged below.
				if (e.Result != null)
				{
					if (e.Result.ResponseState == ResponseStateEnum.OK)
					{
						if (e.Result.RCAlarmOfflineSettings.RCAlarmUsers != null)
						{
							ReloadUsersListView(e.Result.RCAlarmOfflineSettings.RCAlarmUsers.ToList());
						}
						else
						{
							// Passing null still produces a list that holds only the "create new
							// user" row, because ReloadUsersListView swaps null for an empty list
							// before extending it.
							ReloadUsersListView(null);
						}
					}
					else
					{
						// Any response state other than OK is reported with one generic message,
						// and the list is left unchanged.
						ShowAlertDialog(Translations.Language.error_getting_users_from_server);
					}
				}
			}
			catch (System.Exception exception)
			{
				LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", exception, "Exception message came from the 'catch' case in 'GetRCAlarmOfflineSettingsCompleted' method in UsersManagementActivity");
			}
		}

		/// <summary>
		/// Handles listViewOfUsers items and reloads it.
		/// </summary>
		/// <param name="listOfUsers">List of RCAlarmUser."/></param>
		private void ReloadUsersListView(List<RCAlarmUser> listOfUsers)
		{
			// Run on ui thread and fill the list with the received users.
			RunOnUiThread(new Runnable(() =>
			{
				if (listOfUsers == null)
				{
					listOfUsers = new List<RCAlarmUser>();
				}

				listOfExtendedUsers = ExtendAndFilterTheUsersList(listOfUsers);

				// A new adapter is built on each reload instead of updating the old one, so it
				// always points at the list just produced.
				ListViewOfUsers.Adapter = new UsersManagementAdapter(this, listOfExtendedUsers);
				ListViewOfUsers.InvalidateViews();
			}));
		}

		/// <summary>
		/// Extending runs before filtering, so the create row is already present when the filter
		/// runs. It survives because its type is not DemoUser.
		/// </summary>
		private List<RCAlarmUserExtended> ExtendAndFilterTheUsersList(List<RCAlarmUser> receivedListOfUsers)
		{
			return GetFilteredExtendedUsers(ExtendRCAlarmUsersList(receivedListOfUsers));
		}

		/// <summary>
		/// <remarks>
		///  Removing users with 'DemoUser' type and always placing the currently logged one in the first position.
		/// </remarks>
		/// </summary>
		/// <param name="extendedUsersToFilter"></param>
		/// <returns></returns>
		private List<RCAlarmUserExtended> GetFilteredExtendedUsers(List<RCAlarmUserExtended> extendedUsersToFilter)
		{
			if (extendedUsersToFilter != null)
			{
				var filteredExtendedUsers = new List<RCAlarmUserExtended>();

				try
				{
					// Where keeps the sorted order, so the create row stays last.
					filteredExtendedUsers = extendedUsersToFilter.Where(x => x.RcAlarmUser.UserType != HomeAutomation.DB.LINQ.UserTypeEnum.DemoUser).ToList();

					// Always placing currently logged user in the first position, for the functions to work similarly in all platforms
					RCAlarmUserExtended currentExtendedUser = new RCAlarmUserExtended();
					// The login-name match runs on the unfiltered list, so the logged-in user is
					// moved to the front even if its type is DemoUser. Example: alice, bob, carol,
					// create with bob logged in becomes bob, alice, carol, create.
					currentExtendedUser = extendedUsersToFilter.FirstOrDefault(x => x.RcAlarmUser.LoginName == ClientPreferences.GetUserName(ApplicationContext));

					if (currentExtendedUser != null)
					{
						// Remove matches by reference because RCAlarmUserExtended does not
						// override Equals; the entry found above is the same object held in the
						// filtered list.
						filteredExtendedUsers.Remove(currentExtendedUser);
						currentExtendedUser.IsCurrentLoggedInUser = true;
						filteredExtendedUsers.Insert(0, currentExtendedUser);
					}

					return filteredExtendedUsers;
				}
				catch (System.Exception exception)
				{
					LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", exception, "Exception message came from the 'catch' case in 'GetFilteredExtendedUsers' method in UsersManagementActivity");
					return new List<RCAlarmUserExtended>();
				}
			}

			// A null input gives an empty list with no create row, so the list view shows nothing
			// at all.
			return new List<RCAlarmUserExtended>();
		}

		/// <summary>
		/// Extend received RCAlarmUsers directly from the server.
		/// </summary>
		/// <param name="receivedListOfUsers">List of RCAlarmUser</param>
		/// <returns></returns>
		private List<RCAlarmUserExtended> ExtendRCAlarmUsersList(List<RCAlarmUser> receivedListOfUsers)
		{
			try
			{
				if (receivedListOfUsers != null)
				{
					List<RCAlarmUserExtended> extendedUsers = new List<RCAlarmUserExtended>();

					foreach (RCAlarmUser rcAlarmUser in receivedListOfUsers)
					{
						if (rcAlarmUser != null)
						{
							extendedUsers.Add(new RCAlarmUserExtended
							{
								RcAlarmUser = rcAlarmUser,
								IsAddNewUserProperty = false
							});
						}
					}

					// Order list of users before assigning it to the ListView
					extendedUsers = extendedUsers.OrderBy(x => x.RcAlarmUser.LoginName).ToList();

					// Add the last line '+ Create new user'
					extendedUsers.Add(new RCAlarmUserExtended
					{
						RcAlarmUser = new RCAlarmUser
						{
							UserID = Guid.Empty,
							UserType = HomeAutomation.DB.LINQ.UserTypeEnum.NormalUser // Any type but 'DemoUser', so the filter keeps the last position
						},
						IsAddNewUserProperty = true
					});

					return extendedUsers;
				}
				else
				{
					// A null input returns an empty list without the create row. Only an empty but
					// non-null list still gets the create row.
					return new List<RCAlarmUserExtended>();
				}
			}
			catch (System.Exception exception)
			{
				LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", exception, "Exception message came from the 'catch' case in 'ExtendRCAlarmUsersList' method in UsersManagementActivity");
				return new List<RCAlarmUserExtended>();
			}
		}

		#endregion

		#region ProgressDialogMethods

		/// <summary>
		/// Both dialog helpers go through RunOnUiThread, so they can be called from the service
		/// completion callback.
		/// </summary>
		private void HideProgressDialog()
		{
			RunOnUiThread(() =>
			{
				progressDialog.Hide();
			});
		}

		/// <summary>
		/// An empty string selects the translated getting-users text; anything else is shown as
		/// given.
		/// </summary>
		private void ShowProgressDialog(string textToDisplay = "")
		{
			RunOnUiThread(() =>
			{
				if (textToDisplay == "")
				{
					progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_getting_users, this);
				}
				else
				{
					progressDialog.Show(Translations.Language.text_loading, textToDisplay, this);
				}
			});
		}

		#endregion

		#region ActionBarOverridedMethods

		/// <summary>
		/// No items are inflated here, so the action bar shows only the Up arrow this activity
		/// enabled.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Any item whose id is not the one listed finishes the activity; this is how the Up arrow
		/// closes the screen. The listed id falls through to the base implementation.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Handling clicks
			switch (item.ItemId)
			{
				case 2131559009:
					break;

				default:
					Finish();
					return true;
			}

			return base.OnOptionsItemSelected(item);
		}
		#endregion

		#region CommunicationErrorsInterfaceImplentedMethods

		/// <summary>
		/// This method is required to use on interface 'ICommunicationErrors' to treat communication errors.
		/// </summary>
		/// <param name="e"></param>
		public void TryToHandleCommunicationErrors(object e)
		{
			// Only arguments from the offline-settings call are handled; any other object is
			// ignored without a message.
			GetRCAlarmOfflineSettingsCompletedEventArgs settingCompletedArgs = e as GetRCAlarmOfflineSettingsCompletedEventArgs;

			if (settingCompletedArgs != null)
			{
				// Only errors whose message contains "System error" get the specific checks below;
				// all other errors get the generic communication message.
				if (settingCompletedArgs.Error.Message != null && !string.IsNullOrEmpty(settingCompletedArgs.Error.Message) && settingCompletedArgs.Error.Message.Contains("System error"))
				{
					if (settingCompletedArgs.Error.InnerException != null && !string.IsNullOrEmpty(settingCompletedArgs.Error.InnerException.Message))
					{
						// The outer timeout text is tested only when the inner exception has a
						// non-empty message, because it sits inside that check.
						if (settingCompletedArgs.Error.InnerException.Message.Contains("Network is unreachable") || settingCompletedArgs.Error.InnerException.Message.Contains("NameResolutionFailure") || settingCompletedArgs.Error.Message.Contains("The operation has timed out"))
						{
							// Hide ProgressDialog
							RunOnUiThread(new Runnable(() =>
							{
								HideProgressDialog();
							}));

							ShowAlertDialog(Translations.Language.error_no_internet_connection);
							return;
						}
					}

					// The exact type must match, so a subclass of EndpointNotFoundException falls
					// through to the generic message.
					if (settingCompletedArgs.Error.GetType() == typeof(EndpointNotFoundException))
					{
						// Hide ProgressDialog
						RunOnUiThread(new Runnable(() =>
						{
							HideProgressDialog();
						}));

						ShowAlertDialog(Translations.Language.error_service_not_available);
						return;
					}
					else
					{
						ShowAlertDialog(Translations.Language.error_communication_error);
					}
				}
				else
				{
					ShowAlertDialog(Translations.Language.error_communication_error);
				}
			}
		}

		/// <summary>
		/// Shows a standard AlertDialog fot this activity 
		/// </summary>
		/// <param name="contentText">String</param>
		private void ShowAlertDialog(string contentText)
		{
			// The dialog is built on the UI thread. The empty OK handler relies on the positive
			// button closing the dialog by default.
			RunOnUiThread(new Runnable(() =>
			{
				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetMessage(contentText);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
				});
				alert.Show();
			}));
		}

		#endregion
	}
	#region RCAlarmUsersStructure

	/// <summary>
	/// Wraps a server user with two display flags for the adapter. IsAddNewUserProperty marks the
	/// synthetic create row, and IsCurrentLoggedInUser is set only by GetFilteredExtendedUsers.
	/// </summary>
	public class RCAlarmUserExtended
	{
		public RCAlarmUser RcAlarmUser { get; set; }
		public bool IsAddNewUserProperty { get; set; }
		public bool IsCurrentLoggedInUser { get; set; }
	}

	#endregion

	#region CustomListViewAdapters

	/// <summary>
	/// Shows the list built by the activity; its click callbacks cast the hosting activity to
	/// UsersManagementActivity, so it is meant to be created by that activity, as
	/// ReloadUsersListView does.
	/// </summary>
	public class UsersManagementAdapter : BaseAdapter
	{
		List<RCAlarmUserExtended> _listOfUsers = new List<RCAlarmUserExtended>();

		Activity _activity = new Activity();

		public UsersManagementAdapter(Activity activity, List<RCAlarmUserExtended> listOfExtendedUsers)
		{
			_activity = activity;
			_listOfUsers = listOfExtendedUsers;
		}

		public override int Count
		{
			get
			{
				// The count includes the synthetic create row at the end.
				return _listOfUsers.Count;
			}
		}

		/// <summary>
		/// Returns a one-element Java array with just the login name, or null for a position at or
		/// past the end.
		/// </summary>
		public override Java.Lang.Object GetItem(int position)
		{
			if (_listOfUsers == null || _listOfUsers.Count <= position)
			{
				return null;
			}

			return new Java.Lang.Object[]
			{
				_listOfUsers[position].RcAlarmUser.LoginName
			};
		}

		/// <summary>
		/// The id is the position itself, or 0 when the position is out of range.
		/// </summary>
		public override long GetItemId(int position)
		{
			if (_listOfUsers == null || _listOfUsers.Count <= position)
			{
				return 0;
			}

			return position;
		}

		/// <summary>
		/// Inflates the 'Create new user' row or an existing user row for the given position.
		/// </summary>
		/// <param name="position">Int</param>
		/// <param name="convertView">View</param>
		/// <param name="parent">ViewGroup</param>
		/// <returns></returns>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			try
			{
				if (_listOfUsers == null || _listOfUsers.Count <= position)
				{
					return null;
				}

				View view = convertView;

				if (_listOfUsers[position].IsAddNewUserProperty)
				{
					// A new row is inflated on every call; convertView is used only in the catch
					// branch.
					view = _activity.LayoutInflater.Inflate(Resource.Layout.UsersManagementAddNewRow, null);

					LinearLayout addNewOrExistingUserLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutAddElement);
					ImageView imageViewNewOrExistingUserImage = view.FindViewById<ImageView>(Resource.Id.imageViewElement);
					TextView addUserTextView = view.FindViewById<TextView>(Resource.Id.textViewAddNewUser);

					if (addUserTextView != null)
					{
						addUserTextView.Text = Translations.Language.text_create_new_user;
					}

					if (addNewOrExistingUserLinearLayout != null)
					{
						// Tapping the create row calls AddNewUser_Clicked, which opens the add
						// screen.
						addNewOrExistingUserLinearLayout.Click += (sender, e) =>
						{
							((_activity as UsersManagementActivity)).AddNewUser_Clicked(addNewOrExistingUserLinearLayout);
						};
					}

					// When the application label equals this specific value, the plus icon is
					// replaced with a brand-specific drawable.
					if (imageViewNewOrExistingUserImage != null && ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
					{
						imageViewNewOrExistingUserImage.SetImageResource(Resource.Drawable.icon_plus_my_home_alarm_96);
					}
				}
				else
				{
					view = _activity.LayoutInflater.Inflate(Resource.Layout.UsersManagementRow, null);
					TextView buttonLoginNameExistingUSer = view.FindViewById<TextView>(Resource.Id.buttonLoginName);
					ImageView imageViewRemoveOrDeleteUser = view.FindViewById<ImageView>(Resource.Id.imageViewRemoveOrDeleteUser);
					LinearLayout linearLayoutLoginNameContainerExistingUser = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutLoginNameContainer);

					if (linearLayoutLoginNameContainerExistingUser != null)
					{
						// The lambda captures this call's position, so each inflated row opens the
						// user that was at that index when the row was built.
						linearLayoutLoginNameContainerExistingUser.Click += (sender, e) =>
						{
							// LinearLayout editUser. Either key can be used in the future to edit the user
							((_activity as UsersManagementActivity)).EditUser(_listOfUsers[position].RcAlarmUser);
						};
					}

					if (imageViewRemoveOrDeleteUser != null)
					{
						imageViewRemoveOrDeleteUser.Click += (sender, e) =>
						{
							// Remove button clicked
							((_activity as UsersManagementActivity)).RemoveOrDeleteButton_Clicked(_listOfUsers[position].RcAlarmUser);
						};
					}

					// Displays the user name
					buttonLoginNameExistingUSer.Text = _listOfUsers[position].RcAlarmUser.LoginName;

					if (_listOfUsers[position].IsCurrentLoggedInUser)
					{
						// Inserts the 'My Account' text and hides the 'Remove button' to current logged user
						buttonLoginNameExistingUSer.Text = Translations.Language.text_my_account + " (" + _listOfUsers[position].RcAlarmUser.LoginName + ')';
						// The logged-in user cannot start deleting their own account from this
						// list.
						imageViewRemoveOrDeleteUser.Visibility = ViewStates.Gone;
					}

					// Main users get the admin phone icon; other rows keep the layout's default
					// image.
					if (_listOfUsers[position].RcAlarmUser.MainUser)
					{
						ImageView imageViewUserMainType = view.FindViewById<ImageView>(Resource.Id.imageViewUserMainType);

						if (imageViewUserMainType != null)
						{
							imageViewUserMainType.SetImageResource(Resource.Drawable.icon_phone_admin_white);
						}
					}
				}

				return view;
			}
			catch (System.Exception)
			{
				// On any failure the list still gets a view: the recycled one if given, otherwise
				// a blank user row.
				View view = convertView;

				if (view == null)
				{
					view = _activity.LayoutInflater.Inflate(Resource.Layout.UsersManagementRow, null);
				}

				return view;
			}
		}
	}

	#endregion
}
