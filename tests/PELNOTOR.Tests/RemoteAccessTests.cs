/*
 * Exercises remote arming access for the logged-in demo user through the app's settings screens,
 * checking each step against the server's record of the link between that user and a controller.
 * LogIn opens the tabs of Home or Office. OpenRemoteArming walks the settings list to the password
 * check, and EnterNewPin fills the pairing PIN screen. The tests chain these helpers and answer
 * each dialog with its expected text. They cover enabling, then pairing and arming with the new
 * PIN; changing the PIN, then disabling; and a pairing cancelled while its answer is still on its
 * way.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    /// <summary>Remote arming access: enable / disable, pairing (the remote PIN) and changing that PIN.</summary>
    public class RemoteAccessTests
    {
        /// <summary>
        /// IMEIs of the two seeded controllers; Link and ControllerByIMEI look controllers up by
        /// them.
        /// </summary>
        const string Home = "356000000000001", Office = "356000000000002";

        /// <summary>
        /// Clicks without Phone.Tap's settle, so the step after it has to wait for what it needs.
        /// </summary>
        static void Click(Phone phone, int id) => phone.View<View>(id).PerformClick();

        /// <summary>
        /// A view that is not on screen yields null here, and null compared with Visible is false,
        /// so a missing view counts as hidden.
        /// </summary>
        static bool Shown(Phone phone, int id) => phone.View<View>(id)?.Visibility == ViewStates.Visible;

        /// <summary>
        /// Reads the server's link between the controller with this IMEI and the user "demo". Its
        /// EnabledRemoteArmDisarm and RemotePIN hold what the screens saved.
        /// </summary>
        static UsersToController Link(Phone phone, string imei) => phone.Server.State.Read(s => s.LinkOf(s.ControllerByIMEI(imei), s.UserByName("demo")));

        /// <summary>
        /// Waits until the tabs screen is current and its app bar shows this controller name.
        /// </summary>
        static void TabsOf(Phone phone, string name) =>
            phone.WaitFor(() => ActivityHost.Current is ClientControllerTabsActivity && phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == name, "tabs of " + name);

        /// <summary>
        /// A login lands on Home. Any name but "Office" stays there, and Office is picked as item 1
        /// of the fly-out controller list.
        /// </summary>
        static Phone LogIn(string controller)
        {
            var phone = new Phone();
            phone.LogIn();
            TabsOf(phone, "Home");
            if (controller == "Office")
            {
                Click(phone, Resource.Id.handleControllerTabs);
                phone.View<ListView>(Resource.Id.controllerList).PerformItemClick(1);
                TabsOf(phone, "Office");
            }
            return phone;
        }

        /// <summary>Fly-out Settings -> "Remote arming / disarming" -> the password check, answered with this password.</summary>
        static void OpenRemoteArming(Phone phone, string password = "demo123")
        {
            Click(phone, Resource.Id.handleControllerTabs);
            // Item 0 of the fly-out settings list opens the alarm settings list.
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            // The row is found by its text among the list's laid-out children; First throws if
            // none matches, which fails the test.
            list.PerformItemClick(Enumerable.Range(0, list.Count).First(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.textViewAlarmSetting)?.Text == "Remote arming / disarming"));
            phone.WaitForScreen<UserSettingsPasswordActivity>();
            phone.Type(Resource.Id.passText, password);
            Click(phone, Resource.Id.buttonContinue);
        }

        /// <summary>
        /// Submits the new PIN and its confirmation on the pairing PIN screen; the caller answers
        /// whatever the app replies.
        /// </summary>
        static void EnterNewPin(Phone phone, string pin, string confirmation)
        {
            phone.WaitForScreen<PairSettingsActivity>();
            phone.Type(Resource.Id.editText_new_remote_pin, pin);
            phone.Type(Resource.Id.editText_confirm_remote_pin, confirmation);
            Click(phone, Resource.Id.buttonContinue);
        }

        [Fact]
        public void OfficeRemoteArmingIsEnabledThenPairedFromTheSettingsAndTheServerHoldsEachStep()
        {
            using var phone = LogIn("Office");
            // The first try uses a wrong password. The app answers "Wrong password" and stays on
            // the prompt, so the right password is typed into the same field.
            OpenRemoteArming(phone, "demo12");
            phone.Answer("Wrong password");
            phone.Type(Resource.Id.passText, "demo123");
            Click(phone, Resource.Id.buttonContinue);
            phone.WaitForScreen<RemoteArmDisarmActivity>();
            // While remote arming is disabled, the screen offers the enable control and hides the
            // pairing button.
            Assert.True(Shown(phone, Resource.Id.editTextEnableRemoteArmDisarm) && !Shown(phone, Resource.Id.buttonAlarmRemotePair));

            Click(phone, Resource.Id.imageViewEnableArmDisarmButton);
            // Confirming the enable dialog returns to the Office tabs, and the server link must
            // then be enabled.
            phone.Answer("Enable arming or disabling from partition  Enable this user to arm or disarm the device");
            TabsOf(phone, "Office");
            Assert.True(Link(phone, Office).EnabledRemoteArmDisarm);

            OpenRemoteArming(phone);
            // Once enabled, a new visit to the screen shows the pairing button; the wait covers
            // the server round trip.
            phone.WaitFor(() => ActivityHost.Current is RemoteArmDisarmActivity && Shown(phone, Resource.Id.buttonAlarmRemotePair), "the pairing button");
            Click(phone, Resource.Id.buttonAlarmRemotePair);
            phone.WaitForScreen<PairPrepareActivity>();
            Click(phone, Resource.Id.buttonContinue);
            // A mismatched confirmation and a three-character one are each refused with their own
            // message before the matching PIN goes through.
            EnterNewPin(phone, "1357", "1358");
            phone.Answer("Remote control pin codes mismatch");
            EnterNewPin(phone, "1357", "135");
            phone.Answer("Enter between 4 to 6 characters");
            EnterNewPin(phone, "1357", "1357");

            TabsOf(phone, "Office");
            // Pairing adds the Office partition as row 1 of the external devices list, and the
            // server link then holds the new PIN.
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewExternalDevices)?.GetChildAt(1)?.FindViewById<TextView>(Resource.Id.TextViewAlarmControlName)?.Text == "Office",
                "the Office partition once paired");
            Assert.Equal("1357", Link(phone, Office).RemotePIN);
            // The new PIN arms the Office partition (its command is the #KPARM template).
            phone.View<ListView>(Resource.Id.listViewExternalDevices).GetChildAt(1).FindViewById(Resource.Id.ButtonAlarmControlArmDisarm).PerformClick();
            // Arming with the new PIN must show Armed on the row and set the server's first
            // external device to ON.
            AlarmControlTests.EnterPin(phone, "1357");
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewExternalDevices).GetChildAt(1).FindViewById<TextView>(Resource.Id.TextViewAlarmControlState)?.Text == "Armed", "Office armed");
            Assert.Equal(ExternalDevice.DeviceStateEnum.ON, phone.Server.State.Read(s => s.ControllerByIMEI(Office).ExternalDevices[0].DeviceState));
        }

        [Fact]
        public void TheRemotePinChangeChecksItsFieldsAndAfterDisablingTheScreenOffersToEnableAgain()
        {
            // Home's alarm user "1" accepts 1234 as its old PIN below, and ends with the new one.
            using var phone = LogIn("Home");
            OpenRemoteArming(phone);
            phone.WaitForScreen<RemoteArmDisarmActivity>();
            Click(phone, Resource.Id.buttonChangeRemoutePin);
            phone.WaitForScreen<ChangePinActivity>();
            // The first save has the right old PIN but a mismatched confirmation, and the second a
            // matching confirmation but a wrong old PIN, so each message is tied to one wrong
            // field. The third save succeeds.
            phone.Type(Resource.Id.editTextOldPin, "1234");
            phone.Type(Resource.Id.editTextNewPin, "4321");
            phone.Type(Resource.Id.editTextConfirmPin, "4322");
            Click(phone, Resource.Id.buttonSave);
            phone.Answer("Remote pins don't match");
            phone.Type(Resource.Id.editTextOldPin, "1111");
            phone.Type(Resource.Id.editTextConfirmPin, "4321");
            Click(phone, Resource.Id.buttonSave);
            phone.Answer("Old pin doesn't match for current user");
            phone.Type(Resource.Id.editTextOldPin, "1234");
            Click(phone, Resource.Id.buttonSave);
            phone.WaitForScreen<RemoteArmDisarmActivity>();
            Assert.Contains("User pin is changed successfully", ActivityHost.Toasts);
            Assert.Equal("4321", phone.Server.State.Read(s => s.ControllerByIMEI(Home).AlarmUsers.First(a => a.Number == "1").PIN));

            // Disabling is confirmed through its dialog. Afterwards the link is off, and the
            // screen again offers the enable control without the change-PIN button.
            Click(phone, Resource.Id.imageViewEnableArmDisarmButton);
            phone.Answer("Disable arming or disarming from partition  Disable this user from arming or disarming the device");
            TabsOf(phone, "Home");
            Assert.False(Link(phone, Home).EnabledRemoteArmDisarm);
            OpenRemoteArming(phone);
            phone.WaitForScreen<RemoteArmDisarmActivity>();
            Assert.True(Shown(phone, Resource.Id.editTextEnableRemoteArmDisarm) && !Shown(phone, Resource.Id.buttonChangeRemoutePin));
        }

        [Fact]
        public void PairingStartedFromTheStatusTabAndCancelledWhileWaitingIsDroppedByTheServer()
        {
            // The pairing row sits at index 0 of the unpaired Office list. The current tabs
            // activity is kept to prove at the end that no new one replaced it.
            using var phone = LogIn("Office");
            var tabs = ActivityHost.Current;
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewExternalDevices)?.GetChildAt(0)?.FindViewById(Resource.Id.ButtonSetupRemoteAccess) != null, "the pairing row");
            phone.View<ListView>(Resource.Id.listViewExternalDevices).GetChildAt(0).FindViewById(Resource.Id.ButtonSetupRemoteAccess).PerformClick();
            phone.WaitForScreen<PairPrepareActivity>();
            Click(phone, Resource.Id.buttonContinue);
            EnterNewPin(phone, "2468", "2468");

            // The app sends the request and waits (the server answers only after); the server pairs, and while its answer
            // is still queued for the app the user cancels the wait.
            lock (phone.Server.State.Sync) ActivityHost.Pump();
            // Polls up to 10 seconds for the server to store the PIN; SpinUntil returns false on
            // timeout, which fails the assert.
            Assert.True(SpinWait.SpinUntil(() => Link(phone, Office).RemotePIN == "2468", TimeSpan.FromSeconds(10)));
            ((ProgressDialog)phone.LastDialog).GetButton((int)DialogButtonType.Positive).PerformClick();
            phone.WaitFor(() => Link(phone, Office).RemotePIN == null, "the pairing dropped by the server");
            phone.Settle();
            // A single row means the pairing row stayed and no Office partition was added.
            Assert.Equal(1, phone.View<ListView>(Resource.Id.listViewExternalDevices).Count);
            Assert.Same(tabs, ActivityHost.Current); // no relogin: the late answer is ignored
        }
    }
}
