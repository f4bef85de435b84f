/*
 * Binds a list of AlarmLevelTypeExtended to rows with a coloured first-letter badge, the level
 * code, a checkbox and a ringtone line. Checked codes are gathered in the static
 * SelectedNotificationTypes list, which all adapter instances and the channel settings screen
 * share; CheckItem keeps that list and each item's IsChecked in step. Row behaviour depends on
 * static members of ClientNotificationChannelSettingsActivity. IsPushNotification decides whether
 * ringtone picking is offered, and ringtoneForSelectedEvent with PickAudioId carry a ringtone
 * request to that activity's result handling. Its repeat-infinitely checkbox is shown while Alarm,
 * Trouble or Warning is checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile.Translations;
using NordaRex.Common;
using NordaRex.Common.Administration.BLL;
using DAL = NordaRex.Infrastructure.NotificationMessages.DAL;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using NotificationChannel = NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel;
using Activity = Android.App.Activity;
using System.Diagnostics;

namespace PELNOTOR.Mobile
{
    public class ClientNotificationLevelTypesAdapter : BaseAdapter
    {
        /// <summary>
        /// Count reads this list without a null check, so the constructors must receive a non-null
        /// list.
        /// </summary>
        public List<AlarmLevelTypeExtended> NotificationLevelTypes;
        public ResponseStateEnum LastResponseState;
        /// <summary>
        /// Static, so selections live beyond a single adapter. The channel-aware constructor
        /// replaces it with the channel's codes; the other constructor leaves it as it was.
        /// </summary>
        public static List<string> SelectedNotificationTypes;
        private Activity _activity;
        /// <summary>
        /// Stays null when the two-argument constructor is used, and then no row is pre-checked
        /// from a channel.
        /// </summary>
        private DAL.NotificationChannel _selectedChannel = null;

        public ClientNotificationLevelTypesAdapter(Activity activity, List<AlarmLevelTypeExtended> notificationLevelTypes)
        {
            _activity = activity;
            NotificationLevelTypes = notificationLevelTypes;
        }

        /// <summary>
        /// Used when editing a channel. ToList copies the channel's codes, so later checks and
        /// unchecks change the shared selection but not the channel's own AlarmLevelTypes.
        /// </summary>
        public ClientNotificationLevelTypesAdapter(Activity activity, List<AlarmLevelTypeExtended> notificationLevelTypes, NotificationChannel selectedChannel)
        {
            _activity = activity;
            NotificationLevelTypes = notificationLevelTypes;
            _selectedChannel = selectedChannel;

            if (selectedChannel != null && _selectedChannel.AlarmLevelTypes != null)
            {
                SelectedNotificationTypes = _selectedChannel.AlarmLevelTypes.ToList();
            }
        }

        public void SetLastResponseState(ResponseStateEnum lastResponseState)
        {
            LastResponseState = lastResponseState;
        }

        public override int Count
        {
            get
            {
                return NotificationLevelTypes.Count;
            }
        }

        /// <summary>
        /// Returns null past the end of the list, and callers treat null as no selection. Otherwise
        /// returns a two-element array; for example, a level with code "Alarm" gives [its ClientID,
        /// "Alarm"], read as index 0 or index 1 by callers.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (NotificationLevelTypes == null || NotificationLevelTypes.Count <= position)
            {
                return null;
            }

            return new Java.Lang.Object[] { NotificationLevelTypes[position].AlarmLevelType.ClientID, NotificationLevelTypes[position].AlarmLevelType.Code };
        }

        /// <summary>
        /// The row id is its position, so ids are only stable while the list order does not change.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public AlarmLevelType GetNotificationLevelType(string alarmLevelType)
        {
            return null;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                // Rows beyond the list produce no view.
                if (position >= NotificationLevelTypes.Count)
                {
                    return null;
                }

                View view = convertView;

                // A new row is inflated on every call rather than reusing convertView. The
                // handlers attached below therefore belong only to this fresh view and are never
                // added twice to a recycled row.
                view = _activity.LayoutInflater.Inflate(Resource.Layout.NotificationLevelType, null);

                if (view == null)
                {
                    return null;
                }

                var textLevel = view.FindViewById<TextView>(Resource.Id.textViewFirstLetter);
                var textDescription = view.FindViewById<TextView>(Resource.Id.notificationLevelTypeTextView);
                var checkBoxEventType = view.FindViewById<CheckBox>(Resource.Id.notificationLevelTypeCheckBox);
                var textViewTone = view.FindViewById<TextView>(Resource.Id.notificationLevelToneTextView);
                var layoutTone = view.FindViewById<LinearLayout>(Resource.Id.layoutTone);

                // Default tone text. It is replaced further down when the badge, description and
                // checkbox views are all found.
                if (textViewTone != null)
                {
                    textViewTone.Text = Language.text_ring_tone + " Default";
                }

                // For email notifications the tone line is hidden and the checkbox's
                // ContentDescription is not set here. That leaves
                // ShowOrHideTheCheckBoxForInfiniteRepeat with nothing to match.
                if (ClientNotificationChannelSettingsActivity.IsPushNotification == false)
                {
                    //Do not show the ringtone settings for the email notification
                    textViewTone.Visibility = ViewStates.Gone;
                }
                else
                {
                    // The level code is stored on the checkbox so
                    // ShowOrHideTheCheckBoxForInfiniteRepeat can tell which level the checkbox
                    // belongs to.
                    checkBoxEventType.ContentDescription = NotificationLevelTypes[position].AlarmLevelType.Code;

                    // For one specific package name the tone row gets no tap handler, so no
                    // ringtone can be picked there.
                    if (_activity.Application.ApplicationContext.PackageName != "com.jalvatia.iot")
                    {
                        layoutTone.Click += (sender, e) =>
                        {
                            bool switchState = checkBoxEventType.Checked;

                            // Picking a tone for an unchecked level first selects that level in
                            // the shared list and the item model.
                            if (switchState == false)
                            {
                                CheckItem(position, !switchState);
                            }

                            _activity.Intent = new Intent();
                            // Opens the system ringtone picker for all ringtone types, without the
                            // silent and default entries.
                            Intent i = new Intent(RingtoneManager.ActionRingtonePicker);
                            i.PutExtra(RingtoneManager.ExtraRingtoneTitle, Language.text_select_ringtone_for_notifications);
                            i.PutExtra(RingtoneManager.ExtraRingtoneShowSilent, false);
                            i.PutExtra(RingtoneManager.ExtraRingtoneShowDefault, false);
                            i.PutExtra(RingtoneManager.ExtraRingtoneType, (int)RingtoneType.All);

                            string curTone = NotificationLevelTypes[position].NotificationRingTone;

                            if (curTone != string.Format("{0}://{1}/{2}", ContentResolver.SchemeAndroidResource, _activity.Application.ApplicationContext.PackageName, Resource.Raw.notify))
                            {
                                i.PutExtra(RingtoneManager.ExtraRingtoneExistingUri, Android.Net.Uri.Parse(curTone));
                            }

                            // The static field records which level the picked tone is for, so the
                            // channel settings activity can apply the result when the picker
                            // returns.
                            ClientNotificationChannelSettingsActivity.ringtoneForSelectedEvent = NotificationLevelTypes[position].AlarmLevelType.Code;

                            //https://forums.xamarin.com/discussion/20234/startactivityforresult-doesn-t-work-anymore-in-xamarin-monoandroid44
                            _activity.StartActivityForResult(i, ClientNotificationChannelSettingsActivity.PickAudioId);
                        };
                    }
                }
                
                if (textLevel != null
                    && textDescription != null
                    && checkBoxEventType != null)
                {
                    //Set text letter and color based on severity
                    textLevel.Text = NotificationLevelTypes[position].AlarmLevelType.Code[0].ToString();
                    textLevel.SetBackgroundResource(GetEventBackgroundType(NotificationLevelTypes[position].AlarmLevelType.Code));
                    
                    //Alarm notification channel for Android Oreo>= is disabled
                    if ((int)Build.VERSION.SdkInt >= 26 //Build.VERSION_CODES.O
                        && ClientNotificationChannelSettingsActivity.IsPushNotification == true
                        && NotificationLevelTypes[position].ChannelIdEnabled == false)
                    {
                        view.SetBackgroundColor(Color.ParseColor("#F1F3F4"));
                        textDescription.Text = NotificationLevelTypes[position].AlarmLevelType.Code + " - " + Language.text_channel_disabled;
                        textViewTone.Text = Language.text_tap_to_configure;
                    }
                    else
                    {
                        view.SetBackgroundColor(Color.Transparent);
                        textDescription.Text = NotificationLevelTypes[position].AlarmLevelType.Code;
                        // Falls back to the not-applicable text when the item has no ringtone
                        // description.
                        textViewTone.Text = NotificationLevelTypes[position].NotificationRingToneDescription
                            ?? Language.text_not_applicable;
                    }

                    // A checked item marks the checkbox and adds its code to the shared list if
                    // absent, so redrawing never creates duplicates.
                    if (NotificationLevelTypes[position].IsChecked)
                    {
                        checkBoxEventType.Checked = true;

                        if (SelectedNotificationTypes != null)
                        {
                            if (SelectedNotificationTypes.Find(s => s == NotificationLevelTypes[position].AlarmLevelType.Code) == null)
                            {
                                SelectedNotificationTypes.Add(NotificationLevelTypes[position].AlarmLevelType.Code);
                            }
                        }
                    }
                    else
                    {
                        checkBoxEventType.Checked = false;
                    }

                    // Level types that belong to the edited channel are shown checked whatever
                    // IsChecked says, unless their code has since left the shared list.
                    if (_selectedChannel != null
                        && _selectedChannel.AlarmLevelTypes != null
                        && _selectedChannel.AlarmLevelTypes.Contains(NotificationLevelTypes[position].AlarmLevelType.Code)
                        && (SelectedNotificationTypes == null || SelectedNotificationTypes.Contains(NotificationLevelTypes[position].AlarmLevelType.Code)))
                    {
                        // Rows pre-checked from the channel also refresh the repeat checkbox so it
                        // appears when an alarm-type level is already selected.
                        checkBoxEventType.Checked = true;
                        ShowOrHideTheCheckBoxForInfiniteRepeat(checkBoxEventType);
                    }

                    // Click fires only on user taps and after Checked has toggled, so the value
                    // read is the new state. The programmatic Checked assignments above do not
                    // trigger this handler.
                    checkBoxEventType.Click += (sender, e) =>
                    {
                        CheckItem(position, checkBoxEventType.Checked);
                        ShowOrHideTheCheckBoxForInfiniteRepeat(sender as CheckBox);
                    };
                }

                return view;
            }
            catch (Exception)
            {
                // On any failure the row falls back to convertView, or to a freshly inflated empty
                // row, so the list keeps rendering.
                View view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.NotificationLevelType, null);
                }

                return view;
            }
        }

        /// <summary>
        /// Checking Alarm, Trouble or Warning shows the repeat checkbox. If the checkbox was hidden
        /// and no channel is being edited, it is also pre-checked. Unchecking hides and clears it
        /// only when none of the three codes remains selected. For example, with Alarm and Trouble
        /// checked, unticking Alarm leaves Trouble in the list, so the checkbox stays. The click
        /// handler runs CheckItem first, so the list already reflects the untick.
        /// </summary>
        private void ShowOrHideTheCheckBoxForInfiniteRepeat(CheckBox checkBox)
        {
            //Warning, Trouble and Alarm notifications can be set on infinitely repeat
            if (checkBox?.ContentDescription == "Alarm"
                || checkBox?.ContentDescription == "Trouble"
                || checkBox?.ContentDescription == "Warning")
            {
                // The repeat checkbox exists only when this adapter is hosted by
                // ClientNotificationChannelSettingsActivity; with any other host the call does
                // nothing visible.
                var checkBoxRepeatAlarm = (_activity as ClientNotificationChannelSettingsActivity)?.CheckBoxRepeatAlarmNotificationInfinitely;

                if (checkBox.Checked)
                {
                    if (checkBoxRepeatAlarm != null)
                    {
                        if (checkBoxRepeatAlarm.Visibility == ViewStates.Gone && ClientNotificationChannelSettingsActivity.EditNotificationChannel == null)
                        {
                            //Show checked by default if the add new button was pressed
                            checkBoxRepeatAlarm.Checked = true;
                        }

                        checkBoxRepeatAlarm.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    if (SelectedNotificationTypes.Find(s => s == "Alarm") == null
                        && SelectedNotificationTypes.Find(s => s == "Trouble") == null
                        && SelectedNotificationTypes.Find(s => s == "Warning") == null
                        && checkBoxRepeatAlarm != null)
                    {
                        //Hide
                        checkBoxRepeatAlarm.Visibility = ViewStates.Gone;
                        checkBoxRepeatAlarm.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the shared list on first use. Checking adds the code once; unchecking removes
        /// one occurrence. The item's IsChecked is updated to match so redraws keep the state.
        /// </summary>
        private void CheckItem(int position, bool isChecked)
        {
            if (SelectedNotificationTypes == null)
            {
                SelectedNotificationTypes = new List<string>();
            }

            if (isChecked)
            {
                if (SelectedNotificationTypes.Find(s => s == NotificationLevelTypes[position].AlarmLevelType.Code) == null)
                {
                    SelectedNotificationTypes.Add(NotificationLevelTypes[position].AlarmLevelType.Code);
                }

                NotificationLevelTypes[position].IsChecked = true;
            }
            else
            {
                SelectedNotificationTypes.Remove(NotificationLevelTypes[position].AlarmLevelType.Code);

                NotificationLevelTypes[position].IsChecked = false;
            }
        }

        /// <summary>
        /// Chooses the badge drawable by exact, case-sensitive code. Warning and Trouble share the
        /// warning background, and Info, System and any unknown code use the normal one.
        /// </summary>
        private int GetEventBackgroundType(string alarmLevelType)
        {
            switch (alarmLevelType)
            {
                case "Alarm":
                    return Resource.Drawable.circle_background_alarm;
                case "Warning":
                    return Resource.Drawable.circle_background_warning;
                case "Test":
                    return Resource.Drawable.circle_background_test;
                case "Info":
                    return Resource.Drawable.circle_background_normal;
                case "System":
                    return Resource.Drawable.circle_background_normal;
                case "Trouble":
                    return Resource.Drawable.circle_background_warning;
                default:
                    return Resource.Drawable.circle_background_normal;
            }
        }
    }
}
