/*
 * Tests the demo user's account screen by saving changes and checking them on the server and after
 * a restart or a new login. Each test starts a new phone and logs in before opening the screen
 * through OpenUserSettings. The tests cover a renamed profile with a cleared e-mail, a password
 * change, the messages for a wrong current password and for short or mismatched new passwords, and
 * a chosen language.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class UserSettingsTests
    {
        /// <summary>A tap without Phone.Tap's fixed settle: every step after it waits for what it needs.</summary>
        static void Click(Phone phone, int id) => phone.View<View>(id).PerformClick();

        /// <summary>Tabs screen -> fly-out Settings -> "My account" -> the password prompt, answered with this password.</summary>
        static void OpenUserSettings(Phone phone, string password = "demo123")
        {
            phone.WaitForScreen<ClientControllerTabsActivity>();
            // The fly-out handle opens the settings list, whose item 0 leads to the alarm settings
            // list.
            Click(phone, Resource.Id.handleControllerTabs);
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            phone.View<ListView>(Resource.Id.alarmSettingsList).PerformItemClick(0);
            phone.WaitForScreen<UserSettingsPasswordActivity>();
            phone.Type(Resource.Id.passText, password);
            Click(phone, Resource.Id.buttonContinue);
        }

        static string Text(Phone phone, int id) => phone.View<TextView>(id).Text;

        [Fact]
        public void ChangedSettingsAndAClearedEmailAreHeldByTheServerAndShownAfterANewLogin()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUserSettings(phone);
            phone.WaitForScreen<UserSettingsActivity>();
            Assert.Equal("Demo User", Text(phone, Resource.Id.editTextName));
            phone.Type(Resource.Id.editTextName, "Demo Renamed");
            // Typing an empty string clears the e-mail, which the server must then hold as an
            // empty string.
            phone.Type(Resource.Id.editTextEmail, "");
            Click(phone, Resource.Id.Save);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            Assert.Contains("Profile was saved successfully", ActivityHost.Toasts);
            // Both fields are taken in one server read and compared as a tuple.
            Assert.Equal(("Demo Renamed", ""), phone.Server.State.Read(s => (s.UserByName("demo").Settings.Name, s.UserByName("demo").Settings.Email)));

            // The next login gets the record from the server: no e-mail, so the e-mail splash asks for one.
            phone.Restart();
            // The restart alone gets the user back in, with no login typed. With no e-mail the
            // e-mail splash appears, and "Ask me later" moves on to the tabs.
            phone.WaitForScreen<EmailResetPasswordSplashActivity>();
            Click(phone, Resource.Id.buttonAskMelater);
            OpenUserSettings(phone);
            phone.WaitForScreen<UserSettingsActivity>();
            Assert.Equal("Demo Renamed", Text(phone, Resource.Id.editTextName));
            Assert.Equal("", Text(phone, Resource.Id.editTextEmail));
        }

        [Fact]
        public void AfterAPasswordChangeTheNextLoginNeedsTheNewOne()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUserSettings(phone);
            phone.WaitForScreen<UserSettingsActivity>();
            phone.Type(Resource.Id.editTextPassword, "fresh456");
            phone.Type(Resource.Id.editTextConfirmPassword, "fresh456");
            Click(phone, Resource.Id.Save);
            // Saving a new password sends the user back to the login screen, where the old
            // password is refused and the new one is accepted.
            phone.Answer("Profile was saved successfully");
            phone.WaitForScreen<NewLoginActivity>();

            phone.LogIn("demo", "demo123");
            phone.Answer("Wrong username or password");
            phone.LogIn("demo", "fresh456");
            phone.WaitForScreen<ClientControllerTabsActivity>();
        }

        [Fact]
        public void WrongCurrentPasswordShortAndMismatchedNewPasswordsGetTheCodesMessages()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUserSettings(phone, "demo12");
            phone.Answer("Wrong password");
            // After the wrong password the app stays on the password prompt, so the right one is
            // typed there.
            Assert.IsType<UserSettingsPasswordActivity>(phone.Screen);

            phone.Type(Resource.Id.passText, "demo123");
            Click(phone, Resource.Id.buttonContinue);
            phone.WaitForScreen<UserSettingsActivity>();
            // A three-character password is refused first, and the mismatched pair then gets an
            // alert. The server still holds the original password at the end.
            phone.Type(Resource.Id.editTextPassword, "abc");
            phone.Type(Resource.Id.editTextConfirmPassword, "abc");
            Click(phone, Resource.Id.Save);
            phone.Answer("Password must be at least 4 characters");
            phone.Type(Resource.Id.editTextPassword, "fresh456");
            phone.Type(Resource.Id.editTextConfirmPassword, "fresh457");
            Click(phone, Resource.Id.Save);
            phone.WaitForAlert("Password mismatch, please write the same password in both fields.");
            Assert.Equal("demo123", phone.Server.State.Read(s => s.UserByName("demo").Password));
        }

        [Fact]
        public void AChosenLanguageIsStoredAndTheAppsStringsFallBackToEnglish()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUserSettings(phone);
            phone.WaitForScreen<UserSettingsActivity>();
            var languages = phone.View<Spinner>(Resource.Id.spinnerLanguage);
            // The spinner position is found by its item text; First throws if no entry starts with
            // "Bulgarian".
            languages.SetSelection(Enumerable.Range(0, languages.Count).First(i => languages.GetItemAtPosition(i).ToString().StartsWith("Bulgarian")));
            Click(phone, Resource.Id.Save);
            // The save warns that the app's own strings stay untranslated. It then returns to the
            // settings list with the culture stored on the server as bg-BG.
            phone.Answer("The application does not fully support Bulgarian (Bulgaria) language. For now only device events and push notifications will be translated in Bulgarian (Bulgaria).");
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            Assert.Equal("bg-BG", phone.Server.State.Read(s => s.UserByName("demo").Settings.Culture));

            // After a restart the culture is kept in the app's shared preferences, and the current
            // tab's tag is still the English "Status".
            phone.Restart();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            Assert.Equal("bg-BG", Application.Context.GetSharedPreferences("pelnotor.mobile.appsettings", Android.Content.FileCreationMode.Private).GetString("LAST_USER_CULTURE", ""));
            Assert.Equal("Status", ((TabActivity)ActivityHost.Current).TabHost.CurrentTabTag);
        }
    }
}
