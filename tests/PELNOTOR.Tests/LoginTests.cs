/*
 * Covers log-in, staying logged in over a second start, log-out, a session ended by a change on
 * the server, wrong or empty credentials, the e-mail splash after the ask-later period, and
 * password reset. Each test builds its own Phone, so the server state and the app's data folder
 * start fresh, and Restart keeps that folder to act as a second start of the app. Server data is
 * changed and checked through Server.State, while dialogs are passed with Answer, which waits for
 * the exact message text before pressing.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class LoginTests
    {
        /// <summary>A tap without Phone.Tap's fixed settle: every step after it waits for what it needs.</summary>
        static void Click(Phone phone, int id) => phone.View<View>(id).PerformClick();

        [Fact]
        public void SeedUserLogsInStaysLoggedInOnASecondStartAndLogsOutFromTheFlyOut()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            // The title is filled once the controller comes from the server, so it is polled
            // rather than read once.
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.nordarex_app_bar_title)?.Text == "Home", "controller name");

            // Restart keeps the data folder, so the stored session is expected to open the tabs
            // screen without a new log-in.
            phone.Restart();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            Assert.Equal("Home", phone.View<TextView>(Resource.Id.nordarex_app_bar_title).Text);

            Click(phone, Resource.Id.handleControllerTabs);
            var menu = phone.View<ListView>(Resource.Id.ControllerTabsSettings);
            // The log-out item is found by its text; the null-conditional skips rows that lack the
            // setting-name view.
            int logout = Enumerable.Range(0, menu.Count).First(i => menu.GetChildAt(i).FindViewById<TextView>(Resource.Id.clientDashboardSettingName)?.Text == "Log out");
            menu.PerformItemClick(logout);
            phone.Answer("Do you want to logout?");
            phone.WaitForScreen<NewLoginActivity>();
            Assert.Equal("demo", phone.View<EditText>(Resource.Id.editText_username).Text);
            Assert.Equal("", phone.View<EditText>(Resource.Id.editText_password).Text);
            // Log-out keeps the user name in the field but is expected to delete the stored user
            // settings file from the personal folder.
            Assert.False(File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "UserSettings.bin")));

            phone.Restart();
            // A fixed settle instead of WaitForScreen: the login screen must still be in front
            // after that time, not merely show up at some point.
            phone.Settle();
            Assert.IsType<NewLoginActivity>(phone.Screen);
        }

        [Fact]
        public void APasswordChangedElsewhereEndsTheSessionWithTheAuthenticationNotice()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            // Changes the password inside the server state after log-in; the app is then expected
            // to show the authorization notice and return to the login screen.
            phone.Server.State.Read(s => s.UserByName("demo").Password = "changed");
            phone.Answer("You are not authorized, please log in to receive events.");
            phone.WaitForScreen<NewLoginActivity>();
        }

        [Fact]
        public void WrongPasswordAndEmptyFieldKeepTheLoginScreenWithTheCodesMessages()
        {
            using var phone = new Phone();
            phone.LogIn("demo", "wrong");
            phone.Answer("Wrong username or password");
            Assert.IsType<NewLoginActivity>(phone.Screen);

            // An empty password gets its own message, different from the server's refusal above.
            phone.LogIn("demo", "");
            phone.WaitForAlert("Username and Password can't be empty");
            Assert.IsType<NewLoginActivity>(phone.Screen);
        }

        [Fact]
        public void EmailSplashIsDueForTheSeedUserWithoutEmailAfterTheAskLaterPeriodAndSaveStoresTheEmail()
        {
            using var phone = new Phone();
            phone.LogIn("second", "second123");
            phone.WaitForScreen<EmailResetPasswordSplashActivity>();
            // On this first log-in the splash does not show the password field.
            Assert.Equal(ViewStates.Gone, phone.View<EditText>(Resource.Id.editTextPassword).Visibility);
            Click(phone, Resource.Id.buttonAskMelater);
            phone.WaitForScreen<ClientControllerTabsActivity>();

            phone.Restart();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            // The extra settle checks that the splash does not follow a moment later while the
            // ask-later stamp is recent.
            phone.Settle();
            Assert.IsType<ClientControllerTabsActivity>(ActivityHost.Current);
            // Backdates this user's ask-later stamp by three days in the app's preferences, keyed
            // by user name, so the next start finds the period over.
            Application.Context.GetSharedPreferences("pelnotor.mobile.appsettings", FileCreationMode.Private).Edit()
                .PutString("secondpelnotor.mobile.askmelater", DateTime.Now.AddDays(-3).Ticks.ToString()).Commit();
            phone.Restart();
            phone.WaitForScreen<EmailResetPasswordSplashActivity>();
            phone.Type(Resource.Id.editTextEmail, "second@new.example");
            phone.Type(Resource.Id.editTextEmailVerification, "second@new.example");
            phone.Type(Resource.Id.editTextPassword, "wrong");
            Click(phone, Resource.Id.buttonSave);
            // A wrong password keeps the splash open, so the second Save is pressed on the same
            // screen.
            phone.Answer("Wrong password");
            phone.Type(Resource.Id.editTextPassword, "second123");
            Click(phone, Resource.Id.buttonSave);
            phone.WaitForScreen<ClientControllerTabsActivity>();
            Assert.Contains("Email saved successfully", ActivityHost.Toasts);
            Assert.Equal("second@new.example", phone.Server.State.Read(s => s.UserByName("second").Settings.Email));
        }

        [Fact]
        public void ForgotPasswordSendsTheRequestThroughResetHAUserPass()
        {
            using var phone = new Phone();
            phone.WaitForScreen<NewLoginActivity>();
            Click(phone, Resource.Id.button_forgot_your_password);
            phone.WaitForScreen<EmailResetPasswordActivity>();
            phone.Type(Resource.Id.editTextUserName, "demo");
            phone.Type(Resource.Id.editTextEmail, "someone@example.com");
            Click(phone, Resource.Id.buttonResetPassword);
            // With both a name and an address the reset is answered with this error, yet the
            // server still records the request, as the last assert shows.
            phone.Answer("Error while trying to send email to you");

            // A user name alone: the reset goes to that user's e-mail.
            phone.Type(Resource.Id.editTextEmail, "");
            Click(phone, Resource.Id.buttonResetPassword);
            phone.Answer("Email with instructions was sent to your email address.");
            phone.WaitForScreen<NewLoginActivity>();
            // Both requests reached the server in order: the first with the typed address, the
            // second with an empty one.
            Assert.Equal(new[] { "someone@example.com", "" }, phone.Server.State.Read(s => s.PasswordResets.Select(r => r.UserEmail).ToArray()));
        }
    }
}
