/*
 * Starts the app on a new phone and checks that the splash hands over to the login screen with its
 * username, password and login fields, leaving no splash activity behind.
 */
using Android.App;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashOpensTheLoginScreenWithItsFields()
        {
            using var phone = new Phone();

            phone.WaitForScreen<NewLoginActivity>();
            Assert.NotNull(phone.View<EditText>(Resource.Id.editText_username));
            Assert.NotNull(phone.View<EditText>(Resource.Id.editText_password));
            Assert.NotNull(phone.View<Button>(Resource.Id.button_login));
            Assert.DoesNotContain(ActivityHost.Activities, a => a is SplashActivity);
        }
    }
}
