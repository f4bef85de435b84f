/*
 * Exercises notification settings: listing level types and channels, adding and deleting channels,
 * a level's check surviving a redraw, a per-level ringtone that moves the alarm level to a new
 * Android channel id, and rejecting empty addresses. FreshPhone resets static state of the app
 * before creating the Phone, because those statics persist between tests run in one process.
 * OpenSetting logs in and walks the fly-out to a settings row. From there OpenAdd reaches the
 * channel settings screen, FirstStep fills the first step and moves on to the level list, and
 * LevelRow finds a level's row there. Results are checked on screen and in the server's
 * NotificationChannels.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class NotificationsTests
    {
        /// <summary>
        /// Base of the alarm level's Android channel id; the ringtone test reads it with suffix 0
        /// before the tone change and suffix 1 after.
        /// </summary>
        const string AlarmChannel = "com.pelnotor.mobile.notification.channel.alarm";

        // The app's statics outlive a test, as they would not outlive a fresh install: cleared as a new process has them.
        internal static Phone FreshPhone()
        {
            // Resets, in turn, the channels screen's process, the push flag and the selected level
            // types, all statics that the screens below read.
            ClientNotificationChannelsActivity.ClearNotificationChannelsProcess();
            ClientNotificationChannelSettingsActivity.IsPushNotification = false;
            ClientNotificationLevelTypesAdapter.SelectedNotificationTypes = null;
            return new Phone();
        }

        // From the tabs screen's fly-out to the settings list, then the row with this title.
        static void OpenSetting(Phone phone, string title)
        {
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Tap(Resource.Id.handleControllerTabs);
            // Fly-out item 0 is the entry that opens the settings list.
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            list.PerformItemClick(Row(list, Resource.Id.textViewAlarmSetting, title));
            // A fixed settle rather than a screen wait, since the screen opened depends on the
            // row; callers wait for their own screen afterwards.
            phone.Settle();
        }

        /// <summary>
        /// Index of the first row whose view with this id reads the text; rows lacking that view
        /// are skipped, and no match throws. It counts with list.Count but reads GetChildAt, so
        /// every item needs a laid-out child.
        /// </summary>
        static int Row(ListView list, int id, string text) =>
            Enumerable.Range(0, list.Count).First(i => list.GetChildAt(i).FindViewById<TextView>(id)?.Text == text);

        static string[] Texts(Phone phone, int listId, int id)
        {
            var list = phone.View<ListView>(listId);
            // Unlike Row, a row lacking the view throws here.
            return Enumerable.Range(0, list.Count).Select(i => list.GetChildAt(i).FindViewById<TextView>(id).Text).ToArray();
        }

        internal static void Press(Phone phone, string message)
        {
            phone.Answer(message);
            // The fixed settle lets the work that follows the press run before the next step.
            phone.Settle();
        }

        // Settings list -> Notifications -> add: the channel settings screen.
        internal static void OpenAdd(Phone phone)
        {
            OpenSetting(phone, "Notifications");
            phone.WaitForScreen<ClientNotificationChannelsActivity>();
            phone.Tap(Resource.Id.buttonNotificationChannelAdd);
            phone.WaitForScreen<ClientNotificationChannelSettingsActivity>();
        }

        // On the channel settings screen: picks the channel type, fills the address and goes to the level step.
        internal static void FirstStep(Phone phone, string type, string address)
        {
            var spinner = phone.View<Spinner>(Resource.Id.spinnerNotificationChannel);
            // Picks the spinner item by name, reading names from the adapter's static channel list
            // at the spinner's own index, so the two must stay in the same order.
            spinner.SetSelection(Enumerable.Range(0, spinner.Count).First(i => NotificationChannelAdapter.NotificationChannels[i].ChannelName == type));
            phone.Type(Resource.Id.TextEditNotificationChannelAddress, address);
            // Tap settles for a second; with a valid address this shows the level step, with an
            // invalid one an alert appears instead, as the last test checks.
            phone.Tap(Resource.Id.buttonNotificationChannelSave);
        }

        internal static View LevelRow(Phone phone, string level)
        {
            var list = phone.View<ListView>(Resource.Id.ListViewClientNotificationLevelTypes);
            return list.GetChildAt(Row(list, Resource.Id.notificationLevelTypeTextView, level));
        }

        [Fact]
        public void LevelTypesAndChannelsAreListedAndAChannelIsAddedAndRemovedOnTheServer()
        {
            using var phone = FreshPhone();
            OpenSetting(phone, "Advanced notifications configuration");
            phone.WaitForScreen<ClientNotificationLevelTypesActivity>();
            // The level types come from the server, so the wait is for all six rows.
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.notificationLevelTypesList).Count == 6, "level types");
            Assert.Equal(new[] { "Alarm", "Trouble", "Warning", "Info", "Test", "System" }, Texts(phone, Resource.Id.notificationLevelTypesList, Resource.Id.notificationLevelTypeTextView));
            // Item 1 is Trouble, by the order asserted above.
            phone.View<ListView>(Resource.Id.notificationLevelTypesList).PerformItemClick(1);
            phone.WaitForScreen<NotificationsByLevel>();
            Assert.Equal("Notification channels for Trouble messages", phone.View<TextView>(Resource.Id.SectionTitle).Text);
            // Before the add, one channel serves Trouble.
            phone.WaitFor(() => Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNotificationChannelItem).SequenceEqual(new[] { "Demo phone" }), "the Trouble channel");
            phone.Tap(Resource.Id.NotificationChannelsAdd);
            phone.WaitForScreen<ClientNotificationChannelSettingsActivity>();
            FirstStep(phone, "E-mail notifications", "day@example.org");
            // Checking Trouble on the new channel is what puts it on this level's list.
            LevelRow(phone, "Trouble").FindViewById<CheckBox>(Resource.Id.notificationLevelTypeCheckBox).PerformClick();
            phone.Tap(Resource.Id.buttonNotificationChannelSettingsSave);
            phone.WaitFor(() => Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNotificationChannelItem).SequenceEqual(new[] { "Demo phone", "day@example.org" }), "the channel added for Trouble");

            // Two Backs leave the channels-by-level and level-types screens for the settings list.
            ActivityHost.Back();
            ActivityHost.Back();
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var settings = phone.View<ListView>(Resource.Id.alarmSettingsList);
            settings.PerformItemClick(Row(settings, Resource.Id.textViewAlarmSetting, "Notifications"));
            phone.WaitForScreen<ClientNotificationChannelsActivity>();
            // The two seed channels plus the one just added.
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.ListViewNotificationChannels).Count == 3, "seed channels and the one added");
            // These are the channel type texts, not the addresses.
            Assert.Equal(new[] { "Push notification", "E-mail notifications", "E-mail notifications" }, Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNChType));

            phone.Tap(Resource.Id.buttonNotificationChannelAdd);
            phone.WaitForScreen<ClientNotificationChannelSettingsActivity>();
            FirstStep(phone, "E-mail notifications", "night@example.org");
            LevelRow(phone, "Alarm").FindViewById<CheckBox>(Resource.Id.notificationLevelTypeCheckBox).PerformClick();
            phone.Tap(Resource.Id.buttonNotificationChannelSettingsSave);
            phone.WaitForScreen<ClientNotificationChannelsActivity>();
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.ListViewNotificationChannels).Count == 4, "added channel");
            Assert.Contains("night@example.org", Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNotificationChannelItem));
            var held = phone.Server.State.Read(s => s.NotificationChannels.Single(c => c.Address == "night@example.org"));
            // The server holds an e-mail channel as type 2, and it stores only the level that was
            // checked.
            Assert.Equal(2, held.Type);
            Assert.Equal(new[] { "Alarm" }, held.AlarmLevelTypes);

            var channels = phone.View<ListView>(Resource.Id.ListViewNotificationChannels);
            // The delete icon of the row with that address; its confirmation is then answered by
            // its message text.
            channels.GetChildAt(Row(channels, Resource.Id.textViewNotificationChannelItem, "night@example.org")).FindViewById<ImageView>(Resource.Id.imageViewDeleteNotificationChannel).PerformClick();
            Press(phone, "Delete item question");
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.ListViewNotificationChannels).Count == 3, "removed channel");
            Assert.DoesNotContain("night@example.org", Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNotificationChannelItem));
            Assert.False(phone.Server.State.Read(s => s.NotificationChannels.Any(c => c.Address == "night@example.org")));
        }

        [Fact]
        public void ALevelUncheckedOnAnEditedChannelStaysUncheckedWhenTheListIsDrawnAgain()
        {
            using var phone = FreshPhone();
            OpenSetting(phone, "Notifications");
            phone.WaitForScreen<ClientNotificationChannelsActivity>();
            phone.WaitFor(() => Texts(phone, Resource.Id.ListViewNotificationChannels, Resource.Id.textViewNotificationChannelItem).Contains("Demo phone"), "the seed channels");
            var channels = phone.View<ListView>(Resource.Id.ListViewNotificationChannels);
            channels.PerformItemClick(Row(channels, Resource.Id.textViewNotificationChannelItem, "Demo phone"));
            phone.WaitForScreen<ClientNotificationChannelSettingsActivity>();
            // The first step's save on an existing channel moves to its level list with the levels
            // it already has checked.
            phone.Tap(Resource.Id.buttonNotificationChannelSave);
            CheckBox Trouble() => LevelRow(phone, "Trouble").FindViewById<CheckBox>(Resource.Id.notificationLevelTypeCheckBox);
            Assert.True(Trouble().Checked);
            Trouble().PerformClick();
            ((BaseAdapter)phone.View<ListView>(Resource.Id.ListViewClientNotificationLevelTypes).Adapter).NotifyDataSetChanged();
            // Trouble() is called again after the rebuild so the new child view is read.
            Assert.False(Trouble().Checked);
        }

        [Fact]
        public void AChangedRingtoneGivesTheLevelANewChannelIdThatTheNextStartKeepsAndUses()
        {
            using var phone = FreshPhone();
            OpenAdd(phone);
            // A push channel needs no address.
            FirstStep(phone, "Push notification", "");
            LevelRow(phone, "Alarm").FindViewById(Resource.Id.layoutTone).PerformClick();
            // Pump runs the click's queued work so the ringtone picker intent gets recorded.
            ActivityHost.Pump();
            var picker = ActivityHost.ExternalIntents.Last();
            Assert.Equal(RingtoneManager.ActionRingtonePicker, picker.Intent.Action);
            var tone = Android.Net.Uri.Parse("content://media/internal/audio/media/7");
            // Replies to the picker's intent with OK and the chosen tone's URI.
            ActivityHost.ReplyToExternal(picker, Result.Ok, new Intent().PutExtra(RingtoneManager.ExtraRingtonePickedUri, tone));
            Assert.Equal("Ring tone 7", LevelRow(phone, "Alarm").FindViewById<TextView>(Resource.Id.notificationLevelToneTextView).Text);
            // Cancel leaves the channel unsaved, yet the restart below shows the tone change was
            // kept.
            phone.Tap(Resource.Id.buttonNotificationChannelSettingsCancel);

            phone.Restart();
            var manager = (NotificationManager)phone.Screen.GetSystemService(Context.NotificationService);
            // After the restart the id with suffix 0 is gone and suffix 1 carries the picked tone.
            Assert.Null(manager.GetNotificationChannel(AlarmChannel + "0"));
            Assert.Equal(tone, manager.GetNotificationChannel(AlarmChannel + "1").Sound);
            // A push message for level Alarm started as a messaging service intent must be posted
            // on the new channel id.
            ActivityHost.StartService(new Intent("com.google.firebase.MESSAGING_EVENT").PutExtra("LEVEL", "Alarm").PutExtra("MSG", "Zone 2 open"));
            Assert.Equal(AlarmChannel + "1", ActivityHost.Notifications.Last().Notification.ChannelId);
        }

        [Fact]
        public void AnEmptyEmailOrPhoneNumberGetsTheCodesMessageAndNothingIsAdded()
        {
            using var phone = FreshPhone();
            OpenAdd(phone);
            // A single space as the address is rejected as an e-mail format.
            FirstStep(phone, "E-mail notifications", " ");
            Press(phone, "Email address format is not correct");
            // The type is matched by its name exactly as the adapter spells it.
            FirstStep(phone, "Psedo SMS notification", "");
            Press(phone, "Phone number is wrong");
            // After both rejections the level step stays hidden.
            Assert.Equal(ViewStates.Gone, phone.View<LinearLayout>(Resource.Id.second_step).Visibility);
            // The server still holds just its two seed channels.
            Assert.Equal(2, phone.Server.State.Read(s => s.NotificationChannels.Count));
        }
    }
}
