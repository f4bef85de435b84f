/*
 * UI tests that drive the mobile app through a `Phone` and check both its screens and the server
 * state it talks to. Each test builds its own `Phone`, logs in as the demo account and opens the
 * Users screen with `OpenUsers`. From there it works rows by login name through `Rows`, `Names`
 * and `TapInRow`. The tests cover three cases: a user added, edited and deleted end to end;
 * refusals for a taken name and for a user the account does not own; and a read-only account being
 * blocked. Server state is read, or set before login, through `phone.Server.State`.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class UsersManagementTests
    {
        /// <summary>Tabs screen -> fly-out Settings -> "Users", once the list has come from the server.</summary>
        static void OpenUsers(Phone phone)
        {
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Tap(Resource.Id.handleControllerTabs);
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            // The settings entry is found by its visible text, not by position. `First` throws if
            // no child shows "Users", and only the list's current children are searched.
            list.PerformItemClick(Enumerable.Range(0, list.ChildCount).First(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.textViewAlarmSetting).Text == "Users"));
            // The screen can appear before the server answers, so the wait also needs a non-empty
            // name list. Otherwise later steps would see no rows.
            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Names(phone).Length > 0, "the users list");
        }

        static View[] Rows(Phone phone)
        {
            var list = phone.View<ListView>(Resource.Id.listViewOfUsers);
            // When no users list is found, an empty array comes back, so `WaitFor` predicates can
            // keep polling without throwing.
            return list == null ? new View[0] : Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToArray();
        }

        /// <summary>
        /// Rows without a login-name view, such as the "Create new user" row, drop out. `Names`
        /// therefore holds only real users.
        /// </summary>
        static string[] Names(Phone phone) =>
            Rows(phone).Select(r => r.FindViewById<TextView>(Resource.Id.buttonLoginName)?.Text).Where(n => n != null).ToArray();

        /// <summary>Taps a view in the row of this login name ("" for the "Create new user" row).</summary>
        static void TapInRow(Phone phone, string name, int id)
        {
            // A row with no login-name view compares as "", which is how "" picks the add row.
            // `First` throws if no row matches, and the short settle lets the click take effect.
            Rows(phone).First(r => (r.FindViewById<TextView>(Resource.Id.buttonLoginName)?.Text ?? "") == name).FindViewById(id).PerformClick();
            phone.Settle(0.3);
        }

        static void Click(Phone phone, int id) => phone.View<View>(id).PerformClick();

        static bool Checked(Phone phone, int id) => phone.View<CheckBox>(id).Checked;

        [Fact]
        public void AddedEditedAndDeletedUsersShowOnTheListAndAreHeldByTheServer()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUsers(phone);
            // The demo account starts with these two users on its controller.
            Assert.Equal(new[] { "My account (demo)", "second" }, Names(phone));

            TapInRow(phone, "", Resource.Id.linearLayoutAddElement);
            phone.WaitForScreen<UsersManagementAddNewOrEditUserActivity>();
            phone.Type(Resource.Id.editTextUserName, "guest");
            phone.Type(Resource.Id.editTextPassword, "guest123");
            // Each click toggles a box on the empty form, so this leaves remote arm/disarm and
            // event-label editing on and main user off, which the server read below checks.
            Click(phone, Resource.Id.checkBoxRemoteArmDisarm);
            Click(phone, Resource.Id.checkBoxEditEventsLabel);
            Click(phone, Resource.Id.buttonSave);
            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Names(phone).Contains("guest"), "guest on the list");
            Assert.Equal((true, true, false, "guest123"), phone.Server.State.Read(s =>
            {
                var link = s.LinkOf(s.ControllerByIMEI("356000000000001"), s.UserByName("guest"));
                return (link.RemoteArmDisarm == true, link.EditEventsLabel == true, link.MainUser == true, s.UserByName("guest").Password);
            }));

            // Tapping a named row's container opens the same form filled with that user's saved
            // values.
            TapInRow(phone, "guest", Resource.Id.linearLayoutLoginNameContainer);
            phone.WaitForScreen<UsersManagementAddNewOrEditUserActivity>();
            Assert.True(Checked(phone, Resource.Id.checkBoxRemoteArmDisarm) && Checked(phone, Resource.Id.checkBoxEditEventsLabel) && !Checked(phone, Resource.Id.checkBoxMainUser));
            Click(phone, Resource.Id.checkBoxMainUser);
            phone.Type(Resource.Id.editTextEmail, "guest@example.com");
            Click(phone, Resource.Id.buttonSave);
            // Main-user status shows on the row only as an image, so the wait checks for a
            // drawable rather than text.
            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Rows(phone).Any(r => r.FindViewById<TextView>(Resource.Id.buttonLoginName)?.Text == "guest"
                && r.FindViewById<ImageView>(Resource.Id.imageViewUserMainType).Drawable != null), "guest listed as a main user");
            Assert.Equal((true, "guest@example.com"), phone.Server.State.Read(s =>
                (s.LinkOf(s.ControllerByIMEI("356000000000001"), s.UserByName("guest")).MainUser == true, s.UserByName("guest").Settings.Email)));
            // Reopening the form shows that the main-user flag and email were loaded back from the
            // server. Cancel then leaves without saving.
            TapInRow(phone, "guest", Resource.Id.linearLayoutLoginNameContainer);
            phone.WaitForScreen<UsersManagementAddNewOrEditUserActivity>();
            Assert.True(Checked(phone, Resource.Id.checkBoxMainUser));
            Assert.Equal("guest@example.com", phone.View<EditText>(Resource.Id.editTextEmail).Text);
            Click(phone, Resource.Id.buttonCancel);

            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Names(phone).Contains("guest"), "the users list");
            // The remove icon leads to a confirmation screen; nothing is deleted until Delete is
            // pressed there.
            TapInRow(phone, "guest", Resource.Id.imageViewRemoveOrDeleteUser);
            phone.WaitForScreen<DeleteUserActivity>();
            Click(phone, Resource.Id.buttonDelete);
            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Names(phone).SequenceEqual(new[] { "My account (demo)", "second" }), "guest gone from the list");
            // Deletion removes the link between the controller and "guest", so `LinkOf` yields
            // null.
            Assert.Null(phone.Server.State.Read(s => s.LinkOf(s.ControllerByIMEI("356000000000001"), s.UserByName("guest"))));
        }

        [Fact]
        public void ATakenNameAndAUserNotOwnedGetTheCodesMessages()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenUsers(phone);
            TapInRow(phone, "", Resource.Id.linearLayoutAddElement);
            phone.WaitForScreen<UsersManagementAddNewOrEditUserActivity>();
            // "Second" differs from the existing "second" only in case, yet it is refused as
            // taken.
            phone.Type(Resource.Id.editTextUserName, "Second");
            phone.Type(Resource.Id.editTextPassword, "other123");
            Click(phone, Resource.Id.buttonSave);
            phone.WaitForAlert("Username is already in use.");
            // The refusal left the existing user's password and the controller's user count
            // unchanged.
            Assert.Equal("second123", phone.Server.State.Read(s => s.UserByName("second").Password));
            Assert.Equal(2, phone.Server.State.Read(s => s.ControllerByIMEI("356000000000001").Users.Count));

            ActivityHost.Back();
            ActivityHost.Back();
            phone.WaitFor(() => phone.Screen is UsersManagementActivity && Names(phone).Length > 0, "the users list");
            // The demo account does not own "second", so editing it is refused on the list screen
            // itself.
            TapInRow(phone, "second", Resource.Id.linearLayoutLoginNameContainer);
            phone.WaitForAlert("No permissions to edit this user");
            Assert.IsType<UsersManagementActivity>(phone.Screen);
        }

        [Fact]
        public void AReadOnlyAccountCanNeitherSaveNorRemoveUsers()
        {
            using var phone = new Phone();
            // The flag is set before login so the app sees a read-only account from the start.
            phone.Server.State.Change(s => s.UserByName("demo").Settings.ReadOnly = true);
            phone.LogIn();
            OpenUsers(phone);
            // Removal is refused before any delete screen opens.
            TapInRow(phone, "second", Resource.Id.imageViewRemoveOrDeleteUser);
            phone.WaitForAlert("Read only user");
            Assert.IsType<UsersManagementActivity>(phone.Screen);

            // One Back is enough here, since the refusal left the users list in place.
            ActivityHost.Back();
            TapInRow(phone, "", Resource.Id.linearLayoutAddElement);
            phone.WaitForScreen<UsersManagementAddNewOrEditUserActivity>();
            phone.Type(Resource.Id.editTextUserName, "guest");
            phone.Type(Resource.Id.editTextPassword, "guest123");
            // A read-only account can still open and fill the form; the refusal comes only on
            // save, and the server never gains "guest".
            Click(phone, Resource.Id.buttonSave);
            phone.WaitForAlert("Read only user");
            Assert.Null(phone.Server.State.Read(s => s.UserByName("guest")));
        }
    }
}
