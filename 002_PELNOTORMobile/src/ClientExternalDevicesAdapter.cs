/*
 * Builds one Android list row per external device. The row's layout is chosen from the device's
 * Regime value, and the row is filled with the device name, state text, state image, zone
 * indicators and buttons. Clicks on those buttons call back into the hosting activity, but only
 * when that activity is a ClientAlarmControlActivity. Label text comes from static getters that
 * start from an English default, prefer a non-empty translation, and then prefer a non-empty label
 * from a cached alarm-control list. The constructor deserializes that list from client preferences
 * for the selected IMEI. A touch handler on the panic image starts a thread that calls the
 * activity's panic action once a press has lasted over 2.8 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using HomeAutomation.Configuration;
using PELNOTOR.Common.BLL;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Positions map directly to indices in ExternalDeviceExtendedList. Count is 0 while the list
    /// is null, and lookups past the end return null or 0 instead of throwing.
    /// </summary>
    class ClientExternalDevicesAdapter : BaseAdapter
    {
        /// <summary>
        /// Used to inflate layouts, to read the application context and label, and as the click
        /// callback target. Every callback casts it with "as" and uses "?.", so clicks do nothing
        /// when the activity is not a ClientAlarmControlActivity.
        /// </summary>
        Activity _activity;

        /// <summary>
        /// The panic image of the most recently built row that has a panic button. The touch
        /// handler changes this field's image, not the sender's, so with several such rows it
        /// refers to the last one built.
        /// </summary>
        ImageView ImageViewPanicButton;
        /// <summary>
        /// Holds the caller's list reference, not a copy, and is read on every Count, GetItem and
        /// GetView call. Replacing or changing it therefore affects the next redraw.
        /// </summary>
        public List<ExternalDeviceExtended> ExternalDeviceExtendedList;

        /// <summary>
        /// Static, so all adapter instances share it, and each new adapter replaces it. Starts as
        /// an empty list. It may become null if the deserialized value is null;
        /// GetValueForCodeFromCache treats null and empty alike and falls back to defaults.
        /// </summary>
        static IList<AlarmControlLabel> cachedAlarmControlValues = new List<AlarmControlLabel>();

        /// <summary>
        /// True while a panic press is being timed. Set on Down, cleared on Up, Cancel or Outside,
        /// and polled by the timing thread, which exits its loop once it reads false.
        /// </summary>
        bool continueThreadWork = false;
        /// <summary>
        /// Timestamp of the press that started the current timing thread. The thread keeps its own
        /// copy and stops when this field no longer matches it, that is, after a newer press was
        /// accepted.
        /// </summary>
        DateTime lastPanicButtonDownTimeStamp;

        public ClientExternalDevicesAdapter(Activity activity, List<ExternalDeviceExtended> externalDeviceExtendedList)
        {
            _activity = activity;
            ExternalDeviceExtendedList = externalDeviceExtendedList;
            // Deserializes the stored labels for ClientControllerTabsActivity.SelectedIMEI into
            // the shared static cache. An object that is not an IList<AlarmControlLabel> makes
            // this cast throw in the constructor, while null passes through as null.
            cachedAlarmControlValues = (IList<AlarmControlLabel>)Classes.Converter.ConvertByteArrayToObject(Mobile.ClientPreferences.GetAlarmControlUILabels(_activity.ApplicationContext, ClientControllerTabsActivity.SelectedIMEI));
        }

        #region implemented abstract members of BaseAdapter

        public override int Count => ExternalDeviceExtendedList?.Count ?? 0;
        /// <summary>
        /// Wraps the device ID in a one-element array. Returns null for positions at or past Count,
        /// or when the list is null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (ExternalDeviceExtendedList == null || ExternalDeviceExtendedList.Count <= position)
                return null;
            return new Java.Lang.Object[] { ExternalDeviceExtendedList[position].ExternalDevice.ID };
        }

        /// <summary>
        /// Uses the device ID as the row ID, and returns 0 for positions at or past Count or a null
        /// list.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (ExternalDeviceExtendedList == null || ExternalDeviceExtendedList.Count <= position)
                return 0;
            return ExternalDeviceExtendedList[position].ExternalDevice.ID;
        }

        /// <summary>
        /// Inflates a fresh view on each call instead of reusing convertView. It picks the layout
        /// from Regime, then fills that layout's views and attaches new handlers. Regime values
        /// other than 0 to 5 return null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Any exception while building the row is caught below, so the list still gets a view:
            // the recycled one, or a new custom-action layout.
            try
            {
                if (ExternalDeviceExtendedList == null || ExternalDeviceExtendedList.Count <= position)
                    return null;

                var externalDeviceExtended = ExternalDeviceExtendedList[position];

                var isInPanicOrAlarm = false;
                // Tests the bit with value 4. For example, a mask of 6 (binary 110) gives 6 & 4 =
                // 4, so the flag is true; a mask of 3 gives 0, so it is false.
                var inPanicPartITrouble = (externalDeviceExtended.ExternalDevice.PartitionTroublesMask & 4) != 0;
                var inAlarmPartIAlarm = externalDeviceExtended.ExternalDevice.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_InAlarm;

                // Either condition makes the alarm row show the cancel button in place of the
                // arm/disarm controls, whether the device is ON or OFF.
                if (inPanicPartITrouble || inAlarmPartIAlarm)
                    isInPanicOrAlarm = true;


                View view = null;


                // view is always null here, so this block inflates a new layout for every known
                // Regime.
                if (view == null)
                {
                    // For Regime 3 or 4, the unknown-state layout wins first. Next comes the
                    // stay-arm layout, used only when a stay command exists and the state is OFF.
                    // Otherwise the plain alarm layout is used.
                    if (externalDeviceExtended.ExternalDevice.Regime == 3 || externalDeviceExtended.ExternalDevice.Regime == 4)
                    {
                        if (externalDeviceExtended.UnknownState)
                            view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmControlUnknown, null);
                        else if (IsStayArmStatusAllowed(externalDeviceExtended))
                            view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmControlWithStayArm, null);
                        else
                            view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmControl, null);
                    }
                    else if (externalDeviceExtended.ExternalDevice.Regime == 2)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientCustomAction, null);
                    }
                    else if (externalDeviceExtended.ExternalDevice.Regime == 1 || externalDeviceExtended.ExternalDevice.Regime == 5)
                    {
                        // Regime 1 and 5 use the dimmer layout but are filled by the same branch
                        // as Regime 2 below. That branch sets only the name and the click handler
                        // for them, since the state image is set only for Regime 2.
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDimmer, null);
                    }
                    else if (externalDeviceExtended.ExternalDevice.Regime == 0)
                    {
                        // Any Regime 0 device gets this layout, but its setup button is wired
                        // below only when the device ID is -1.
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientWeatherForecast, null);
                    }
                }

                if (view == null)
                    return null;

                if (externalDeviceExtended.ExternalDevice.Regime == 3 || externalDeviceExtended.ExternalDevice.Regime == 4)
                {
                    // FindViewById returns null for IDs absent from the inflated layout. Several
                    // of these views are used below without a null check, so each layout chosen
                    // above must contain the views its branch touches.
                    var TextViewAlarmControlName = view.FindViewById<TextView>(Resource.Id.TextViewAlarmControlName);
                    var TextViewAlarmControlState = view.FindViewById<TextView>(Resource.Id.TextViewAlarmControlState);
                    var ImageViewAlarmControlState = view.FindViewById<ImageView>(Resource.Id.ImageViewAlarmControlState);
                    var ImageViewAlarmControlStateInformation = view.FindViewById<ImageView>(Resource.Id.ImageViewAlarmControlStateInformation);
                    var ButtonAlarmControlArmDisarm = view.FindViewById<Button>(Resource.Id.ButtonAlarmControlArmDisarm);
                    var ButtonAlarmControlArmWhenSmsMode = view.FindViewById<Button>(Resource.Id.ButtonAlarmControlArmWhenSmsMode);
                    var ButtonAlarmControlDisarmWhenSmsMode = view.FindViewById<Button>(Resource.Id.ButtonAlarmControlDisarmWhenSmsMode);
                    var ButtonAlarmControlArmStay = view.FindViewById<Button>(Resource.Id.ButtonAlarmControlArmStay);
                    var ButtonPanicInAlarmCancel = view.FindViewById<Button>(Resource.Id.ButtonPanicInAlarmCancel);
                    var LinearLayoutArmDisarmAndStayArmButtons = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutArmDisarmAndStayArmButtons);


                    if (externalDeviceExtended.UnknownState == false)
                    {
                        // The zone information icon starts hidden. It is shown below only when the
                        // zones permission is on and the device reports at least one zone.
                        ImageViewAlarmControlStateInformation.Visibility = ViewStates.Gone;

                        // Set when DeviceState is NONE or neither ON nor OFF. It is applied after
                        // the name is written and overrides the texts, image and button set
                        // before.
                        bool unrecognizedStateOrMode = false;
                        ButtonAlarmControlArmDisarm.Enabled = true;

                        // Clearing convertView makes the handler block below run on every call.
                        // Because the view is freshly inflated, each handler is attached once per
                        // row.
                        convertView = null;
                        if (convertView == null)
                        {
                            ButtonAlarmControlArmDisarm.Click += (sender, e) =>
                            {
                                (_activity as ClientAlarmControlActivity)?.ButtonExternalDeviceClick(externalDeviceExtended.ExternalDevice.ID);
                            };

                            // Mirrors the layout choice above. Only the stay-arm layout gets a
                            // label and handler on its stay button, because both rely on
                            // IsStayArmStatusAllowed.
                            if (IsStayArmStatusAllowed(externalDeviceExtended))
                            {
                                ButtonAlarmControlArmStay.Text = GetStayArmButtonLabel();
                                ButtonAlarmControlArmStay.Click += (sender, e) =>
                                {
                                    (_activity as ClientAlarmControlActivity)?.StayArmButtonClick(externalDeviceExtended.ExternalDevice.ID);
                                };
                            }
                        }

                        if (externalDeviceExtended.ExternalDevice.DeviceState != ExternalDevice.DeviceStateEnum.NONE)
                        {
                            // ZonesInfo is materialized with ToList just to count it. An empty or
                            // null zone list keeps the icon hidden and skips drawing zone numbers.
                            if (ClientAlarmControlActivity.EnableZonesStatePermisson && externalDeviceExtended.ExternalDevice.ZonesInfo != null && externalDeviceExtended.ExternalDevice.ZonesInfo.ToList().Count > 0)
                            {
                                ImageViewAlarmControlStateInformation.Visibility = ViewStates.Visible;
                                // The lambda reads both TextViews when the user clicks. The
                                // message therefore uses the name set further down and the final
                                // state text, for example "Name is Armed".
                                ImageViewAlarmControlStateInformation.Click += (sender, e) =>
                                {
                                    (_activity as ClientAlarmControlActivity)?.NavigateToZones(externalDeviceExtended.ExternalDevice.PartitionNumber, TextViewAlarmControlName.Text + " " + Translations.Language.text_is + " " + TextViewAlarmControlState.Text);
                                };
                                DrawAdditionalZonesInfo(view, externalDeviceExtended.ExternalDevice);
                            }
                            else
                            {
                                ImageViewAlarmControlStateInformation.Visibility = ViewStates.Gone;
                            }

                            if (externalDeviceExtended.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.OFF)
                            {
                                // The application label is compared by exact, case-sensitive match
                                // against one fixed string. A match selects the alternate disarmed
                                // drawable, and any other label gets the default one.
                                var appLabel = Mobile.ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo);
                                if (appLabel.Equals("Jalvedex Remote App"))
                                {
                                    ImageViewAlarmControlState.SetImageResource(Resource.Drawable.image_state_disarmed_jalvedex);
                                }
                                else
                                {
                                    ImageViewAlarmControlState.SetImageResource(Resource.Drawable.image_state_disarmed);
                                }

                                if (isInPanicOrAlarm)
                                {
                                    // Hides arm/disarm and stay-arm controls and shows the cancel
                                    // button. The calls below write their button text onto that
                                    // cancel button, not onto the hidden arm/disarm button.
                                    ShowCancelButtonForInPanicOrInAlarmStatus(ButtonAlarmControlArmDisarm, LinearLayoutArmDisarmAndStayArmButtons, ButtonPanicInAlarmCancel, externalDeviceExtended);

                                    // Alarm takes precedence over panic. When both the mask bit
                                    // and RCAlarm_InAlarm are set, inPanic is passed as false, so
                                    // the "in alarm" suffix is shown.
                                    if (inAlarmPartIAlarm)
                                        ProcessPanicOrInAlarmStatus(ButtonPanicInAlarmCancel, TextViewAlarmControlState, false, false);
                                    else
                                        ProcessPanicOrInAlarmStatus(ButtonPanicInAlarmCancel, TextViewAlarmControlState, true, false, externalDeviceExtended);
                                }
                                else
                                {
                                    HideCancelButtonForInPanicOrInAlarmStatus(ButtonAlarmControlArmDisarm, LinearLayoutArmDisarmAndStayArmButtons, ButtonPanicInAlarmCancel);

                                    // In this OFF branch, IsStayArmStatusAllowed reduces to a
                                    // non-empty OnStayCommand. Such devices show the full-arm
                                    // label, and the others show the plain arm label.
                                    ButtonAlarmControlArmDisarm.Text = IsStayArmStatusAllowed(externalDeviceExtended) ? GetFullArmButtonLabel() : GetArmButtonLabel();
                                    ButtonAlarmControlArmDisarm.SetBackgroundResource(Resource.Drawable.btn_arm);

                                    // Regime 4 always shows the plain disarmed text. For it,
                                    // DeviceStateExt does not add the not-ready suffix.
                                    if (externalDeviceExtended.ExternalDevice.Regime == 4)
                                    {
                                        TextViewAlarmControlState.Text = GetDisarmedStatusLabel();
                                    }
                                    else if (externalDeviceExtended.ExternalDevice.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_NotReady)
                                    {
                                        // The not-ready suffix is appended when the partition is
                                        // not ready to arm.
                                        TextViewAlarmControlState.Text = GetDisarmedStatusLabel() + " " + Translations.Language.text_not_ready_addition;
                                    }
                                    else
                                    {
                                        TextViewAlarmControlState.Text = GetDisarmedStatusLabel();
                                    }
                                }
                            }
                            else if (externalDeviceExtended.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.ON)
                            {
                                // Same label check as in the OFF branch, choosing between the
                                // alternate and default armed drawables.
                                var appLabel = Mobile.ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo);
                                if (appLabel.Equals("Jalvedex Remote App"))
                                {
                                    ImageViewAlarmControlState.SetImageResource(Resource.Drawable.image_state_armed_jalvedex);
                                }
                                else
                                {
                                    ImageViewAlarmControlState.SetImageResource(Resource.Drawable.image_state_armed);
                                }

                                if (isInPanicOrAlarm)
                                {
                                    ShowCancelButtonForInPanicOrInAlarmStatus(ButtonAlarmControlArmDisarm, LinearLayoutArmDisarmAndStayArmButtons, ButtonPanicInAlarmCancel, externalDeviceExtended);

                                    // While armed, the in-alarm or panic text is built from the
                                    // armed labels. The device is passed on so stay-armed and
                                    // stay-command variants can be chosen.
                                    if (inAlarmPartIAlarm)
                                        ProcessPanicOrInAlarmStatus(ButtonPanicInAlarmCancel, TextViewAlarmControlState, false, true, externalDeviceExtended);
                                    else
                                        ProcessPanicOrInAlarmStatus(ButtonPanicInAlarmCancel, TextViewAlarmControlState, true, true, externalDeviceExtended);
                                }
                                else
                                {
                                    HideCancelButtonForInPanicOrInAlarmStatus(ButtonAlarmControlArmDisarm, LinearLayoutArmDisarmAndStayArmButtons, ButtonPanicInAlarmCancel);

                                    ButtonAlarmControlArmDisarm.Text = GetDisarmButtonLabel();
                                    ButtonAlarmControlArmDisarm.SetBackgroundResource(Resource.Drawable.btn_disarm);

                                    // Regime 4 shows plain armed text whatever DeviceStateExt is.
                                    // Other regimes check stay-armed, then exit-time arming, then
                                    // the bypass-aware default.
                                    if (externalDeviceExtended.ExternalDevice.Regime == 4)
                                    {
                                        TextViewAlarmControlState.Text = GetArmedStatusLabel();
                                    }
                                    else if (externalDeviceExtended.ExternalDevice.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed)
                                    {
                                        TextViewAlarmControlState.Text = GetStayArmedStatusLabel();
                                    }
                                    else if (externalDeviceExtended.ExternalDevice.DeviceStateExt == ExternalDevice.DeviceStateExtEnum.RCAlarm_WaitExitTime)
                                    {
                                        TextViewAlarmControlState.Text = Translations.Language.text_arming;
                                    }
                                    else
                                    {
                                        var armedStatus = string.Empty;

                                        // A device with a stay command shows the full-armed label
                                        // when armed normally, to tell it apart from stay-armed.
                                        // Others show the plain armed label.
                                        if (!string.IsNullOrEmpty(externalDeviceExtended.ExternalDevice.OnStayCommand))
                                            armedStatus = GetFullArmedStatusLabel();
                                        else
                                            armedStatus = GetArmedStatusLabel();

                                        // Appends the bypass suffix when at least one zone is
                                        // bypassed. For example, with the default labels this
                                        // gives "Armed Away" plus the translated suffix.
                                        if (CheckForAnyBypassedZones(externalDeviceExtended.ExternalDevice))
                                        {
                                            TextViewAlarmControlState.Text = armedStatus + " " + Translations.Language.text_with_bypass_addition;
                                        }
                                        else
                                        {
                                            TextViewAlarmControlState.Text = armedStatus;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                unrecognizedStateOrMode = true;
                            }
                        }
                        else
                        {
                            unrecognizedStateOrMode = true;
                        }

                        // Written after the state handling, so it is set for both recognized and
                        // unrecognized states.
                        TextViewAlarmControlName.Text = externalDeviceExtended.ExternalDevice.Name;

                        // Replaces whatever the state branches set. The row gets the
                        // unknown-status text, the default disarmed image even under the alternate
                        // app label, and a disabled button with a bordered background.
                        if (unrecognizedStateOrMode == true)
                        {
                            TextViewAlarmControlState.Text = Translations.Language.text_unknown_status;
                            ImageViewAlarmControlState.SetImageResource(Resource.Drawable.image_state_disarmed);
                            ButtonAlarmControlArmDisarm.Text = Translations.Language.text_unknown;
                            ButtonAlarmControlArmDisarm.Enabled = false;
                            ButtonAlarmControlArmDisarm.SetBackgroundResource(Resource.Drawable.black_white_selector_border);
                        }
                    }
                    else if (externalDeviceExtended.UnknownState == true)
                    {
                        // In the unknown-state layout only the name is null-checked. The two
                        // SMS-mode buttons must exist, and their callbacks receive the whole
                        // device, not just its ID.
                        if (TextViewAlarmControlName != null && externalDeviceExtended.ExternalDevice.Name != null)
                            TextViewAlarmControlName.Text = externalDeviceExtended.ExternalDevice.Name;

                        ButtonAlarmControlArmWhenSmsMode.Click += (sender, e) =>
                        {
                            (_activity as ClientAlarmControlActivity)?.ButtonArmWhenInSmsMode_Clicked(externalDeviceExtended.ExternalDevice);
                        };

                        ButtonAlarmControlDisarmWhenSmsMode.Click += (sender, e) =>
                        {
                            (_activity as ClientAlarmControlActivity)?.ButtonDisarmWhenInSmsMode_Clicked(externalDeviceExtended.ExternalDevice);
                        };
                    }

                    // A panic-button device gets a separate layout inflated into view. The row
                    // returned is that layout, and the alarm-control view filled above is not
                    // returned.
                    if (externalDeviceExtended.PanicButton)
                    {
                        view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientAlarmControlWithPanicButton, null);
                        ImageViewPanicButton = view.FindViewById<ImageView>(Resource.Id.ImageViewPanicButton);
                        // The handler is subscribed on a freshly inflated view, so each panic
                        // image has one subscription. Setting the field means later touches change
                        // this image.
                        ImageViewPanicButton.Touch += ImageViewPanicButton_Touch;
                    }
                }

                else if (externalDeviceExtended.ExternalDevice.Regime == 2 || externalDeviceExtended.ExternalDevice.Regime == 1 || externalDeviceExtended.ExternalDevice.Regime == 5)
                {
                    // Shared by Regime 2, 1 and 5 layouts. If either view is missing, the row gets
                    // neither a name nor a click handler.
                    var TextViewCustomActionName = view.FindViewById<TextView>(Resource.Id.TextViewCustomActionName);
                    var ImageViewCustomActionState = view.FindViewById<ImageView>(Resource.Id.ImageViewCustomActionState);

                    if (TextViewCustomActionName != null && ImageViewCustomActionState != null)
                    {
                        TextViewCustomActionName.Text = externalDeviceExtended.ExternalDevice.Name;

                        // Only Regime 2 reflects state in the image. An unrecognized state
                        // disables the image and shows the "on" picture.
                        if (externalDeviceExtended.ExternalDevice.Regime == 2)
                        {
                            ImageViewCustomActionState.Enabled = true;
                            if (externalDeviceExtended.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.ON)
                            {
                                ImageViewCustomActionState.SetImageResource(Resource.Drawable.image_button_on);
                            }
                            else if (externalDeviceExtended.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.OFF)
                            {
                                ImageViewCustomActionState.SetImageResource(Resource.Drawable.image_button_off);
                            }
                            else
                            {
                                ImageViewCustomActionState.Enabled = false;
                                ImageViewCustomActionState.SetImageResource(Resource.Drawable.image_button_on);
                            }
                        }

                        // The handler is attached only when the list passed no recycled view in
                        // convertView.
                        if (convertView == null)
                        {
                            //Only want to apply click listener to ImageViewStatusIndicator and not every single piece of information you can retrieve
                            ImageViewCustomActionState.Click += (sender, e) =>
                            {
                                (_activity as ClientAlarmControlActivity)?.ButtonExternalDeviceClick(externalDeviceExtended.ExternalDevice.ID);
                            };
                        }
                    }
                }
                else if (externalDeviceExtended.ExternalDevice.Regime == 0 && externalDeviceExtended.ExternalDevice.ID == -1)//WeatherForecast
                {
                    // Runs only for Regime 0 with ID -1. Other Regime 0 devices return the
                    // inflated layout without setup.
                    var ButtonSetupRemoteAccess = view.FindViewById<Button>(Resource.Id.ButtonSetupRemoteAccess);
                    ButtonSetupRemoteAccess.Text = Translations.Language.text_setup_remote_access;

                    if (ButtonSetupRemoteAccess != null && convertView == null)
                    {
                        ButtonSetupRemoteAccess.Click += (sender, e) =>
                        {
                            (_activity as ClientAlarmControlActivity)?.ButtonExternalDeviceClick(externalDeviceExtended.ExternalDevice.ID);
                        };
                    }
                }

                // Reached for every Regime from 0 to 5. Regime 0 rows with an ID other than -1
                // return the layout as inflated.
                return view;
            }
            catch (Exception)
            {
                // Any failure above returns the recycled view if there is one, otherwise a new
                // custom-action layout, so the list never receives an exception from this method.
                return convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.ClientCustomAction, null);
            }
        }

        /// <summary>
        /// Hides the arm/disarm button and its container, then shows the cancel button with the
        /// disarm background and a handler for the given device. Each view is null-checked, because
        /// some layouts may lack them.
        /// </summary>
        void ShowCancelButtonForInPanicOrInAlarmStatus(Button ButtonAlarmControlArmDisarm, LinearLayout LinearLayoutArmDisarmAndStayArmButtons, Button ButtonPanicInAlarmCancel, ExternalDeviceExtended externalDeviceExtended)
        {
            if (ButtonAlarmControlArmDisarm != null)
                ButtonAlarmControlArmDisarm.Visibility = ViewStates.Gone;
            if (LinearLayoutArmDisarmAndStayArmButtons != null)
                LinearLayoutArmDisarmAndStayArmButtons.Visibility = ViewStates.Gone;
            if (ButtonPanicInAlarmCancel != null)
            {
                ButtonPanicInAlarmCancel.SetBackgroundResource(Resource.Drawable.btn_disarm);
                ButtonPanicInAlarmCancel.Visibility = ViewStates.Visible;
                ButtonPanicInAlarmCancel.Click += (sender, e) =>
                {
                    (_activity as ClientAlarmControlActivity)?.ButtonCancelInPanicOrInAlarm_Clicked(externalDeviceExtended.ExternalDevice);
                };
            }
        }

        /// <summary>
        /// Reverses ShowCancelButtonForInPanicOrInAlarmStatus without touching handlers. A fresh
        /// view per row means no stale cancel handler remains.
        /// </summary>
        void HideCancelButtonForInPanicOrInAlarmStatus(Button ButtonAlarmControlArmDisarm, LinearLayout LinearLayoutArmDisarmAndStayArmButtons, Button ButtonPanicInAlarmCancel)
        {
            if (ButtonAlarmControlArmDisarm != null)
                ButtonAlarmControlArmDisarm.Visibility = ViewStates.Visible;
            if (LinearLayoutArmDisarmAndStayArmButtons != null)
                LinearLayoutArmDisarmAndStayArmButtons.Visibility = ViewStates.Visible;
            if (ButtonPanicInAlarmCancel != null)
                ButtonPanicInAlarmCancel.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Picks one of four texts from inPanic and isArmed. For example, inPanic true and isArmed
        /// false gives disarmed text plus the panic suffix, with "cancel" on the button. inPanic
        /// false and isArmed true gives armed text plus the in-alarm suffix, with the disarm label.
        /// </summary>
        void ProcessPanicOrInAlarmStatus(Button buttonAlarmControlArmDisarm, TextView alarmControlState, bool inPanic, bool isArmed, ExternalDeviceExtended externalDeviceExtended = null)
        {
            if (inPanic)
            {
                if (isArmed)
                {
                    alarmControlState.Text = GetArmedStatusLabel() + " " + Translations.Language.text_panic_addition;
                    buttonAlarmControlArmDisarm.Text = GetDisarmButtonLabel();
                    
                    // Overrides the text set just above when the device is stay-armed, giving
                    // "Armed Stay" plus the panic suffix with defaults. The null-conditional chain
                    // lets callers omit the device.
                    if ((externalDeviceExtended?.ExternalDevice?.DeviceStateExt) ==  ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed)
                        alarmControlState.Text = GetStayArmedStatusLabel() + " " + Translations.Language.text_panic_addition;
                }
                else
                {
                    alarmControlState.Text = GetDisarmedStatusLabel() + " " + Translations.Language.text_panic_addition;
                    buttonAlarmControlArmDisarm.Text = Translations.Language.text_cancel;
                }
            }
            else
            {
                if (isArmed)
                {
                    string armedStatus = string.Empty;

                    // The device parameter is optional, so it is null-checked before reading its
                    // stay command. Without a device, the plain armed label is used.
                    if (externalDeviceExtended != null && !string.IsNullOrEmpty(externalDeviceExtended.ExternalDevice.OnStayCommand))
                        armedStatus = GetFullArmedStatusLabel();
                    else
                        armedStatus = GetArmedStatusLabel();
                    alarmControlState.Text = armedStatus + " " + Translations.Language.text_in_alarm_addition;
                    buttonAlarmControlArmDisarm.Text = GetDisarmButtonLabel();
                }
                else
                {
                    alarmControlState.Text = GetDisarmedStatusLabel() + " " + Translations.Language.text_in_alarm_addition;
                    buttonAlarmControlArmDisarm.Text = Translations.Language.text_cancel;
                }
            }
        }

        /// <summary>
        /// Timing uses wall-clock DateTime.Now. Any Up, Cancel or Outside event resets the image
        /// and stops the timer, whichever press started it.
        /// </summary>
        void ImageViewPanicButton_Touch(object sender, View.TouchEventArgs e)
        {
            //ACTION UP, ACTION CANCEL, ACTION OUTSIDE
            if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel || e.Event.Action == MotionEventActions.Outside)
            {
                // Clearing the flag makes a sleeping timing thread exit its loop at its next check
                // without firing.
                ImageViewPanicButton.SetImageResource(Resource.Drawable.image_panic_button_off);
                continueThreadWork = false;
            }

            //ACTION DOWN
            if (e.Event.Action == MotionEventActions.Down)
            {
                ImageViewPanicButton.SetImageResource(Resource.Drawable.image_panic_button_on);

                // Down events during an active timing are ignored, so one press starts at most one
                // thread.
                if (continueThreadWork == false)
                {
                    // Stores the same timestamp in a local for the thread and in the shared field.
                    // The thread can then tell whether a newer press has replaced its own.
                    var panicButtonDownTimeStamp = lastPanicButtonDownTimeStamp = DateTime.Now;

                    continueThreadWork = true;

                    // Checks first after 1400 ms, then every 200 ms. For a press held from t=0,
                    // the checks at 1400, 1600 and so on up to 2800 ms fail the "greater than
                    // 2800" test, and the panic call fires at about 3000 ms.
                    new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                    {
                        //Wait 1.4sec before checking down time
                        System.Threading.Thread.Sleep(1400);

                        // PanicButtonClick runs on this background thread, not on the UI thread.
                        // After firing, the flag stays set until the next up or cancel event. A new
                        // press ends this thread, as its own thread times it.
                        while (continueThreadWork && panicButtonDownTimeStamp == lastPanicButtonDownTimeStamp)
                        {
                            //If the button has been held for more than 2.8 seconds then:
                            if ((DateTime.Now - panicButtonDownTimeStamp).TotalMilliseconds > 2800)
                            {
                                (_activity as ClientAlarmControlActivity)?.PanicButtonClick();
                                // Returning leaves continueThreadWork true. Further Down events
                                // start no new thread until the button is released or the touch is
                                // cancelled.
                                return;
                            }
                            else
                            {
                                //Wait 200ms to recheck
                                System.Threading.Thread.Sleep(200);
                            }
                        }
                    })).Start();
                }
            }
        }

        /// <summary>
        /// A null zone list counts as no bypass. Otherwise, one bypassed zone is enough to return
        /// true.
        /// </summary>
        bool CheckForAnyBypassedZones(ExternalDevice externalDevice)
        {
            var returnValue = false;

            if (externalDevice.ZonesInfo != null)
                returnValue = externalDevice.ZonesInfo.Any(x => x.ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED);

            return returnValue;
        }

        /// <summary>
        /// Stay arming is offered only while the device is OFF and has a non-empty stay command. An
        /// ON device or an empty command returns false.
        /// </summary>
        bool IsStayArmStatusAllowed(ExternalDeviceExtended externalDeviceExtended)
        {
            if (!string.IsNullOrEmpty(externalDeviceExtended.ExternalDevice.OnStayCommand) && externalDeviceExtended.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.OFF)
                return true;

            return false;
        }

        /// <summary>
        /// Writes zone numbers into fixed rows of 8. IsDeviceSUPA devices get four rows (zones 0 to
        /// 31), and the others get two (zones 0 to 15). Every zone beyond that collapses into a
        /// single "..." entry whose color shows the worst overflow state.
        /// </summary>
        void DrawAdditionalZonesInfo(View view, ExternalDevice externalDevice)
        {
            var layoutZonesInformation = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutZonesInformation);
            var layoutZonesRFSXInputZonesFirstLine = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutZonesRFSXInputZonesFirstLine);
            var layoutZonesRFSXInputZonesSecondLine = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutZonesRFSXInputZonesSecondLine);
            var layoutZonesRFSXInputZonesThirdLine = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutZonesRFSXInputZonesThirdLine);
            var layoutZonesRFSXInputZonesFourthLine = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutZonesRFSXInputZonesFourthLine);
            // A detached placeholder that the first zone replaces. When "..." is added, this is
            // the last row filled: row two or four, since overflow only starts after those.
            var latestLayout = new LinearLayout(view.Context);
            var isMoreZonesThanFitOnDisplay = false;
            // Overflow with only closed or unlisted states keeps this value, so "..." is shown in
            // green.
            var zoneStateForMoreZones = ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED;

            //Initialize and fill-in List with zone info in case no information was passed
            var zonesInfoList = new List<ZoneInfo>();

            // A null device or zone list leaves the empty list, so nothing is drawn.
            if (externalDevice != null && externalDevice.ZonesInfo != null)
                zonesInfoList = externalDevice.ZonesInfo.ToList();

            // With no zones, the container's visibility is left as the layout defines it.
            if (zonesInfoList.Count > 0)
            {
                layoutZonesInformation.Visibility = ViewStates.Visible;

                // Reads a shared singleton flag, which decides whether 32 or 16 zones get their
                // own entry.
                if (ServerEventsDataListeners.Instance.IsDeviceSUPA)
                {
                    for (var index = 0; index < zonesInfoList.Count; index++)
                    {
                        if (index <= 7)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesFirstLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesFirstLine;
                        }
                        else if (index <= 15)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesSecondLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesSecondLine;
                        }
                        else if (index <= 23)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesThirdLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesThirdLine;
                        }
                        else if (index <= 31)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesFourthLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesFourthLine;
                        }
                        else if (index > 31)
                        {
                            isMoreZonesThanFitOnDisplay = true;

							// Alarm, tampered and violated all map to the alarm color and end the
							// scan, since no later zone can outrank red. Bypassed only raises the
							// state to yellow and scanning continues.
							if (zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM ||
                                zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_TAMPERED ||
                                zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED)
                            {
                                zoneStateForMoreZones = ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM;
                                break;
                            }
                            else if (zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED)
                            {
                                zoneStateForMoreZones = ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED;
                            }
                        }
                    }

                    if (isMoreZonesThanFitOnDisplay)
                    {
                        // For example, 40 zones with zone 35 bypassed and zone 38 tampered put
                        // "..." in red after the fourth row.
                        CreateTextViewAndAddIt(view, latestLayout, "...", zoneStateForMoreZones);
                        isMoreZonesThanFitOnDisplay = false;
                    }
                }
                else
                {
                    // Two rows only. For example, 20 zones put 0 to 7 on row one and 8 to 15 on
                    // row two. Zones 16 to 19 become "...", which is yellow if one of them is
                    // bypassed and none is in alarm.
                    for (var index = 0; index < zonesInfoList.Count; index++)
                    {
                        if (index <= 7)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesFirstLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesFirstLine;
                        }
                        else if (index <= 15)
                        {
                            CreateTextViewAndAddIt(view, layoutZonesRFSXInputZonesSecondLine, zonesInfoList[index].ZoneID, zonesInfoList[index].ZoneState);
                            latestLayout = layoutZonesRFSXInputZonesSecondLine;
                        }
                        else if (index > 15)
                        {
                            isMoreZonesThanFitOnDisplay = true;

                            // Same ranking as the four-row case: an alarm-like state stops the
                            // scan, and bypassed sets yellow unless an alarm follows.
                            if (zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM ||
                                zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_TAMPERED ||
                                zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED)
                            {
                                zoneStateForMoreZones = ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM;
                                break;
                            }
                            else if (zonesInfoList[index].ZoneState == ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED)
                            {
                                zoneStateForMoreZones = ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED;
                            }
                        }
                    }

                    if (isMoreZonesThanFitOnDisplay)
                    {
                        CreateTextViewAndAddIt(view, latestLayout, "...", zoneStateForMoreZones);
                        isMoreZonesThanFitOnDisplay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Drops a leading zero only from three-character text. For example, "007" becomes "07" and
        /// "012" becomes "12", while "05" and "..." stay as given.
        /// </summary>
        void CreateTextViewAndAddIt(View view, LinearLayout layout, string textToDisplay, ZoneInfo.ZoneStateEnum zoneState)
        {
            var textViewForZone = new TextView(view.Context);

            if (textToDisplay.Length == 3 && textToDisplay[0] == '0')
                textViewForZone.Text = textToDisplay.Remove(0,1);
            else
                textViewForZone.Text = textToDisplay;

            // The static small-screen flag on the activity selects a smaller text size and right
            // padding, so the 8 entries of a row fit.
            if (ClientAlarmControlActivity.IsSmallScreen)
            {
                textViewForZone.TextSize = 14;
                textViewForZone.SetPadding(0, 0, 20, 0);
            }
            else
            {
                textViewForZone.TextSize = 15;
                textViewForZone.SetPadding(0, 0, 22, 0);
            }

            // Closed is green, alarm-like states are red and bypassed is yellow.
            switch (zoneState)
            {
                case ZoneInfo.ZoneStateEnum.ZONESTATE_CLOSED:
                    textViewForZone.SetTextColor(new Android.Graphics.Color(51, 191, 87));//Returned to normal--Green
                    break;
                case ZoneInfo.ZoneStateEnum.ZONESTATE_IN_ALARM:
                case ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED:
                case ZoneInfo.ZoneStateEnum.ZONESTATE_TAMPERED:
                    textViewForZone.SetTextColor(new Android.Graphics.Color(179, 32, 23));//Red--ALARM
                    break;
                case ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED:
                    textViewForZone.SetTextColor(new Android.Graphics.Color(249, 169, 11));//Yellow--Bypassed
                    break;
                default:
                    // Zones in any other state are still added to the row but hidden, so they take
                    // no space.
                    textViewForZone.Visibility = ViewStates.Gone;
                    break;
            }

            // Set on every add so entries sit side by side, whatever orientation the layout
            // resource declares.
            layout.Orientation = Orientation.Horizontal;
            layout.AddView(textViewForZone);
        }

        /// <summary>
        /// Returns the cached label for a code when the cache holds a matching entry with a
        /// non-empty label. A null or empty cache, no match, an empty label or any exception yields
        /// defaultValue.
        /// </summary>
        static string GetValueForCodeFromCache(AlarmControlEnum code, string defaultValue)
		{
            try
            {
				if (cachedAlarmControlValues != null && cachedAlarmControlValues.Count > 0)
				{
					// With duplicate codes the first entry wins. If its label is empty the default
					// is returned, even when a later duplicate has text.
					var alarmControl = cachedAlarmControlValues.FirstOrDefault(x => x.Code == code);

					if (alarmControl == null)
						return defaultValue;

					if (!string.IsNullOrEmpty(alarmControl.Label))
						return alarmControl.Label;
				}

				return defaultValue;
            }
			catch (Exception)
			{
				return defaultValue;
			}
        }

		/// <summary>
		/// Priority runs cached label, then translation, then the parameter. The parameter is used
		/// only when the translation is empty and the cache has no usable label. The getters below
		/// follow the same pattern, each with its own translation and code.
		/// </summary>
		public static string GetArmButtonLabel(string defaultValue = "Arm")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_arm))
				defaultValue = Translations.Language.text_arm;

			return GetValueForCodeFromCache(AlarmControlEnum.Arm, defaultValue);
		}

		/// <summary>
		/// Used alone and as the base for the panic, in-alarm and bypass status texts. Its suffixes
		/// are appended after a space.
		/// </summary>
		public static string GetArmedStatusLabel(string defaultValue = "Armed")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_armed))
				defaultValue = Translations.Language.text_armed;

			return GetValueForCodeFromCache(AlarmControlEnum.Armed, defaultValue);
		}

		/// <summary>
		/// Shown on the arm button instead of GetArmButtonLabel for disarmed devices that have a
		/// stay command.
		/// </summary>
		public static string GetFullArmButtonLabel(string defaultValue = "Arm Away")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_full_arm))
				defaultValue = Translations.Language.text_full_arm;

			return GetValueForCodeFromCache(AlarmControlEnum.FullArm, defaultValue);
		}

		/// <summary>
		/// Chosen over GetArmedStatusLabel when a device with a stay command is armed but not
		/// stay-armed.
		/// </summary>
		public static string GetFullArmedStatusLabel(string defaultValue = "Armed Away")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_full_armed))
				defaultValue = Translations.Language.text_full_armed;

			return GetValueForCodeFromCache(AlarmControlEnum.FullArmed, defaultValue);
		}

		/// <summary>
		/// Shown on the arm/disarm button for armed devices, and on the cancel button for armed
		/// devices in panic or alarm.
		/// </summary>
		public static string GetDisarmButtonLabel(string defaultValue = "Disarm")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_disarm))
				defaultValue = Translations.Language.text_disarm;

			return GetValueForCodeFromCache(AlarmControlEnum.Disarm, defaultValue);
		}

		/// <summary>
		/// Base text for disarmed rows, including the not-ready, panic and in-alarm variants that
		/// append a suffix.
		/// </summary>
		public static string GetDisarmedStatusLabel(string defaultValue = "Disarmed")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_disarmed))
				defaultValue = Translations.Language.text_disarmed;

			return GetValueForCodeFromCache(AlarmControlEnum.Disarmed, defaultValue);
		}

		/// <summary>
		/// Used only on the stay-arm button, and only when IsStayArmStatusAllowed is true.
		/// </summary>
		public static string GetStayArmButtonLabel(string defaultValue = "Arm Stay")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_stay_arm))
				defaultValue = Translations.Language.text_stay_arm;

			return GetValueForCodeFromCache(AlarmControlEnum.StayArm, defaultValue);
		}

		/// <summary>
		/// Used when DeviceStateExt reports stay-armed, alone or with the panic suffix.
		/// </summary>
		public static string GetStayArmedStatusLabel(string defaultValue = "Armed Stay")
		{
			if (!String.IsNullOrEmpty(Translations.Language.text_stay_armed))
				defaultValue = Translations.Language.text_stay_armed;

			return GetValueForCodeFromCache(AlarmControlEnum.StayArmed, defaultValue);
		}

        #endregion
    }
}
