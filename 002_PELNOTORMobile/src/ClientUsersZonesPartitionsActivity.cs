/*
 * Shows the zones, users or partitions of the selected controller, chosen by the
 * UserZonePartitionType intent extra, and lets the user add, edit and delete entries. The data
 * lives in the AlarmSettingsListeners singleton, which this activity reads to build
 * ClientUsersZonesPartitionsAdapter and asks to fetch, add or remove entries. Results come back
 * through two events that are subscribed in OnResume, removed in OnPause and routed via static
 * handlers to the static activeForm, so only a resumed screen receives them. Adding and editing go
 * through ClientUsersZonesPartitionsSettingsActivity, and the code and name it returns are sent as
 * one add call.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using System;
using Android.Content.PM;
using Android.Runtime;
using PELNOTOR.Mobile.Translations;

namespace PELNOTOR.Mobile
{
	[Activity(Label = "User Zone Partition", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ClientUsersZonesPartitionsActivity : Activity
	{
		/// <summary>
		/// Request code for the edit screen, checked again in OnActivityResult.
		/// </summary>
		private const int USER_ZONE_PARTITION_ACTIVITY_ID = 0;
		
		/// <summary>
		/// Set in OnResume and cleared in OnPause; the static event handlers forward only to this
		/// instance and drop callbacks while it is null.
		/// </summary>
		protected static ClientUsersZonesPartitionsActivity activeForm;
		protected ClientUsersZonesPartitionsAdapter IClientUsersZonesPartitionsAdapter;
		private ListView ListViewUsersZonesPartitions;
		/// <summary>
		/// Set by OnActivityResult so the following UpdateView skips reloading; UpdateView then
		/// resets it.
		/// </summary>
		private bool OnResult;
		private CustomProgressDialog progressDialog = new CustomProgressDialog();
		/// <summary>
		/// Entry chosen for editing, or null when adding; OnActivityResult uses it to choose
		/// between updating an entry and creating a new one.
		/// </summary>
		private AlarmZoneUserGroupPartition EditAlarmZoneUserGroupPartition = null;
		protected override void OnCreate(Bundle bundle)
		{

			base.OnCreate(bundle);

			this.SetContentView(Resource.Layout.ClientUsersZonesPartitions);

			// A missing extra defaults to zones; the same read is repeated wherever the type is
			// needed.
			int type = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);

			TextView textViewUsersZonesPartitions = FindViewById<TextView>(Resource.Id.textViewUsersZonesPartitions);
			if (textViewUsersZonesPartitions != null)
			{
				textViewUsersZonesPartitions.Text = ClientControllerTabsActivity.SelectedControllerName;
				// The title becomes "<controller name> - <type label>"; an unknown type leaves
				// just the controller name.
				switch ((UserZonePartitionEnum)type)
				{
					case UserZonePartitionEnum.Zone:
						textViewUsersZonesPartitions.Text = textViewUsersZonesPartitions.Text + " - " + Language.text_zones;
						break;
					case UserZonePartitionEnum.User:
						textViewUsersZonesPartitions.Text = textViewUsersZonesPartitions.Text + " - " + Language.text_users;
						break;
					case UserZonePartitionEnum.Partition:
						textViewUsersZonesPartitions.Text = textViewUsersZonesPartitions.Text + " - " + Language.text_partitions;
						break;
				}
			}
			// Built from whatever list is cached now, which may be empty; UpdateView starts a
			// fetch and the response handler rebuilds the adapter.
			IClientUsersZonesPartitionsAdapter = new ClientUsersZonesPartitionsAdapter(this, AlarmSettingsListeners.Instance.UsersZonesPartitionsList, (UserZonePartitionEnum)type, AlarmSettingsListeners.Instance.LastUsersZonesPartitionsResponseState);
			this.ListViewUsersZonesPartitions = FindViewById<ListView>(Resource.Id.listViewUsersZonesPartitions);
			if (ListViewUsersZonesPartitions != null)
			{
				this.ListViewUsersZonesPartitions.Adapter = this.IClientUsersZonesPartitionsAdapter;
				this.ListViewUsersZonesPartitions.InvalidateViews();
				this.ListViewUsersZonesPartitions.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(UsersZonesPartitionsItemClick);
			}
			View viewButtonZonePartitionAdd = FindViewById<View>(Resource.Id.linearLayoutUsersZonesPartitionsAdd);
			if (viewButtonZonePartitionAdd != null)
			{
				viewButtonZonePartitionAdd.Click += UserZonePartitionAdd_Click;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			activeForm = this;
			// These subscriptions pair with the removals in OnPause, so repeated pause and resume
			// cycles do not stack handlers.
			AlarmSettingsListeners.Instance.UsersZonesPartitionsHandlerEvent += ProcessUsersZonesPartitionsStatic;
			AlarmSettingsListeners.Instance.EditUsersZonesPartitionsHandlerEvent += ProcessEditUsersZonesPartitionsStatic;
			UpdateView();
		}

		protected override void OnPause()
		{
			base.OnPause();
			
			AlarmSettingsListeners.Instance.UsersZonesPartitionsHandlerEvent -= ProcessUsersZonesPartitionsStatic;
			AlarmSettingsListeners.Instance.EditUsersZonesPartitionsHandlerEvent -= ProcessEditUsersZonesPartitionsStatic;
			// The dialog is hidden here because results that arrive after pausing never reach this
			// instance to hide it.
			HideProgressDialog();

			if (activeForm != null)
			{
				activeForm = null;
			}
		}

		/// <summary>
		/// Static entry points that clear the singleton's cached data or its listeners without
		/// needing an instance.
		/// </summary>
		public static void ClearUsersZonesPartitionsProcess()
		{
			AlarmSettingsListeners.Instance.ClearUsersZonesPartitionsData();
		}

		public static void ClearUsersZonesPartitionsListeners()
		{
			AlarmSettingsListeners.Instance.ClearUsersZonesPartitionsListeners();
		}

		private void HideProgressDialog()
		{
			this.progressDialog.Hide();
		}

		/// <summary>
		/// Cancels background fetch threads only when some are running; attached to the progress
		/// dialog's cancel.
		/// </summary>
		public void CancelTasks()
		{
			if (CommonAdministrationClient.IsThreadsInProcessUsersZonesPartitions())
			{
				CommonAdministrationClient.CancelThreadsInProcessUsersZonesPartitions();
			}
		}

		private void UpdateView()
		{
			try
			{
				// After returning from the edit screen, OnActivityResult has already started an
				// add call, so no reload starts here.
				if (!this.OnResult)
				{
					// Loads only when nothing is cached. If a fetch is already running, only the
					// dialog is shown and that fetch's event closes it; otherwise a new fetch
					// starts against the stored service URL.
					if (AlarmSettingsListeners.Instance.UsersZonesPartitionsList == null || AlarmSettingsListeners.Instance.UsersZonesPartitionsList.Count == 0)
					{
						if (CommonAdministrationClient.IsThreadsInProcessUsersZonesPartitions())
						{
							this.progressDialog.OnCancel += () => CancelTasks();
							this.progressDialog.Show(Language.text_loading, Language.text_wait, this);
							return;
						}
						else
						{
							this.progressDialog.OnCancel += () => CancelTasks();
							this.progressDialog.Show(Language.text_loading, Language.text_wait, this);
							string endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
							AlarmSettingsListeners.Instance.GetUsersZonesPartitions(endpointUrl);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any failure while starting the load closes the dialog and shows a generic
				// application error.
				HideProgressDialog();
				Android.App.AlertDialog.Builder builder1 = new Android.App.AlertDialog.Builder(this);
				builder1.SetTitle(Language.text_attention);
				builder1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				builder1.SetMessage(Language.error_application_error);
				builder1.SetPositiveButton(Language.text_ok, delegate (object sender1, DialogClickEventArgs e1)
				{
					return;
				});
				builder1.Show();
			}
			// Reset on every path, including after an exception, so only the first UpdateView
			// after a result is skipped.
			this.OnResult = false;
		}

		/// <summary>
		/// Event target; forwards to the resumed instance if there is one, otherwise the result is
		/// dropped.
		/// </summary>
		public static void ProcessUsersZonesPartitionsStatic(bool updateForm, ResponseStateEnum responseState)
		{
			if (activeForm != null)
			{
				activeForm.ProcessUsersZonesPartitions(updateForm, responseState);
			}
		}

		public void ProcessUsersZonesPartitions(bool updateForm, ResponseStateEnum responseState)
		{
			// Posted to the UI thread because it touches views and dialogs, whichever thread
			// raised the event.
			this.RunOnUiThread(new Java.Lang.Runnable(() =>
			{
				HideProgressDialog();
				// On OK the adapter is rebuilt from the singleton's current list. Any other state,
				// or a missing list view, shows an alert whose message depends on the state.
				if (responseState == ResponseStateEnum.OK && ListViewUsersZonesPartitions != null)
				{
					int type = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);
					IClientUsersZonesPartitionsAdapter = new ClientUsersZonesPartitionsAdapter(this, AlarmSettingsListeners.Instance.UsersZonesPartitionsList, (UserZonePartitionEnum)type, responseState);
					ListViewUsersZonesPartitions.Adapter = this.IClientUsersZonesPartitionsAdapter;
					ListViewUsersZonesPartitions.InvalidateViews();
				}
				else
				{
					string briefMessage = string.Empty;
					if (responseState == ResponseStateEnum.IncomingDataError)
					{
						briefMessage = Language.error_communication_error;
					}
					else if (responseState == ResponseStateEnum.CommunicationError)
					{
						briefMessage = Language.error_server_error;
					}
					else
					{
						briefMessage = Language.error_application_error;
					}

					Android.App.AlertDialog.Builder builder1 = new Android.App.AlertDialog.Builder(this);
					builder1.SetTitle(Language.text_attention);
					builder1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					builder1.SetMessage(briefMessage);
					builder1.SetPositiveButton(Language.text_ok, delegate (object sender1, DialogClickEventArgs e1)
					{
						return;
					});
					builder1.Show();
				}
			}));
		}

		/// <summary>
		/// Called from the adapter's delete icon with the row position; it does nothing when that
		/// position has no entry.
		/// </summary>
		public void ImageViewUserZonePartitionDeleteClick(Context context, int position)
		{

			AlarmZoneUserGroupPartition alarmZoneUserGroupPartition = this.IClientUsersZonesPartitionsAdapter.GetAlarmZoneUserGroupPartition(position);
			String endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);

			if (alarmZoneUserGroupPartition == null)
			{
				return;
			}
			Android.App.AlertDialog.Builder alert = new AlertDialog.Builder(context);

			alert.SetTitle(Language.text_notify_level);
			alert.SetMessage(Language.text_do_you_want_to_delete_item);
			// Deletion starts only after confirmation; its outcome arrives through the edit event
			// handled by ProcessEditUsersZonesPartitions.
			alert.SetPositiveButton(Language.text_yes, delegate(object sender1, DialogClickEventArgs e1)
			{
						this.progressDialog.OnCancel += () => CancelTasks();
						this.progressDialog.Show(Language.text_deleting, Language.text_wait, this);
						AlarmSettingsListeners.Instance.RemoveUserZonePartition(alarmZoneUserGroupPartition, endpointUrl);
				return;
			});
			alert.SetNegativeButton(Language.text_no, delegate (object sender1, DialogClickEventArgs e1)
			{
				return;
			});
			alert.Show();
		}

		public static void ProcessEditUsersZonesPartitionsStatic(bool insert, bool success)
		{
			if (activeForm != null)
			{
				activeForm.ProcessEditUsersZonesPartitions(insert, success);
			}
		}

		public void ProcessEditUsersZonesPartitions(bool insert, bool success)
		{
			this.RunOnUiThread(new Java.Lang.Runnable(() =>
			{
				HideProgressDialog();
				
				// On failure an insert or delete error is shown, chosen by the insert flag. In
				// every case the list is rebuilt from the singleton's list and last response
				// state.
				if(!success)
				{
					string message = String.Empty;
					if (insert)
					{
						message = Language.error_insert_item_error;
					}
					else
					{
						message = Language.error_delete_item_error;
					}
					Android.App.AlertDialog.Builder builder1 = new Android.App.AlertDialog.Builder(this);
					builder1.SetTitle(Language.text_attention);
					builder1.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					builder1.SetMessage(message);
					builder1.SetPositiveButton(Language.text_ok, delegate (object sender1, DialogClickEventArgs e1)
					{
						return;
					});
					builder1.Show();
				}
				int type = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);
				IClientUsersZonesPartitionsAdapter = new ClientUsersZonesPartitionsAdapter(this, AlarmSettingsListeners.Instance.UsersZonesPartitionsList, (UserZonePartitionEnum)type, AlarmSettingsListeners.Instance.LastUsersZonesPartitionsResponseState);
				ListViewUsersZonesPartitions.Adapter = this.IClientUsersZonesPartitionsAdapter;
				ListViewUsersZonesPartitions.InvalidateViews();
			}));
		}

		private void UsersZonesPartitionsItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Remembered so that OnActivityResult updates this entry instead of creating a new
			// one.
			EditAlarmZoneUserGroupPartition = IClientUsersZonesPartitionsAdapter.GetAlarmZoneUserGroupPartition(e.Position);
			if (EditAlarmZoneUserGroupPartition == null)
			{
				return;
			}
			UserZonePartitionEdit(EditAlarmZoneUserGroupPartition.Code, EditAlarmZoneUserGroupPartition.Name);
		}

		private void UserZonePartitionAdd_Click(object sender, EventArgs e)
		{
			EditAlarmZoneUserGroupPartition = null;
			// Clears the edited entry so the result creates a new one; the empty code and name
			// prefill the edit screen.
			UserZonePartitionEdit("", "");
		}

		private void UserZonePartitionEdit(string code, string desc)
		{
			Intent editActivity = new Intent(this, typeof(ClientUsersZonesPartitionsSettingsActivity));
			if (editActivity != null)
			{
				// The edit screen gets the same type plus the current code and description.
				int type = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);
				editActivity.PutExtra("UserZonePartitionType", type);
				editActivity.PutExtra("UZP_Code", code);
				editActivity.PutExtra("UZP_Desc", desc);
				StartActivityForResult(editActivity, USER_ZONE_PARTITION_ACTIVITY_ID);
			}
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			// Set first because this runs before OnResume, whose UpdateView must then skip its
			// reload.
			this.OnResult = true;
			base.OnActivityResult(requestCode, resultCode, data);
			if ((requestCode == USER_ZONE_PARTITION_ACTIVITY_ID) && resultCode == Result.Ok)
			{
				// Missing extras become empty strings.
				String strCode = data.GetStringExtra("UZP_Code") ?? "";
				String strDesc = data.GetStringExtra("UZP_Desc") ?? "";
				int type = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);

				this.progressDialog.OnCancel += () => CancelTasks();
				this.progressDialog.Show(Language.text_loading, Language.text_wait, this);

				AlarmZoneUserGroupPartition userZonePartition = null;
				// New and edited entries both go through AddUserZonePartition; an edited entry is
				// the object taken from the adapter, changed in place.
				if(EditAlarmZoneUserGroupPartition == null) 
				{
					userZonePartition = new AlarmZoneUserGroupPartition();
				}
				else
				{
					userZonePartition = EditAlarmZoneUserGroupPartition;
				}
				userZonePartition.Code = strCode;
				userZonePartition.Name = strDesc;
				userZonePartition.Type = type;
				String endpointUrl = ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext);
				AlarmSettingsListeners.Instance.AddUserZonePartition(userZonePartition, endpointUrl);
			}
		}
	}
}
