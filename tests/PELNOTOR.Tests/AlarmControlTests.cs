/*
 * Drives the app's alarm control screens through a Phone helper: it clicks views by resource id,
 * polls until the shown text or screen changes, and then reads the server's stored partition and
 * zone state to confirm each action reached it. HomeStatus logs in and waits until row 0 shows
 * "Disarmed", so every test that uses it starts on the Status tab with partitions drawn. Row,
 * State and Tap find list rows by position, so they depend on the drawn order: partitions in rows
 * 0 and 1, Garage door in row 2, and the panic row in row 3 when it is enabled. EnterPin waits for
 * the disarm PIN screen first, so it belongs right after a tap that opens that screen.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    /// <summary>Home's Status tab: arm and disarm its partitions, and bypass a zone.</summary>
    public class AlarmControlTests
    {
        /// <summary>
        /// The looked-up view is not null-checked, so an id missing from the current screen fails
        /// at PerformClick.
        /// </summary>
        static void Click(Phone phone, int id) => phone.View<View>(id).PerformClick();

        /// <summary>
        /// The null-conditional chain yields null for a missing list or a row not yet drawn, which
        /// lets WaitFor keep polling instead of throwing; GetChildAt counts drawn children, not
        /// adapter items.
        /// </summary>
        static View Row(Phone phone, int list, int row, int id) => phone.View<ListView>(list)?.GetChildAt(row)?.FindViewById(id);

        /// <summary>The state text of partition row 0 (Ground floor) or 1 (First floor).</summary>
        static string State(Phone phone, int row) => (Row(phone, Resource.Id.listViewExternalDevices, row, Resource.Id.TextViewAlarmControlState) as TextView)?.Text;

        /// <summary>
        /// Unlike State, there is no null guard, so tapping a row that is not drawn throws.
        /// </summary>
        static void Tap(Phone phone, int row, int id) => Row(phone, Resource.Id.listViewExternalDevices, row, id).PerformClick();

        /// <summary>
        /// First throws if the controller has no device with that ID; as used below, 101 is the
        /// partition in row 0 and 102 the one in row 1.
        /// </summary>
        static ExternalDevice Partition(Phone phone, int id) =>
            phone.Server.State.Read(s => s.ControllerByIMEI("356000000000001").ExternalDevices.First(d => d.ID == id));

        internal static void EnterPin(Phone phone, string pin)
        {
            phone.WaitForScreen<DisarmAlarmActivity>();
            int[] keys = { Resource.Id.buttonPin0, Resource.Id.buttonPin1, Resource.Id.buttonPin2, Resource.Id.buttonPin3, Resource.Id.buttonPin4,
                Resource.Id.buttonPin5, Resource.Id.buttonPin6, Resource.Id.buttonPin7, Resource.Id.buttonPin8, Resource.Id.buttonPin9 };
            // Each character picks its key by offset from '0', e.g. '7' - '0' = 7 selects
            // buttonPin7; an empty pin presses only OK.
            foreach (char digit in pin) Click(phone, keys[digit - '0']);
            Click(phone, Resource.Id.buttonPinOK);
        }

        /// <summary>
        /// The phone is returned undisposed, so callers own it and dispose it with using.
        /// </summary>
        static Phone HomeStatus()
        {
            var phone = new Phone();
            phone.LogIn();
            phone.WaitFor(() => State(phone, 0) == "Disarmed", "Home's partitions");
            return phone;
        }

        [Fact]
        public void ArmingThenDisarmingWithThePinShowsEachStateTheServerNowHolds()
        {
            using var phone = HomeStatus();
            Tap(phone, 0, Resource.Id.ButtonAlarmControlArmDisarm);
            phone.WaitFor(() => State(phone, 0) == "Full armed", "Ground floor armed");
            // The shown text alone could change locally, so reading the partition confirms the
            // server now holds the armed state.
            Assert.Equal(ExternalDevice.DeviceStateEnum.ON, Partition(phone, 101).DeviceState);

            Tap(phone, 0, Resource.Id.ButtonAlarmControlArmDisarm);
            EnterPin(phone, "1234");
            phone.WaitFor(() => State(phone, 0) == "Disarmed", "Ground floor disarmed");
            Assert.Equal(ExternalDevice.DeviceStateEnum.OFF, Partition(phone, 101).DeviceState);
            // The long poll brings both new events back: the Reports counter counts them.
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.textViewAlarmControlNewReports).Text == "2", "two new reports", 8);
        }

        [Fact]
        public void APanicButtonPressedAgainAfterAShortPressSendsThePanicOnlyWhenThatPressIsHeldLongEnough()
        {
            // A controller whose COM1 reports panic, without the app-wide panic button, gets a panic row.
            using var phone = Phone.OnTab<ClientAlarmControlActivity>(0, s =>
            {
                // Turning off the app-wide panic button and making COM1 report Panic is what adds
                // the panic row after Garage door.
                var home = s.ControllerByIMEI("356000000000001").Device;
                home.PanicButtonInMobile = false;
                home.sotEventTypes = new NordaRex.Common.Administration.BLL.SOTEventTypes { COM1EventType = NordaRex.Common.Administration.BLL.EventTypesEnum.Panic };
            });
            View Button() => Row(phone, Resource.Id.listViewExternalDevices, 3, Resource.Id.ImageViewPanicButton);
            phone.WaitFor(() => Button() != null, "the panic row after Garage door");
            // The touch lands at (10, 10) inside the button, with both down time and event time
            // set to 0.
            void Finger(MotionEventActions action) => Button().DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 10, 10, 0));

            Finger(MotionEventActions.Down);
            phone.Settle(0.2);
            Finger(MotionEventActions.Up);
            phone.Settle(0.8);
            Finger(MotionEventActions.Down);
            phone.Settle(2.4); // 3.4 s after the first press, 2.4 s into this one
            // No dialog yet although 3.4 s have passed since the first press, so the short first
            // press does not add to this hold.
            Assert.Null(phone.LastDialog);
            phone.Settle(1.2);
            // Releasing after 3.6 s held (2.4 + 1.2) is the long enough hold that sends the panic.
            Finger(MotionEventActions.Up);
            // The server stand-in runs no panic command; its answer shows that the panic was sent.
            phone.Answer("The system does not support this feature");
        }

        [Fact]
        public void AnotherUsersArmingAndDisarmingChangeThatPartitionAloneThroughTheLongPoll()
        {
            using var phone = HomeStatus();
            // Sends an AT command as another user through the server's service and returns its
            // result string, so the change reaches this phone only through the long poll.
            string Second(string command) => phone.Server.State.Read(_ => phone.Server.Service.SendArmDisarmATConnandToDevice("second", "second123", true,
                new NordaRex.Common.Administration.BLL.ATConnandSettingsRequest { IMEI = "356000000000001", Command = command }).Result);
            Assert.Equal("OK", Second("#RCARM,2,,1"));
            phone.WaitFor(() => State(phone, 0) == "Full armed", "Ground floor armed by Second");
            // Arming by the other user changed row 0 only, so row 1 still reads "Disarmed".
            Assert.Equal("Disarmed", State(phone, 1));
            phone.Settle(); // events are stamped to the second: the next one is newer
            Assert.Equal("OK", Second("#RCDISARM,2,5678,1"));
            phone.WaitFor(() => State(phone, 0) == "Disarmed", "Ground floor disarmed by Second");

            // An output's event (SIA RO / RC) sets the Garage door's button by its OnEvents / OffEvents.
            int Garage() => (Row(phone, Resource.Id.listViewExternalDevices, 2, Resource.Id.ImageViewCustomActionState) as ImageView)?.Drawable?.ResourceId ?? 0;
            Assert.Equal("OK", Second("#OUT1ON,2"));
            phone.WaitFor(() => Garage() == Resource.Drawable.image_button_on, "Garage door on by Second");
            // As above, this wait gives the next event a newer second-resolution stamp than the
            // last.
            phone.Settle();
            Assert.Equal("OK", Second("#OUT1OFF,2"));
            phone.WaitFor(() => Garage() == Resource.Drawable.image_button_off, "Garage door off by Second");
        }

        [Fact]
        public void AWrongOrEmptyDisarmPinGetsTheCodesMessageAndLeavesThePartitionArmed()
        {
            using var phone = HomeStatus();
            // Stay arming gives a state text and server state that differ from a full arm.
            Tap(phone, 0, Resource.Id.ButtonAlarmControlArmStay);
            phone.WaitFor(() => State(phone, 0) == "Stay armed", "Ground floor stay armed");

            Tap(phone, 0, Resource.Id.ButtonAlarmControlArmDisarm);
            EnterPin(phone, "5555");
            phone.Answer("Wrong pin");
            Tap(phone, 0, Resource.Id.ButtonAlarmControlArmDisarm);
            // An empty pin presses OK alone and gets a different message from a wrong pin.
            EnterPin(phone, "");
            phone.Answer("Unknown error occured");
            Assert.Equal("Stay armed", State(phone, 0));
            // Both failed attempts leave the server holding the stay armed state.
            Assert.Equal(ExternalDevice.DeviceStateExtEnum.RCAlarm_StayArmed, Partition(phone, 101).DeviceStateExt);
        }

        [Fact]
        public void AnOpenZoneStopsArmingUntilItIsBypassedWithTheRightPinAndTheServerHoldsTheBypass()
        {
            using var phone = HomeStatus();
            Tap(phone, 1, Resource.Id.ButtonAlarmControlArmDisarm);
            // Arming First floor is refused while its zone 004 is open.
            phone.Answer("Cannot get info from the device: System is not ready to accept this command");

            ZoneInfo.ZoneStateEnum Zone004() => Partition(phone, 102).ZonesInfo.First(z => z.ZoneID == "004").ZoneState;
            string ZoneRow(int row) => (Row(phone, Resource.Id.listViewZones, row, Resource.Id.textViewMainRowStatusZones_Status) as TextView)?.Text;
            // Opens the zone list for First floor, where zone 004 is row 1.
            Tap(phone, 1, Resource.Id.ImageViewAlarmControlStateInformation);
            phone.WaitFor(() => ZoneRow(1) == "Opened", "zone 004 open");
            // A bypass taken back after the list drew its rows again shows the zone open again.
            Row(phone, Resource.Id.listViewZones, 1, Resource.Id.ImageViewMainRowStatusZones_ZoneBypassStatus).PerformClick();
            ((BaseAdapter)phone.View<ListView>(Resource.Id.listViewZones).Adapter).NotifyDataSetChanged();
            Row(phone, Resource.Id.listViewZones, 1, Resource.Id.ImageViewMainRowStatusZones_ZoneBypassStatus).PerformClick();
            Assert.Equal("Opened", ZoneRow(1));
            // A third click bypasses the zone again before saving.
            Row(phone, Resource.Id.listViewZones, 1, Resource.Id.ImageViewMainRowStatusZones_ZoneBypassStatus).PerformClick();
            Click(phone, Resource.Id.buttonSaveZoneChanges);
            phone.WaitForScreen<StatusAndBypassingPinActivity>();
            // OK with nothing typed only prompts for a pin and sends nothing.
            Click(phone, Resource.Id.btnOk);
            phone.Answer("Please, enter a remote pin");
            phone.Type(Resource.Id.inputView, "0000");
            Click(phone, Resource.Id.btnOk);
            phone.Answer("Wrong pin");
            // After a wrong pin, the server still holds zone 004 as violated.
            Assert.Equal(ZoneInfo.ZoneStateEnum.ZONESTATE_VIOLATED, Zone004());

            Click(phone, Resource.Id.buttonSaveZoneChanges);
            phone.WaitForScreen<StatusAndBypassingPinActivity>();
            phone.Type(Resource.Id.inputView, "1234");
            Click(phone, Resource.Id.btnOk);
            // Success closes the pin screen and returns to the tab host.
            phone.WaitFor(() => ActivityHost.Current is ClientControllerTabsActivity, "back on the Status tab");
            Assert.Equal(ZoneInfo.ZoneStateEnum.ZONESTATE_BYPASSED, Zone004());
            Tap(phone, 1, Resource.Id.ImageViewAlarmControlStateInformation);
            phone.WaitFor(() => ZoneRow(1) == "Is bypassed", "zone 004 shown bypassed");
            // The bypass leaves the partition disarmed, and the header says so.
            Assert.Equal("First floor Is Disarmed", phone.View<TextView>(Resource.Id.textViewZonesDescription).Text);

            ActivityHost.Back();
            // With zone 004 bypassed, the arming that was refused earlier now succeeds and shows
            // the bypass.
            Tap(phone, 1, Resource.Id.ButtonAlarmControlArmDisarm);
            phone.WaitFor(() => State(phone, 1) == "Full armed With bypass", "First floor armed with the bypass");
        }
    }
}
