/*
 * Shows camera snapshots for the device given by the "IMEI" intent extra. The user can swipe
 * between snapshots, request a new or the latest snapshot from a chosen camera, and replay a
 * snapshot's frame sequence. State lives in a static CameraSnapshotsDataListeners shared by every
 * instance: the request list, the matching bitmaps, the current index, the initial request and the
 * lock guarding them. OnCreate loads credentials and parameters into it and wires up the views,
 * OnResume subscribes to its response events and either redisplays or requests a snapshot, and
 * OnPause unsubscribes. Requests go out through GetCameraSnapshot or GetCameraSnapshotVideo, and
 * results return through the two completion handlers, which post view changes with RunOnUiThread.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Hardware;
using Android.Runtime;
using Android.Support.V4.App;

using System.Collections.Generic;
using System.Threading;
using System;

using VideoVerification.DB;
using PELNOTOR.Common.BLL;
using PELNOTOR.Common.BLL.Helpers;
using PELNOTOR.Mobile.Library;


namespace PELNOTOR.Mobile
{
	/// <summary>
	/// Locked to portrait; implementing IOnTouchListener lets the snapshot image route its touches
	/// to OnTouch for swipe navigation.
	/// </summary>
	[Activity(Label = "Camera Snapshot", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ClientCameraSnapshotActivity : FragmentActivity, View.IOnTouchListener
	{
		#region Protected Fields

		/// <summary>
		/// One dialog is reused for every request: GetCameraSnapshot, GetCameraSnapshotVideo and
		/// OnResume show it, and the completion handlers and OnPause hide it.
		/// </summary>
		private CustomProgressDialog progressDialog = new CustomProgressDialog();
        
		/// <summary>
		/// Static, so the snapshot list, bitmaps, current index and login data outlive a recreated
		/// activity and can be reset by the static Clear methods without an instance.
		/// </summary>
		protected static CameraSnapshotsDataListeners CameraSnapshotsDataListeners = new CameraSnapshotsDataListeners();

        #endregion


        #region Private Fields

        /// <summary>
        /// X coordinate of the last Down event on the snapshot image; Move events measure the swipe
        /// distance from it.
        /// </summary>
        private float firstTouch;
		/// <summary>
		/// Set on Down and cleared as soon as a swipe fires, so one drag steps at most one snapshot
		/// back or forward.
		/// </summary>
		private bool startListening;
		private ImageView playButtonImage;
		/// <summary>
		/// Last video request sent to the server; PlayButtonImage_Click compares a fresh request
		/// with it to decide whether the frames already loaded can be replayed.
		/// </summary>
		private SnapshotVideoRequest _snapshotVideoRequest;
		private float _viewX;
		private GestureDetector _gestureDetector;
		private GestureListener _gestureListener;
		private float dx;
		private float dy;
		private float x;
		private float y;
		
		#endregion

		#region Protected Props

		/// <summary>
		/// Records which button opened the camera choice; MakeCameraSnapshot reads it to pick the
		/// request type and then resets it to None.
		/// </summary>
		protected CameraSnapshotButtonClick cameraSnapshotButtonClick;
		/// <summary>
		/// Names of enabled cameras for the picker; CameraPositionAdapter holds, at the same index,
		/// each camera's position in the full DeviceCameraSettingList.
		/// </summary>
		protected List<string> CameraAdapter;
		protected List<int> CameraPositionAdapter;

		#endregion


		#region Events
		
		override public void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			Title = Translations.Language.text_camera_snapshot;
		}
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Must come before SetContentView, because Android rejects window feature requests
			// once content has been set.
			RequestWindowFeature(WindowFeatures.NoTitle);

			// Both handlers only log. They attach to process-wide events, so each OnCreate adds
			// one more pair.
			System.AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e)
			{
				System.Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
				for (int x = 0; x < 10000; ++x) ;
				System.Console.WriteLine("Mono: Exception handling completed");

				Android.Util.Log.Error("nordaRex", "ClientCameraSnapshotActivity: " + e.ExceptionObject.ToString());
			};

			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate (object sender, RaiseThrowableEventArgs e)
			{
				System.Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
				for (int x = 0; x < 10000; ++x) ;
				System.Console.WriteLine("AndroidEnvironment: Exception handling completed");

				Android.Util.Log.Error("nordaRex", "ClientCameraSnapshotActivity: " + e.Exception.ToString());
			};

			// Credentials from preferences go into the shared object, and the login user name also
			// serves as the endpoint client name.
			CameraSnapshotsDataListeners.LoginUserName = ClientPreferences.GetUserName(ApplicationContext);
			CameraSnapshotsDataListeners.LoginPassword = ClientPreferences.GetPassword(ApplicationContext);

			CameraSnapshotsDataListeners.EndpointClientName = CameraSnapshotsDataListeners.LoginUserName;

			// A missing extra becomes "", so later checks such as IsCameraSnapshotVideo get an
			// empty string rather than null.
			CameraSnapshotsDataListeners.CameraSnapshotParameters = Intent.GetStringExtra("CameraSnapshot") ?? "";

			// The play icon is stored as CameraSnapshotBitmap before any snapshot has been
			// received.
			Bitmap playButton = BitmapFactory.DecodeResource(Resources, Resource.Drawable.play_arrow_icon);
			CameraSnapshotsDataListeners.CameraSnapshotBitmap = playButton;

			if (WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation0 ||
				WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation180)
			{
				SetContentView(Resource.Layout.camera_snapshot_portrait);
			}
			else
			{
				SetContentView(Resource.Layout.camera_snapshot_portrait);
			}

			// Built here so the make and latest snapshot buttons find the camera lists filled when
			// first tapped.
			FillCameraAdapter();

			playButtonImage = FindViewById<ImageView>(Resource.Id.imageViewPlayButton);
			if (playButtonImage != null)
			{
				playButtonImage.Click += PlayButtonImage_Click;

				// The play button appears only when IsCameraSnapshotVideo accepts the snapshot
				// parameters passed in the intent.
				if (SnapshotsDataListeners.IsCameraSnapshotVideo(CameraSnapshotsDataListeners.CameraSnapshotParameters))
				{
					playButtonImage.Visibility = ViewStates.Visible;
				}
				else
				{
					playButtonImage.Visibility = ViewStates.Gone;
				}
			}

			ImageView imageViewSnapshot = FindViewById<ImageView>(Resource.Id.imageViewSnapshot);

			if (imageViewSnapshot != null)
			{
				imageViewSnapshot.SetOnTouchListener(this);
			}

			ImageView imageViewMakeSnapshot = FindViewById<ImageView>(Resource.Id.imageViewMakeSnapshot);

			if (imageViewMakeSnapshot != null)
			{
				imageViewMakeSnapshot.Click += MakeSnapshotClick;
			}

			ImageView imageViewLatestSnapshot = FindViewById<ImageView>(Resource.Id.imageViewLatestSnapshot);

			if (imageViewLatestSnapshot != null)
			{
				imageViewLatestSnapshot.Click += LatestSnapshotClick;
			}

			ImageView imageViewBackSnapshot = FindViewById<ImageView>(Resource.Id.imageViewLeft);

			if (imageViewBackSnapshot != null)
			{
				imageViewBackSnapshot.Click += BackSnapshotClick;
			}

			LinearLayout linearLayoutLogout = FindViewById<LinearLayout>(Resource.Id.linearLayoutLogout);

			if (linearLayoutLogout != null)
			{
				linearLayoutLogout.Click += delegate (object sender, EventArgs e)
				{
					SetFlyOutMenuClosed();
					MenuItemLogoutClicked();
				};
			}

			LinearLayout linearLayoutReload = FindViewById<LinearLayout>(Resource.Id.linearLayoutReload);
			if (linearLayoutReload != null)
			{
				linearLayoutReload.Click += delegate (object sender, EventArgs e)
				{
					SetFlyOutMenuClosed();
					MenuItemReloadClick();
				};
			}

			View innerContainer = FindViewById(Resource.Id.innerContainer);

			if (innerContainer != null)
			{
				// An empty handler still makes the container clickable, so taps on it are consumed
				// there instead of reaching views beneath.
				innerContainer.Click += delegate (object sender, EventArgs e) { };
			}
		}

		/// <summary>
		/// The request is rebuilt from the IMEI extra and the parameters on every tap. If it
		/// matches the cached request on camera ID, IMEI and trigger time and frames are already
		/// held, they are replayed locally. Otherwise the request is cached and fetched from the
		/// server.
		/// </summary>
		void PlayButtonImage_Click(object sender, EventArgs e)
		{
			SnapshotVideoRequest snapshotVideoRequest = SnapshotsDataListeners.CreateCameraSnapshotVideoRequest(Intent.GetStringExtra("IMEI") ?? "", CameraSnapshotsDataListeners.CameraSnapshotParameters);
			if (_snapshotVideoRequest != null && 
				snapshotVideoRequest.CameraID == _snapshotVideoRequest.CameraID && 
				snapshotVideoRequest.IMEI == _snapshotVideoRequest.IMEI && 
				snapshotVideoRequest.TriggerTime == _snapshotVideoRequest.TriggerTime && 
				CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps != null)
			{
				// A background thread keeps the 700 ms pauses off the UI thread, and
				// SetCameraSnapshot posts each frame back to it. For example, 10 frames play over
				// about 7 seconds with the play button hidden throughout.
				Thread showThread = new Thread(() => {
					RunOnUiThread(() =>
					{
						if (playButtonImage != null)
						{
							playButtonImage.Visibility = ViewStates.Gone;
						}

					});

					for (int i = 0; i < CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps.Count; i++)
					{
						SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps[i], _snapshotVideoRequest.CameraID, "Camera " + _snapshotVideoRequest.CameraID, _snapshotVideoRequest.TriggerTime);

						Thread.Sleep(700); // wait 0,7 sec
					}

					RunOnUiThread(() =>
					{
						if (playButtonImage != null)
						{
							playButtonImage.Visibility = ViewStates.Visible;
						}
					});
				});

				showThread.Start();
			}
			else
			{
				_snapshotVideoRequest = snapshotVideoRequest;
				GetCameraSnapshotVideo(_snapshotVideoRequest);
			}
		}

		/// <summary>
		/// Static so other screens can reset the shared snapshot state without holding this
		/// activity.
		/// </summary>
		public static void ClearCameraSnapshotsDataListeners()
		{
			CameraSnapshotsDataListeners.ClearCameraSnapshotsDataListeners();
		}

		public static void ClearCameraSnapshotsProcess()
		{
			CameraSnapshotsDataListeners.ClearCameraSnapshotsData();
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Subscribed in OnResume and removed in OnPause, so only the visible activity reacts
			// to responses.
			CameraSnapshotsDataListeners.CameraSnapshotResponseHandlerEvents += CameraSnapshotResponseCompleted;
			CameraSnapshotsDataListeners.CameraSnapshotVideoResponseHandlerEvents += CameraSnapshotVideoResponseCompleted;

			if (CameraSnapshotsDataListeners.CameraSnapshotInitial == null)
			{
				CameraSnapshotsDataListeners.CreateCameraSnapshot();
			}

			CameraSnapshotRequest CameraSnapshotRequest = null;

			lock (CameraSnapshotsDataListeners.CameraSnapshotLock)
			{
				// Under the lock: once the initial load is done, the snapshot at the current index
				// is redisplayed, or nothing if the index is -1. Otherwise the initial request is
				// taken, its description is shown at once, and it is fetched after the lock is
				// released.
				if (CameraSnapshotsDataListeners.CameraSnapshotInitialLoad)
				{
					if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx != -1)
					{
						CameraSnapshotRequest csr = CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx];

						SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotBitmaps[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx], csr.CameraID, csr.CameraName, csr.SnapshotTime);
					}
				}
				else
				{
					CameraSnapshotRequest  = CameraSnapshotsDataListeners.CameraSnapshotInitial;

					SetCameraSnapshotDescription(CameraSnapshotRequest.CameraID, CameraSnapshotRequest.CameraName, CameraSnapshotRequest.SnapshotTime);
				}
			}

			// If a response thread is still running, for example when the activity resumes
			// mid-request, only the progress dialog is shown and the pending callback is awaited
			// instead of sending a second request. Cancelling the dialog runs CancelTasks.
			if (CameraSnapshotRequest != null)
			{
				if (CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
				{
					progressDialog.OnCancel += () =>
					{
						CancelTasks();
					};

					progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);
				}
				else
				{
					GetCameraSnapshot(CameraSnapshotRequest);
				}
			}
		}

		/// <summary>
		/// Completion handler for video requests. A non-zero exceptionError means failure and shows
		/// the message, if any, in an alert. Otherwise the loaded frames are shown one after
		/// another, and the play button is made visible again at the end.
		/// </summary>
		void CameraSnapshotVideoResponseCompleted(int exceptionError, string exceptionMessage)
		{
			if (progressDialog != null)
			{
				RunOnUiThread(new Java.Lang.Runnable(() =>
				{
					progressDialog.Hide();
					SetFlyOutMenuClosed();
				}));
			}

			if (exceptionError != 0)
			{
				RunOnUiThread(new Java.Lang.Runnable(() =>{
					progressDialog.Hide();
					SetFlyOutMenuClosed();

					if (!string.IsNullOrEmpty(exceptionMessage))
					{
						AlertDialog.Builder alert = new AlertDialog.Builder(this);
						alert.SetTitle(Translations.Language.text_information);
						alert.SetMessage(exceptionMessage);
						alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
						{
							// action on OK
						});
						alert.Show();
					}
				}));
			}
			else if (CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps != null)
			{
				// SetCameraSnapshot posts each frame to the UI thread, and the 700 ms pause here
				// sets the gap between frames.
				for (int i = 0; i < CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps.Count; i++)
				{
					SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotVideoBitmaps[i], _snapshotVideoRequest.CameraID, "Camera " + _snapshotVideoRequest.CameraID, _snapshotVideoRequest.TriggerTime);

					Thread.Sleep(700); // wait 0,7 sec 
				}
			}

			if (playButtonImage != null)
			{
				RunOnUiThread(new Java.Lang.Runnable(()=>{
					playButtonImage.Visibility = ViewStates.Visible;
				}));
			}
		}

		protected override void OnPause()
		{
			base.OnPause();

			CameraSnapshotsDataListeners.CameraSnapshotResponseHandlerEvents -= CameraSnapshotResponseCompleted;
			CameraSnapshotsDataListeners.CameraSnapshotVideoResponseHandlerEvents -= CameraSnapshotVideoResponseCompleted;

			// Hidden on pause so the dialog does not stay up over another screen.
			HideProgressDialog();
		}

		protected override void OnStart()
		{
			base.OnStart();
		}

		protected override void OnStop()
		{
			base.OnStop();
		}
		
		#endregion

		#region Private Methods

		private void HideProgressDialog()
		{
			progressDialog.Hide();
		}

		/// <summary>
		/// Stops the response threads and marks the initial load as done, so the next OnResume
		/// redisplays the current index instead of requesting the initial snapshot again.
		/// </summary>
		private void CancelTasks()
		{
			CommonAdministrationClient.CancelThreadsInProcessCameraSnapshotResponse();

			CameraSnapshotsDataListeners.CameraSnapshotInitialLoad = true;
		}

		/// <summary>
		/// Returning false shows no options menu, so the menu key only toggles the fly-out
		/// container.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			SetFlyOutMenuClick();

			return false;
		}

		public void SetFlyOutMenuClick()
		{
			ClientFlyOutContainer flyOutContainer = null;

			if (WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation0 ||
				WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation180)
			{
				flyOutContainer = FindViewById<ClientCameraSnapshotFlyOutContainer>(Resource.Id.CameraSnapshotFlyOutContainer);
			}
			else
			{
				flyOutContainer = FindViewById<ClientCameraSnapshotFlyOutContainer>(Resource.Id.CameraSnapshotFlyOutContainer);
			}

			if (flyOutContainer != null)
			{
				// Toggles the animated state, whereas SetFlyOutMenuClosed forces Opened to false
				// and is called before actions.
				flyOutContainer.AnimatedOpened = !flyOutContainer.AnimatedOpened;
			}
		}

		public void SetFlyOutMenuClosed()
		{
			ClientFlyOutContainer flyOutContainer = null;

			if (WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation0 ||
				WindowManager.DefaultDisplay.Rotation == SurfaceOrientation.Rotation180)
			{
				flyOutContainer = FindViewById<ClientCameraSnapshotFlyOutContainer>(Resource.Id.CameraSnapshotFlyOutContainer);
			}
			else
			{
				flyOutContainer = FindViewById<ClientCameraSnapshotFlyOutContainer>(Resource.Id.CameraSnapshotFlyOutContainer);
			}

			if (flyOutContainer != null)
			{
				flyOutContainer.Opened = false;
			}
		}

		/// <summary>
		/// Clears and refills both lists. Only enabled cameras are added, but position counts every
		/// entry. For example, settings [A enabled, B disabled, C enabled] give CameraAdapter
		/// ["A","C"] and CameraPositionAdapter [0,2]. A null settings list leaves both lists empty.
		/// </summary>
		private void FillCameraAdapter()
		{
			if (CameraAdapter == null)
			{
				CameraAdapter = new List<string>();
				CameraPositionAdapter = new List<int>();
			}
			else
			{
				CameraAdapter.Clear();
				CameraPositionAdapter.Clear();
			}

			int position = 0;
			if (ClientSnapshotsListViewActivity.snapshotsDataListeners.DeviceCameraSettingList != null)
			{
				foreach (CameraSetting cameraSetting in ClientSnapshotsListViewActivity.snapshotsDataListeners.DeviceCameraSettingList)
				{
					if (cameraSetting.Enebled == true)
					{
						CameraAdapter.Add(cameraSetting.CameraName);
						CameraPositionAdapter.Add(position);
					}

					position++;
				}
			}
		}

		private void MakeSnapshotClick(object sender, EventArgs e)
		{
			SetFlyOutMenuClosed();

			cameraSnapshotButtonClick = CameraSnapshotButtonClick.MakeSnapshot;
			MenuItemMakeSnapshotClicked();
		}

		/// <summary>
		/// With more than one enabled camera a picker is shown, and the chosen row is mapped
		/// through CameraPositionAdapter. With exactly one, that camera is used directly. With
		/// none, an alert asks for camera settings.
		/// </summary>
		private void MenuItemMakeSnapshotClicked()
		{
			if (CameraAdapter != null && CameraAdapter.Count > 1)
			{
				Android.Support.V4.App.FragmentTransaction ft = SupportFragmentManager.BeginTransaction();
				CameraListDialogFragment newFragment = new CameraListDialogFragment(CameraAdapter, this);

				newFragment.Show(ft, "dialog_fragment");

				// position is an index into CameraAdapter, not into the settings list, hence the
				// mapping. cameraSnapshotButtonClick is read only when the dialog is dismissed.
				newFragment.DismissDialog += delegate (int position)
				{
					MakeCameraSnapshot(CameraPositionAdapter[position]);
				};
			}
			else if (CameraAdapter != null && CameraAdapter.Count == 1)
			{
				MakeCameraSnapshot(CameraPositionAdapter[0]);
			}
			else
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetMessage(Translations.Language.text_missing_camera_settings);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
					// action on OK
				});

				alert.Show();
			}
		}

		private void LatestSnapshotClick(object sender, EventArgs e)
		{
			SetFlyOutMenuClosed();

			cameraSnapshotButtonClick = CameraSnapshotButtonClick.LatestSnapshot;
			MenuItemMakeSnapshotClicked();
		}

		private void BackSnapshotClick(object sender, EventArgs e)
		{
			Finish();
		}

		/// <summary>
		/// Returns null when the list is null or position is at or past its end.
		/// </summary>
		private CameraSetting GetDeviceCameraSettingByPosision(List<CameraSetting> cameraSettings, int position)
		{
			if (cameraSettings != null && cameraSettings.Count > position)
			{
				return cameraSettings[position];
			}

			return null;
		}

		/// <summary>
		/// Both modes set DeleteSnapshotOnSuccess and differ only in the factory: a new snapshot
		/// request or a request for the latest stored one. The request is dropped without notice
		/// while a response thread is running. The mode is reset to None on every path, including
		/// after the alert.
		/// </summary>
		private void MakeCameraSnapshot(int position)
		{
			CameraSetting cs = GetDeviceCameraSettingByPosision(ClientSnapshotsListViewActivity.snapshotsDataListeners.DeviceCameraSettingList, position);

			if (cs != null)
			{
				if (cameraSnapshotButtonClick == CameraSnapshotButtonClick.MakeSnapshot)
				{
					CameraSnapshotsDataListeners.DeleteSnapshotOnSuccess = true;

					CameraSnapshotRequest CameraSnapshotRequest = CameraSnapshotsDataListeners.CreateDeviceCameraSnapshotRequest(cs.CameraID, cs.CameraName);

					if (!CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
					{
						GetCameraSnapshot(CameraSnapshotRequest);
					}
				}
				else if (cameraSnapshotButtonClick == CameraSnapshotButtonClick.LatestSnapshot)
				{
					CameraSnapshotsDataListeners.DeleteSnapshotOnSuccess = true;

					CameraSnapshotRequest CameraSnapshotRequest = CameraSnapshotsDataListeners.CreateLastCameraSnapshotRequest(cs.CameraID, cs.CameraName);

					if (!CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
					{
						GetCameraSnapshot(CameraSnapshotRequest);
					}
				}
			}
			else
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetMessage(Translations.Language.text_missing_camera_settings);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
					// action on OK
				});

				alert.Show();
			}

			cameraSnapshotButtonClick = CameraSnapshotButtonClick.None;
		}

		private void MenuItemReloadClick()
		{
			// Reload re-sends whatever request the shared object reports as current, unless one is
			// already in flight.
			CameraSnapshotRequest csr = CameraSnapshotsDataListeners.GetCameraSnapshotRequest();

			if (csr != null && !CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
			{
				GetCameraSnapshot(csr);
			}
		}

		private void MenuItemLogoutClicked()
		{
			NewLoginActivity.ApplicationLogout(this, false);
		}

		#region Touch Events

		public override bool OnTouchEvent(MotionEvent e)
		{
			return base.OnTouchEvent(e);
		}

		/// <summary>
		/// Only the snapshot image is handled. A horizontal move of more than 30 px from the Down
		/// point triggers one step. For example, Down at x=200 and Move to 240 gives a distance of
		/// 40, and since 200 &lt; 240 the finger moved right, which means previous. Returning true
		/// consumes the Down so the following Move events arrive.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e)
		{
			if (v != FindViewById<ImageView>(Resource.Id.imageViewSnapshot))
			{
				return false;
			}

			switch (e.Action)
			{
				case MotionEventActions.Down:
					firstTouch = e.GetX();
					startListening = true;
					break;
				case MotionEventActions.Move:
					var currentFinger = e.GetX();
					if (Math.Abs(firstTouch - currentFinger) > 30 && startListening == true)
					{
						startListening = false;
						if (firstTouch < currentFinger)
						{
							this.CameraSnapshotPrevClick();
						}
						else
						{
							this.CameraSnapshotNextClick();
						}
					}
					break;
				default:
					break;
			}

			return true;
		}

		/// <summary>
		/// Navigation works first through the cached list by index. At index 0 it either reports
		/// that no earlier snapshot exists, when the entry is marked First, or builds a request for
		/// an earlier one from the server. At index -1, meaning nothing is cached, the request is
		/// built from the initial request. Returning from inside the lock releases it.
		/// </summary>
		private void CameraSnapshotPrevClick()
		{
			SetFlyOutMenuClosed();

			if (playButtonImage != null)
			{
				playButtonImage.Visibility = ViewStates.Gone;
			}

			CameraSnapshotRequest CameraSnapshotRequest = null;

			lock (CameraSnapshotsDataListeners.CameraSnapshotLock)
			{
				if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx != -1)
				{
					if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx == 0)
					{
						if (CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx].Navigation == SnapshotNavigationEnum.First)
						{
							AlertDialog.Builder alert = new AlertDialog.Builder(this);
							alert.SetTitle(Translations.Language.text_information);
							alert.SetMessage(Translations.Language.text_no_more_snapshots);
							alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
							{
								// action on OK
							});
							alert.Show();

							return;
						}
						else
						{
							CameraSnapshotRequest = CameraSnapshotsDataListeners.CreatePrevCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx]);
						}
					}
					else
					{
						CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx--;
						CameraSnapshotRequest csr = CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx];
						SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotBitmaps[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx], csr.CameraID, csr.CameraName, csr.SnapshotTime);
					}
				}
				else
				{
					CameraSnapshotRequest = CameraSnapshotsDataListeners.CreatePrevCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotInitial);
				}
			}

			// Sent outside the lock and only when no response thread is running; the new snapshot
			// is displayed by CameraSnapshotResponseCompleted.
			if (CameraSnapshotRequest != null && !CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
			{
				GetCameraSnapshot(CameraSnapshotRequest);
			}
		}

		/// <summary>
		/// Mirror of CameraSnapshotPrevClick. The end of the cached list is CurrentIdx + 1 ==
		/// Count; with 3 cached entries, that is index 2. There a Last marker stops navigation, and
		/// otherwise the next snapshot is requested from the server.
		/// </summary>
		private void CameraSnapshotNextClick()
		{
			SetFlyOutMenuClosed();

			if (playButtonImage != null)
			{
				playButtonImage.Visibility = ViewStates.Gone;
			}

			CameraSnapshotRequest CameraSnapshotRequest = null;

			lock (CameraSnapshotsDataListeners.CameraSnapshotLock)
			{
				if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx != -1)
				{
					if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx + 1 == CameraSnapshotsDataListeners.CameraSnapshots.Count)
					{
						if (CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx].Navigation == SnapshotNavigationEnum.Last)
						{
							AlertDialog.Builder alert = new AlertDialog.Builder(this);
							alert.SetTitle(Translations.Language.text_information);
							alert.SetMessage(Translations.Language.text_no_more_snapshots);
							alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
							{
								// action on OK
							});
							alert.Show();

							return;
						}
						else
						{
							CameraSnapshotRequest = CameraSnapshotsDataListeners.CreateNextCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx]);
						}
					}
					else
					{
						CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx++;
						CameraSnapshotRequest csr = CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx];
						SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotBitmaps[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx], csr.CameraID, csr.CameraName, csr.SnapshotTime);
					}
				}
				else
				{
					CameraSnapshotRequest = CameraSnapshotsDataListeners.CreateNextCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotInitial);
				}
			}

			if (CameraSnapshotRequest != null && !CommonAdministrationClient.IsThreadsInProcessCameraSnapshotResponse())
			{
				GetCameraSnapshot(CameraSnapshotRequest);
			}
		}

		#endregion

		/// <summary>
		/// A null request only shows an alert. Otherwise the play button is hidden, the dialog
		/// shown and the fetch started, and the result arrives through
		/// CameraSnapshotVideoResponseCompleted. On an exception the button is restored and the
		/// dialog hidden.
		/// </summary>
		private void GetCameraSnapshotVideo(SnapshotVideoRequest snapshotVideoRequest)
		{
			try
			{
				SetFlyOutMenuClosed();

				if (snapshotVideoRequest == null)
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetTitle(Translations.Language.text_attention);
					alert.SetMessage(Translations.Language.text_missing_camera_snapshot_parameters);
					alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
					{
						// action on OK
					});
					alert.Show();

					return;
				}

				if (playButtonImage != null)
				{
					playButtonImage.Visibility = ViewStates.Gone;
				}

				progressDialog.OnCancel += () =>
				{
					CancelTasks();
				};

				progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);

				string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

				CameraSnapshotsDataListeners.GetCameraSnapshotVideoResponse(snapshotVideoRequest, commonAdministrationServiceUrl);
			}
			catch (Exception)
			{
				if (playButtonImage != null)
				{
					playButtonImage.Visibility = ViewStates.Visible;
				}

				CameraSnapshotsDataListeners.DeleteSnapshotOnSuccess = false;
				progressDialog.Hide();

				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage(Translations.Language.error_application_error);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
					// action on OK
				});
				alert.Show();
			}
		}

		/// <summary>
		/// Sends the request for the IMEI from the intent extra; the result arrives through
		/// CameraSnapshotResponseCompleted. A null request only shows an alert.
		/// </summary>
		private void GetCameraSnapshot(CameraSnapshotRequest cameraSnapshotRequest)
		{
			try
			{
				SetFlyOutMenuClosed();

				if (cameraSnapshotRequest == null)
				{
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetTitle(Translations.Language.text_attention);
					alert.SetMessage(Translations.Language.text_missing_camera_snapshot_parameters);
					alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
					{
						// action on OK
					});
					alert.Show();

					return;
				}

				string imei = Intent.GetStringExtra("IMEI") ?? "";

				progressDialog.OnCancel += () =>
				{
					CancelTasks();
				};

				progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);

				string commonAdministrationServiceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);

				CameraSnapshotsDataListeners.GetCameraSnapshotResponse(imei, cameraSnapshotRequest, commonAdministrationServiceUrl);
			}
			catch (Exception)
			{
				// Cleared on failure so the flag set by MakeCameraSnapshot does not carry over to
				// a later response.
				CameraSnapshotsDataListeners.DeleteSnapshotOnSuccess = false;
				progressDialog.Hide();

				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle(Translations.Language.text_attention);
				alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage(Translations.Language.error_application_error);
				alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
				{
					// action on OK
				});
				alert.Show();
			}
		}

		/// <summary>
		/// Posts all view work to the UI thread, so the replay thread and the response callbacks
		/// can call it directly.
		/// </summary>
		private void SetCameraSnapshot(Bitmap cameraSnapshotBitmap, int cameraId, string cameraName, DateTime snapshotTime)
		{
			RunOnUiThread(new Java.Lang.Runnable(() =>
			{
				SetFlyOutMenuClosed();

				SetCameraSnapshotDescription(cameraId, cameraName, snapshotTime);

				ImageView imageViewSnapshot = FindViewById<ImageView>(Resource.Id.imageViewSnapshot);

				if (imageViewSnapshot != null)
				{
					imageViewSnapshot.SetImageBitmap(cameraSnapshotBitmap);
					imageViewSnapshot.SetAdjustViewBounds(true);
				}
			}));
		}

		/// <summary>
		/// Touches views without posting, so it must run on the UI thread; callers on other threads
		/// go through SetCameraSnapshot. The time goes through Converter.ConvertTimeToUTC with
		/// ClientControllerTabsActivity.ConvertedTimeZoneID, then ToLocalTime, before formatting.
		/// An empty name falls back to the translated camera word plus the ID, for example
		/// "&lt;text_camera&gt; 3".
		/// </summary>
		private void SetCameraSnapshotDescription(int cameraId, string cameraName, DateTime snapshotTime)
		{
			TextView textViewDateValue = FindViewById<TextView>(Resource.Id.textViewDateValue);
			TextView textViewTimeValue = FindViewById<TextView>(Resource.Id.textViewTimeValue);
			TextView textViewLabel = FindViewById<TextView>(Resource.Id.textViewLabel);

			if (textViewDateValue != null && textViewTimeValue != null && textViewLabel != null)
			{
				DateTime changedDate = Converter.ConvertTimeToUTC(snapshotTime, ClientControllerTabsActivity.ConvertedTimeZoneID).ToLocalTime();

				textViewDateValue.Text = changedDate.ToShortDateString();
				textViewTimeValue.Text = changedDate.ToLongTimeString();
				textViewLabel.Text = string.IsNullOrEmpty(cameraName) == true ? Translations.Language.text_camera + " " + cameraId : cameraName;
			}
		}

		/// <summary>
		/// Scales the cached bitmap at the given index by 1.5, so 640x480 becomes 960x720, and
		/// sizes the image view to match. The cast requires the view's LayoutParameters to be
		/// LinearLayout.LayoutParams, otherwise it throws.
		/// </summary>
		private void ScaleCameraSnapshot(int cameraSnapshotCurrentIdx)
		{
			SetFlyOutMenuClosed();

			Bitmap currentBitmap = CameraSnapshotsDataListeners.CameraSnapshotBitmaps[cameraSnapshotCurrentIdx];
			Bitmap scaledBitmap = Bitmap.CreateScaledBitmap(currentBitmap, (int)(currentBitmap.Width * (1.5)), (int)(currentBitmap.Height * (1.5)), true);

			ImageView imageViewSnapshot = FindViewById<ImageView>(Resource.Id.imageViewSnapshot);

			if (imageViewSnapshot != null)
			{
				imageViewSnapshot.SetImageBitmap(scaledBitmap);

				LinearLayout.LayoutParams lp = (LinearLayout.LayoutParams)imageViewSnapshot.LayoutParameters;

				lp.Width = scaledBitmap.Width;
				lp.Height = scaledBitmap.Height;

				imageViewSnapshot.LayoutParameters = lp;
			}
		}

		/// <summary>
		/// Completion handler for snapshot requests. Progress updates with updateWaitMessage only
		/// close the fly-out menu. updateForm pushes the returned request to the list screen and
		/// redraws the snapshot at the current index. exceptionError hides the dialog and shows any
		/// message in an alert.
		/// </summary>
		private void CameraSnapshotResponseCompleted(bool updateWaitMessage, int percent, bool exceptionError, string exceptionMessage, bool updateForm, CameraSnapshotRequest cameraSnapshotRequest, SnapshotError snapshotError)
		{
			if (progressDialog != null)
			{
				if (updateWaitMessage == true)
				{
					RunOnUiThread(new Java.Lang.Runnable(()=>{
						SetFlyOutMenuClosed();
					}));
				}
			}

			if (updateForm == true)
			{
				if (cameraSnapshotRequest != null)
				{
					// Keeps the list screen's entry for this request in step with the data just
					// received.
					ClientSnapshotsListViewActivity.UpdateSnapshotRequestItem(cameraSnapshotRequest);
				}

				if (CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx != -1)
				{
					CameraSnapshotRequest csr = CameraSnapshotsDataListeners.CameraSnapshots[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx];

					SetCameraSnapshot(CameraSnapshotsDataListeners.CameraSnapshotBitmaps[CameraSnapshotsDataListeners.CameraSnapshotCurrentIdx], csr.CameraID, csr.CameraName, csr.SnapshotTime);
				}
			}

			if (exceptionError == true)
			{
				RunOnUiThread(new Java.Lang.Runnable(()=>{
					progressDialog.Hide();
					SetFlyOutMenuClosed();

					if (!string.IsNullOrEmpty(exceptionMessage))
					{
						AlertDialog.Builder alert = new AlertDialog.Builder(this);
						alert.SetTitle(Translations.Language.text_information);
						alert.SetMessage(exceptionMessage);
						alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
						{
							// action on OK
						});
						alert.Show();
					}
				}));
			}
		}

		#endregion
	}
}
