/*
 * Checks the device diagnostics screen, reached through the fly-out and the settings list, against
 * each controller's server state: name, operator and voltage texts, and the drawables for signal,
 * voltage and door input. The first test switches from Home to Office and expects other values.
 * The second starts with Home disconnected, expects an alert and placeholder values, then
 * reconnects it with changed settings and uses the reload button to read them again.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class DiagnosticsTests
    {
        /// <summary>
        /// IMEI of the seeded Home controller, which is selected after login.
        /// </summary>
        const string Home = "356000000000001";

        static void OpenDiagnostics(Phone phone)
        {
            phone.Tap(Resource.Id.handleControllerTabs);
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            list.PerformItemClick(Enumerable.Range(0, list.Count).First(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.textViewAlarmSetting)?.Text == "Device diagnostics"));
            phone.WaitForScreen<DeviceDiagnosticsActivity>();
        }

        /// <summary>
        /// Resource ID of the drawable an image view shows, or 0 when it shows none, so an empty
        /// image fails any comparison with a drawable ID.
        /// </summary>
        static int Image(Phone phone, int id) => phone.View<ImageView>(id).Drawable?.ResourceId ?? 0;

        /// <summary>
        /// Polls the voltage text and then the name until they match, since they are filled when
        /// data arrives. It then asserts the operator text and the three drawables at once.
        /// </summary>
        static void WaitForValues(Phone phone, string name, int signal, string op, string volts, int voltage, int door)
        {
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.deviceVoltagePercentage)?.Text == volts, "voltage " + volts);
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.deviceNameTitle).Text == name, "name " + name);
            Assert.Equal(op, phone.View<TextView>(Resource.Id.deviceGsmSignalOperator).Text);
            Assert.Equal(signal, Image(phone, Resource.Id.deviceGsmSignalPercentageImage));
            Assert.Equal(voltage, Image(phone, Resource.Id.deviceVoltagePercentageImage));
            Assert.Equal(door, Image(phone, Resource.Id.deviceInputImage));
        }

        [Fact]
        public void EachControllerShowsItsOwnSignalVoltageAndDoorState()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Settle();
            OpenDiagnostics(phone);
            // Home at 13.20V shows the normal voltage drawable and an opened door.
            WaitForValues(phone, "Home", Resource.Drawable.device_dashboard_signal_67, "Demo GSM", "13.20V",
                Resource.Drawable.device_dashboard_voltage_normal, Resource.Drawable.device_dashboard_door_opened);

            // Two back steps leave diagnostics and the settings list to return to the tabs screen.
            ActivityHost.Back();
            ActivityHost.Back();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Tap(Resource.Id.handleControllerTabs);
            phone.View<ListView>(Resource.Id.controllerList).PerformItemClick(1);
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Office", "tabs of Office");
            OpenDiagnostics(phone);
            // Office at 10.50V shows the weak voltage drawable, a different signal drawable and a
            // gray door.
            WaitForValues(phone, "Office", Resource.Drawable.device_dashboard_signal_81, "Office GSM", "10.50V",
                Resource.Drawable.device_dashboard_voltage_weak, Resource.Drawable.device_dashboard_door_gray);
        }

        [Fact]
        public void NotConnectedShowsTheMessageAndPlaceholdersAndRefreshReadsTheNewState()
        {
            using var phone = new Phone();
            // Home is disconnected before login, so diagnostics opens with an alert and
            // placeholders: no signal, the Not applicable operator, 0,0 V and a battery-off image.
            phone.Server.State.Change(s => s.ControllerByIMEI(Home).Device.Connected = false);
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Settle();
            OpenDiagnostics(phone);
            phone.WaitForAlert("Device is not connected. Re-send configuration");
            WaitForValues(phone, "Home", Resource.Drawable.device_dashboard_signal_undetectable, "Not applicable", "0,0 V",
                Resource.Drawable.device_dashboard_battery_turned_off, Resource.Drawable.device_dashboard_door_closed);

            // Connected again, with an empty signal level, a low voltage and the input left unassigned.
            phone.Server.State.Change(s =>
            {
                var c = s.ControllerByIMEI(Home);
                c.Device.Connected = true;
                c.CommonSettings.SignalLevel = "";
                c.CommonSettings.Voltage = 7.5;
                c.CommonSettings.HardwareSpecification.PinsLayout = "VCC:0,GND:0,COM1:0,COM2:0,COM3:0,IN1:0";
            });
            // The reload button reads the changed state without leaving the screen. The expected
            // voltage text now has two decimals and ends in a non-breaking space.
            phone.Tap(Resource.Id.deviceDiagnosticsReloadImage);
            WaitForValues(phone, "Home", Resource.Drawable.device_dashboard_signal_turned_off, "Demo GSM", "7.50V\u00A0",
                Resource.Drawable.device_dashboard_voltage_bad, Resource.Drawable.device_dashboard_door_closed);
        }
    }
}
