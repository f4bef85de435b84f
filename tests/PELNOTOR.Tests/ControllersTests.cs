/*
 * Covers the controller list on the tabs screen's fly-out and the add-controller screen. It checks
 * switching the selection by tapping, the search screen's refresh and its text filter, the
 * messages for an empty or unknown serial, and a user with no controllers adding a first one. Each
 * test logs in through Phone against a server whose state it can change before or during the run.
 * The static SelectedIMEI and the singleton device-data cache carry state between screens and
 * between tests.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class ControllersTests
    {
        /// <summary>
        /// Reads the given text view of each row up to the list's Count, or returns an empty array
        /// when the list is not on screen.
        /// </summary>
        static string[] Rows(Phone phone, int list, int text)
        {
            var l = phone.View<ListView>(list);
            return Enumerable.Range(0, l?.Count ?? 0).Select(i => l.GetChildAt(i).FindViewById<TextView>(text)?.Text).ToArray();
        }

        /// <summary>
        /// Controller names in fly-out order; the seeded demo user has Home, then Office.
        /// </summary>
        static string[] FlyOutControllers(Phone phone) => Rows(phone, Resource.Id.controllerList, Resource.Id.clientDashboardTabControllerName);

        static void LogInToTabs(Phone phone)
        {
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Settle();
        }

        /// <summary>
        /// Fills both fields and presses Add without waiting, so callers wait for the alert or the
        /// next screen themselves.
        /// </summary>
        static void AddController(Phone phone, string serial, string password)
        {
            phone.Type(Resource.Id.editTextSerialNumber, serial);
            phone.Type(Resource.Id.editTextPassword, password);
            phone.View<View>(Resource.Id.buttonAdd).PerformClick();
        }

        [Fact]
        public void BothControllersAreListedATapSwitchesTheTabsAndSearchRefreshesAndNarrowsTheList()
        {
            using var phone = new Phone();
            LogInToTabs(phone);
            // The fly-out fills after login, so this polls until both names are shown.
            phone.WaitFor(() => FlyOutControllers(phone).SequenceEqual(new[] { "Home", "Office" }), "Home and Office in the fly-out");

            phone.Tap(Resource.Id.handleControllerTabs);
            // Row 1 is Office. The wait also requires that no dialog is showing, and the assertion
            // after it rejects a leftover alert.
            phone.View<ListView>(Resource.Id.controllerList).PerformItemClick(1);
            phone.WaitFor(() => ClientControllerTabsActivity.SelectedIMEI == "356000000000002"
                && phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Office" && phone.LastDialog == null, "tabs of Office loaded");
            Assert.Null(phone.LastDialog as AlertDialog);

            phone.Tap(Resource.Id.ControllerTabsBtnSearch);
            phone.WaitForScreen<ClientControllersListViewActivity>();
            Assert.Equal(new[] { "Home", "Office" }, Rows(phone, Resource.Id.listViewControllers, Resource.Id.TextViewControllerName));
            // Renaming Office on the server after the list was shown proves that Refresh reads the
            // names again: the list becomes Home, Depot.
            phone.Server.State.Change(s => s.ControllerByIMEI("356000000000002").Device.ControllerName = "Depot");
            phone.Tap(Resource.Id.MenuItemRefresh);
            phone.WaitFor(() => phone.LastDialog == null && Rows(phone, Resource.Id.listViewControllers, Resource.Id.TextViewControllerName).SequenceEqual(new[] { "Home", "Depot" }), "the list read again, the dialog gone");
            // The search text HO keeps Home but drops Depot, so matching ignores case. The filter
            // runs on the editor's Search action, and the list is read at once without waiting.
            phone.Type(Resource.Id.editTextSearch, "HO");
            phone.View<EditText>(Resource.Id.editTextSearch).OnEditorAction(ImeAction.Search);
            Assert.Equal(new[] { "Home" }, Rows(phone, Resource.Id.listViewControllers, Resource.Id.TextViewControllerName));

            // Index 0 refers to the filtered list, so this opens Home rather than the first row of
            // the full list.
            phone.View<ListView>(Resource.Id.listViewControllers).PerformItemClick(0);
            phone.WaitFor(() => ActivityHost.Current is ClientControllerTabsActivity && phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Home", "tabs of Home");
        }

        [Fact]
        public void EmptyAndUnknownSerialGetTheCodesMessagesAndAnAddedControllerIsListed()
        {
            using var phone = new Phone();
            LogInToTabs(phone);
            phone.Tap(Resource.Id.handleControllerTabs);
            // Item 0 of the fly-out opens the settings list, and item 1 of that list opens the
            // add-controller screen.
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            phone.View<ListView>(Resource.Id.alarmSettingsList).PerformItemClick(1);
            phone.WaitForScreen<AddNewControllerActivity>();

            // Each rejected attempt keeps the add screen open: an empty serial and an unknown
            // serial give different alerts.
            AddController(phone, "", "cottage3");
            phone.WaitForAlert("Serial number cannot be empty");
            AddController(phone, "999999", "cottage3");
            phone.WaitForAlert("Wrong serial number");
            Assert.IsType<AddNewControllerActivity>(phone.Screen);

            // A serial the server knows, with its password, adds the controller and returns to the
            // settings list; going back shows Cottage third in the fly-out.
            AddController(phone, "100003", "cottage3");
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            ActivityHost.Back();
            phone.WaitFor(() => FlyOutControllers(phone).SequenceEqual(new[] { "Home", "Office", "Cottage" }), "Cottage in the fly-out");
        }

        [Fact]
        public void UserWithoutControllersSeesTheNoControllersTabAndAddsOne()
        {
            // The device-data cache is a singleton, so data from an earlier test's login could
            // otherwise show controllers this user no longer has.
            GeneralDeviceDataListeners.Instance.ClearGeneralDeviceData(); // as in a fresh process
            using var phone = new Phone();
            // Removes user second from Home's users so that this user logs in with no controller.
            phone.Server.State.Change(s => s.ControllerByIMEI("356000000000001").Users.RemoveAll(l => l.UserID == s.UserByName("second").Settings.ID));
            phone.LogIn("second", "second123");
            phone.WaitForScreen<EmailResetPasswordSplashActivity>(); // second has no e-mail
            // Skipping the email prompt leads on to the no-controllers tab.
            phone.Tap(Resource.Id.buttonAskMelater);
            phone.WaitFor(() => phone.Screen is ClientNoControllersActivity, "no-controllers tab");
            // On the no-controllers tab, the badge, the devices error title and the tap-to-refresh
            // hint are hidden, and the selection holds the All placeholder instead of an IMEI.
            Assert.All(new[] { Resource.Id.TextViewBadge, Resource.Id.TextViewDevicesErrorTitle, Resource.Id.TextViewTapToRefresh }, id => Assert.Equal(ViewStates.Gone, phone.View<View>(id).Visibility));
            Assert.Equal("All", ClientControllerTabsActivity.SelectedIMEI);

            phone.Tap(Resource.Id.ButtonAddNewDevice);
            phone.WaitForScreen<AddNewControllerActivity>();
            // Added from here, the controller leads straight to the tabs screen rather than the
            // settings list, and the selection moves from All to its IMEI.
            AddController(phone, "100003", "cottage3");
            phone.WaitFor(() => ActivityHost.Current is ClientControllerTabsActivity && FlyOutControllers(phone).SequenceEqual(new[] { "Cottage" }), "Cottage in the fly-out");
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Cottage", "tabs of the added controller");
            Assert.Equal("356000000000003", ClientControllerTabsActivity.SelectedIMEI);
        }
    }
}
