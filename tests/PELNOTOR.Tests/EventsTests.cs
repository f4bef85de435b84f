using System;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AlarmServer;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class EventsTests
    {
        const string Home = "356000000000001";

        static Phone EventsTab(Action<StandInState> before = null) => Phone.OnTab<ClientAlarmsListViewActivity>(1, before);

        // Each row as the screen shows it: an event's message, a day header's date, or the empty-day item's text.
        static string[] Rows(Phone phone)
        {
            var list = phone.View<ListView>(Resource.Id.listViewAlarmMessages);
            return Enumerable.Range(0, list.Count).Select(i => list.GetChildAt(i))
                .Select(r => r.FindViewById<TextView>(Resource.Id.tvMessage)?.Text ?? r.FindViewById<TextView>(Resource.Id.tvDayTitle)?.Text).ToArray();
        }

        static string Time(Phone phone, string message)
        {
            var list = phone.View<ListView>(Resource.Id.listViewAlarmMessages);
            return list.GetChildAt(Array.IndexOf(Rows(phone), message)).FindViewById<TextView>(Resource.Id.tvTime).Text;
        }

        static string Day(DateTime local) => local.Date.ToString("d");

        [Fact]
        public void EventsTabListsTheSeedEventsByDayShowsANewOneAndOpensAnEventsSnapshot()
        {
            using var phone = EventsTab(SnapshotsTests.Paid);
            phone.WaitFor(() => Rows(phone).Contains("Periodic test report"), "the seed events");
            string[] rows = Rows(phone);
            var seed = new[] { "Low battery", "Burglary alarm: Hall motion", "Ground floor: disarmed by Demo", "Periodic test report" };
            Assert.Equal(seed, rows.Where(seed.Contains));
            Assert.Equal(Day(DateTime.Now.AddDays(-2)), rows[Array.IndexOf(rows, "Periodic test report") - 1]);

            phone.Server.State.AddAlarmMessage(Home, "#1001|Nri1/id0/BA3", "Alarm", "Burglary alarm: Kitchen");
            phone.WaitFor(() => Rows(phone)[0] == "Burglary alarm: Kitchen", "the new event", 8);
            Assert.Equal("1", phone.View<TextView>(Resource.Id.TextViewEventsNewAlarms).Text);

            phone.View<ListView>(Resource.Id.listViewAlarmMessages).PerformItemClick(Array.IndexOf(Rows(phone), "Burglary alarm: Hall motion"));
            phone.WaitForScreen<ClientCameraSnapshotActivity>();
            phone.WaitFor(() => phone.View<ImageView>(Resource.Id.imageViewSnapshot).Drawable is BitmapDrawable, "the event's snapshot");
            // The seed's pictures are 2x2, 3x3 and 4x4: the alarm's trigger took the 2x2 and then the 3x3 one.
            Assert.Equal(3, ((BitmapDrawable)phone.View<ImageView>(Resource.Id.imageViewSnapshot).Drawable).Bitmap.Width);
            Assert.Equal("Front door camera", phone.View<TextView>(Resource.Id.textViewLabel).Text);
            SnapshotsTests.Leave(phone);
        }

        [Fact]
        public void EventTimesComeFromTheControllersZoneAndTheDateFilterShowsTheEmptyDay()
        {
            // Two events half an hour either side of the phone's midnight, on a controller that keeps Pacific time
            // (both on one day there).
            DateTime midnight = DateTime.Today.ToUniversalTime(), before = midnight.AddMinutes(-30), after = midnight.AddMinutes(30);
            using var phone = EventsTab(s =>
            {
                var c = s.ControllerByIMEI(Home);
                c.Device.TimeZoneID = "Pacific Standard Time";
                c.Messages.Clear();
                s.AppendMessage(c, "#1001|Nri1/id1/CL1", "Info", "Before midnight", before);
                s.AppendMessage(c, "#1001|Nri1/id1/OP1", "Info", "After midnight", after);
            });
            phone.WaitFor(() => Rows(phone).Length == 3, "the events");
            Assert.Equal(new[] { "After midnight", Day(before.ToLocalTime()), "Before midnight" }, Rows(phone));
            Assert.Equal(before.ToLocalTime().ToString(), Time(phone, "Before midnight"));

            // Filter: today at 0:00. Only the earlier event is older; today shows the empty-day item.
            phone.FilterByTime(Resource.Id.date, 0, 0);
            phone.WaitFor(() => Rows(phone).Length == 3 && Rows(phone)[0] == "No events for today.", "the filtered list");
            Assert.Equal(new[] { "No events for today.", Day(before.ToLocalTime()), "Before midnight" }, Rows(phone));

            // Pulling the list down loads the newer event again: no more than a screen of them, so the list is back to now
            // and a new event comes in at its top; the list coming to rest at the top clears the new-events counter.
            phone.Drag(Resource.Id.listViewAlarmMessages, 100);
            phone.WaitFor(() => Rows(phone)[0] == "After midnight", "the newer event");
            phone.Server.State.AddAlarmMessage(Home, "#1001|Nri1/id0/BA3", "Alarm", "Burglary alarm: Kitchen");
            phone.WaitFor(() => Rows(phone)[0] == "Burglary alarm: Kitchen", "the new event at the top", 8);
            Assert.Equal("1", phone.View<TextView>(Resource.Id.TextViewEventsNewAlarms).Text);
            phone.Drag(Resource.Id.listViewAlarmMessages, 100);
            Assert.Equal("0", phone.View<TextView>(Resource.Id.TextViewEventsNewAlarms).Text);
        }

        [Fact]
        public void MessagesFromTheFlyOutListTheControllersSystemMessagesInItsTime()
        {
            using var phone = new Phone();
            phone.Server.State.Change(s => s.ControllerByIMEI(Home).Device.TimeZoneID = "Tokyo Standard Time");
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Tap(Resource.Id.handleControllerTabs);
            var menu = phone.View<ListView>(Resource.Id.ControllerTabsSettings);
            menu.PerformItemClick(Enumerable.Range(0, menu.Count).First(i => menu.GetChildAt(i).FindViewById<TextView>(Resource.Id.clientDashboardSettingName).Text == "Messages"));
            phone.WaitForScreen<MessagesActivity>();
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.LV_Messages).Count > 0, "the messages");

            // The seed's deleted message is not listed.
            var rows = phone.View<ListView>(Resource.Id.LV_Messages);
            Assert.Equal(1, rows.Count);
            Assert.Equal("Your Home panel is connected.", rows.GetChildAt(0).FindViewById<TextView>(Resource.Id.notification_messages_row_message).Text);
            Assert.Equal("P", rows.GetChildAt(0).FindViewById<TextView>(Resource.Id.notification_messages_row_approbation_badge).Text);
            // Home's clock runs in Tokyo: the message sent at 09:00 UTC shows at 09:00 UTC, in the phone's time.
            Assert.Equal(new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), rows.GetChildAt(0).FindViewById<TextView>(Resource.Id.notification_messages_row_time).Text);
            Assert.Equal(ViewStates.Gone, phone.View<TextView>(Resource.Id.TV_NoMessages).Visibility);
        }
    }
}
