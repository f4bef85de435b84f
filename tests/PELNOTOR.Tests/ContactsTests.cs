/*
 * Drives the logged-in phone through the tabs screen's fly-out to the contacts entry. With the
 * seeded contact, it opens a contacts list whose phone and email rows hand dial and send-to
 * intents to the system. With the server's contacts cleared, the entry is absent. Rows reads one
 * text view from each row of a list, and LogIn resets the static contact cache before logging in.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class ContactsTests
    {
        /// <summary>
        /// Returns an empty array when the list view is not on screen (a null count). Otherwise it
        /// returns the given child text of each row, or null for a row without it; it reads child i
        /// for every index below Count, so it expects every row to be a child.
        /// </summary>
        static string[] Rows(Phone phone, int list, int text)
        {
            var l = phone.View<ListView>(list);
            return Enumerable.Range(0, l?.Count ?? 0).Select(i => l.GetChildAt(i).FindViewById<TextView>(text)?.Text).ToArray();
        }

        static string[] Menu(Phone phone) => Rows(phone, Resource.Id.ControllerTabsSettings, Resource.Id.clientDashboardSettingName);

        static void LogIn(Phone phone)
        {
            // UserContacts is static, so a value left by an earlier test in the same process would
            // survive here; the second test relies on it staying null.
            ClientControllerTabsActivity.UserContacts = null; // as in a fresh process
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Settle(2);
        }

        [Fact]
        public void SeedContactIsListedAndItsPhoneAndEmailGoToTheSystem()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Tap(Resource.Id.handleControllerTabs);
            phone.WaitFor(() => Menu(phone).Contains("Contacts"), "Contacts in the fly-out");
            // The index of Contacts is looked up by its text because the entry appears only when
            // the client has contacts.
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(System.Array.IndexOf(Menu(phone), "Contacts"));
            phone.WaitForScreen<ContactsActivity>();
            Assert.Equal(new[] { "Demo Security monitoring centre", "Phone: +35921234567", "Email: support@demo-security.example" },
                Rows(phone, Resource.Id.listViewContacts, Android.Resource.Id.Text1));

            // Only intents recorded after this count are compared. The name row starts nothing, so
            // three taps give two intents; the short settle lets any unexpected third arrive
            // before the exact comparison.
            int before = ActivityHost.ExternalIntents.Count;
            var list = phone.View<ListView>(Resource.Id.listViewContacts);
            list.PerformItemClick(0);
            list.PerformItemClick(1);
            list.PerformItemClick(2);
            phone.WaitFor(() => ActivityHost.ExternalIntents.Count >= before + 2, "two intents");
            phone.Settle(0.5);
            var started = ActivityHost.ExternalIntents.Skip(before).Select(x => x.Intent.Action + " " + x.Intent.Data).ToArray();
            Assert.Equal(new[] { Intent.ActionDial + " tel:+35921234567", Intent.ActionSendto + " mailto:support@demo-security.example" }, started);
        }

        [Fact]
        public void ClientWithoutContactsGetsNoContactsEntry()
        {
            using var phone = new Phone();
            // The app receives no contacts at login, so the fly-out keeps Settings without
            // Contacts and the reset cache stays null.
            phone.Server.State.Change(s => s.ClientContacts.Clear());
            LogIn(phone);
            phone.Tap(Resource.Id.handleControllerTabs);
            Assert.Contains("Settings", Menu(phone));
            Assert.DoesNotContain("Contacts", Menu(phone));
            Assert.Null(ClientControllerTabsActivity.UserContacts);
        }
    }
}
