/*
 * Drives the app's push handling end to end on a fresh phone. The first test adds a push
 * notification channel with the Alarm level. It checks that the server's push channel for this
 * phone follows a refreshed token across a restart. It then feeds messages through the messaging
 * service and checks each notification's channel, title and tap target. The second test sends
 * messages with an empty or unrecognised level through both the messaging service and the
 * broadcast receive path, and checks the Info fallback and the extras of the login intent a tap
 * would open. FreshPhone, OpenAdd, FirstStep, LevelRow and Press are reached through the static
 * using of NotificationsTests.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;
using static PELNOTOR.Tests.NotificationsTests;

namespace PELNOTOR.Tests
{
    public class PushTests
    {
        const string Channel = "com.pelnotor.mobile.notification.channel.";
        const string Office = "356000000000002";

        /// <summary>
        /// Builds a push message intent for the Office controller with every extra the tests rely
        /// on. TIME carries the ticks of a fixed local time as a decimal string, and UID defaults
        /// to "5".
        /// </summary>
        static Intent Message(string action, string level, string text, string uid = "5") =>
            new Intent(action).PutExtra("IMEI", Office).PutExtra("DEVICE", "Office").PutExtra("USERID", "11111111-1111-1111-1111-111111111111")
                .PutExtra("UID", uid).PutExtra("MSG", text).PutExtra("TIME", new DateTime(2026, 2, 1, 8, 30, 0).Ticks.ToString()).PutExtra("LEVEL", level);

        /// <summary>
        /// Takes the last notification posted with this id, so a later post under the same id wins.
        /// With UID 5 the tests find the Alarm message under id 5, Trouble under 500005 and Info
        /// under 600005; UID 7 gives 500007 and 600007.
        /// </summary>
        static Notification Posted(int id) => ActivityHost.Notifications.Last(n => n.Id == id).Notification;

        /// <summary>
        /// Joins the notification's title and text with " / ", giving for example "Alarm Office /
        /// Burglary zone 3".
        /// </summary>
        static string Title(Notification n) => n.Extras.GetString(Notification.ExtraTitle) + " / " + n.Extras.GetString(Notification.ExtraText);

        [Fact]
        public void ARefreshedTokenKeepsThePhonesPushChannelAndMessagesNotifyOnTheirLevelsChannelsAndOpenTheController()
        {
            using var phone = FreshPhone();
            OpenAdd(phone);
            FirstStep(phone, "Push notification", "");
            LevelRow(phone, "Alarm").FindViewById<CheckBox>(Resource.Id.notificationLevelTypeCheckBox).PerformClick();
            phone.Tap(Resource.Id.buttonNotificationChannelSettingsSave);
            Press(phone, "Confirmation notification");
            // Reads afresh, on each call, the addresses of the server's channels of type 32 for
            // this phone's id, so every WaitFor below polls the server again.
            Func<string[]> pushTokens = () => phone.Server.State.Read(s => s.NotificationChannels.Where(c => c.PhoneIMEI == ActivityHost.AndroidId && c.Type == 32).Select(c => c.Address).ToArray());
            phone.WaitFor(() => pushTokens().SequenceEqual(new[] { ActivityHost.FirebaseToken }), "push channel of this phone");

            // The host's token is swapped before the refresh event is started. The following wait
            // passes only when the server lists exactly the new token for this phone, so the old
            // one must have been replaced rather than joined.
            string refreshed = ActivityHost.FirebaseToken = "refreshed-" + Guid.NewGuid().ToString("N");
            ActivityHost.StartService(new Intent("com.google.firebase.INSTANCE_ID_EVENT"));
            phone.WaitFor(() => pushTokens().SequenceEqual(new[] { ActivityHost.FirebaseToken }), "refreshed token on the push channel");
            // After a restart the host must still report the refreshed token rather than a new
            // one.
            phone.Restart();
            Assert.Equal(refreshed, ActivityHost.FirebaseToken);

            ActivityHost.StartService(Message("com.google.firebase.MESSAGING_EVENT", "Alarm", "Burglary zone 3"));
            ActivityHost.StartService(Message("com.google.firebase.MESSAGING_EVENT", "Trouble", "Mains power lost"));
            Assert.Equal(Channel + "alarm0", Posted(5).ChannelId);
            Assert.Equal("Alarm Office / Burglary zone 3", Title(Posted(5)));
            // The insistent flag makes the Alarm notification repeat its sound until it is
            // handled.
            Assert.True(Posted(5).Flags.HasFlag(NotificationFlags.Insistent));
            Assert.Equal(Channel + "trouble0", Posted(500005).ChannelId);
            Assert.Equal("Trouble Office / Mains power lost", Title(Posted(500005)));

            // Sending the Alarm notification's tap intent must land on the tabs screen titled with
            // the message's DEVICE name.
            Posted(5).ContentIntent.Send();
            phone.WaitFor(() => ActivityHost.Current is ClientControllerTabsActivity && phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Office", "Office opened");
        }

        [Fact]
        public void MessagesWithoutAKnownLevelGetTheInfoDefaultAndTheGcmPathNotifiesTheSameWay()
        {
            using var phone = FreshPhone();
            ActivityHost.StartService(Message("com.google.firebase.MESSAGING_EVENT", "", "Door chime"));
            // An empty LEVEL falls back to the info channel and the "Info" title prefix.
            Assert.Equal(Channel + "info0", Posted(600005).ChannelId);
            Assert.Equal("Info Office / Door chime", Title(Posted(600005)));

            // The broadcast path uses UID 7, so its ids differ from the UID 5 ones. An
            // unrecognised level ("Unknown") also falls back to Info.
            ActivityHost.SendBroadcast(Message("com.google.android.c2dm.intent.RECEIVE", "Trouble", "Battery low", "7"));
            ActivityHost.SendBroadcast(Message("com.google.android.c2dm.intent.RECEIVE", "Unknown", "Test call", "7"));
            Assert.Equal("Trouble Office / Battery low", Title(Posted(500007)));
            Assert.Equal("Info Office / Test call", Title(Posted(600007)));
            // The tap intent targets the login screen and carries the IMEI, the DEVICE name, a
            // Notification flag of true, the user id and the message time. The time is formatted
            // with invariant culture, so the comparison does not depend on the test machine's
            // culture.
            var open = Posted(500007).ContentIntent.Intent;
            Assert.Equal(typeof(NewLoginActivity), open.Component);
            Assert.Equal(new object[] { Office, "Office", true, "11111111-1111-1111-1111-111111111111", new DateTime(2026, 2, 1, 8, 30, 0).ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo) },
                new object[] { open.GetStringExtra("IMEI"), open.GetStringExtra("ControllerName"), open.GetBooleanExtra("Notification", false), open.GetStringExtra("UserID"), open.GetStringExtra("AlarmTime") });
        }
    }
}
