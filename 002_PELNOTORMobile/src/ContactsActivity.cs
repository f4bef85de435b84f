/*
 * Lists the contact details for the controller picked in ClientControllerTabsActivity, one row per
 * name, phone or e-mail. OnCreate finds the views, wires the row tap and calls LoadContacts.
 * LoadContacts reads the stored contacts, filters them by SelectedIMEI and builds the text rows.
 * It also builds rowIntents, a list kept index-aligned with the rows. Tapping a phone row opens
 * the dialer and tapping an e-mail row opens a mail app. A failed start is logged and shown in an
 * alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Mobile.Classes;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Shows the client contacts stored by ClientControllerTabsActivity (GetClientContacts) for the selected controller.
    /// </summary>
    [Activity(Label = "Contacts", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ContactsActivity : AppCompatActivity
    {
        /// <summary>
        /// Both views are null-checked before each use, so a layout missing either still loads.
        /// </summary>
        TextView TextViewNoContacts;
        ListView ListViewContacts;

        /// <summary>
        /// One entry per list row: the intent its tap starts, or null for a row without an action.
        /// </summary>
        List<Intent> rowIntents = new List<Intent>();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Translations.Language.text_contacts;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.Contacts);

            TextViewNoContacts = FindViewById<TextView>(Resource.Id.textViewNoContacts);
            ListViewContacts = FindViewById<ListView>(Resource.Id.listViewContacts);

            if (TextViewNoContacts != null)
            {
                TextViewNoContacts.Text = Translations.Language.text_no_data_to_display;
            }

            if (ListViewContacts != null)
            {
                ListViewContacts.ItemClick += ListViewContacts_ItemClick;
            }

            // LoadContacts runs after the click handler is attached, so the rows respond to taps
            // as soon as they appear.
            LoadContacts();
        }

        /// <summary>
        /// The stored contacts whose IMEIs hold the selected controller; without stored ones, the contact
        /// ClientControllerTabsActivity keeps in UserContacts.
        /// </summary>
        List<ClientContact> GetContactsOfSelectedController()
        {
            List<ClientContact> contacts = new List<ClientContact>();

            try
            {
                // Stored bytes that do not deserialize to a ClientContact array give null and
                // leave the list empty. A thrown exception is logged and also leaves it empty, so
                // the fallback below still runs in both cases.
                ClientContact[] storedContacts = Converter.ConvertByteArrayToObject(ClientPreferences.GetUserContacts(ApplicationContext)) as ClientContact[];
                if (storedContacts != null)
                {
                    // This keeps contacts whose IMEIs include the selected controller's IMEI. For
                    // example, with SelectedIMEI X, a contact listing X and Y stays and one
                    // listing only Y is dropped.
                    contacts = storedContacts.Where(c => c != null && c.IMEIs != null && c.IMEIs.Contains(ClientControllerTabsActivity.SelectedIMEI)).ToList();
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'GetContactsOfSelectedController' method in ContactsActivity");
            }

            // The fallback applies only when filtering found nothing, so UserContacts never
            // appears next to stored contacts.
            if (contacts.Count == 0 && ClientControllerTabsActivity.UserContacts != null)
            {
                contacts.Add(ClientControllerTabsActivity.UserContacts);
            }

            return contacts;
        }

        void LoadContacts()
        {
            List<string> rows = new List<string>();
            // Every row added below is paired with exactly one rowIntents entry, so a list
            // position indexes both. Clearing here keeps them aligned on a reload.
            rowIntents.Clear();

            // A contact with a name, phone and e-mail gives three rows, and one with only a phone
            // gives one row. A contact with none of these adds nothing.
            foreach (ClientContact contact in GetContactsOfSelectedController())
            {
                if (!string.IsNullOrEmpty(contact.Name))
                {
                    rows.Add(contact.Name);
                    // A name row gets a null intent, so tapping it does nothing.
                    rowIntents.Add(null);
                }

                if (!string.IsNullOrEmpty(contact.Phone))
                {
                    rows.Add(Translations.Language.text_phone + ": " + contact.Phone);
                    // ActionDial opens the dialer with the number filled in; it does not place the
                    // call.
                    rowIntents.Add(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + contact.Phone)));
                }

                if (!string.IsNullOrEmpty(contact.Email))
                {
                    rows.Add(Translations.Language.text_email_colon + " " + contact.Email);
                    rowIntents.Add(new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:" + contact.Email)));
                }
            }

            if (TextViewNoContacts != null)
            {
                // Exactly one of the empty-state text and the list is visible, chosen by whether
                // any row was built.
                TextViewNoContacts.Visibility = rows.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            }

            if (ListViewContacts != null)
            {
                ListViewContacts.Visibility = rows.Count == 0 ? ViewStates.Gone : ViewStates.Visible;
                ListViewContacts.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, rows);
            }
        }

        void ListViewContacts_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // This rejects positions outside rowIntents and name rows, whose intent is null.
            if (e.Position < 0 || e.Position >= rowIntents.Count || rowIntents[e.Position] == null)
            {
                return;
            }

            try
            {
                // StartActivity throws when no installed app handles the intent; that case is
                // handled below.
                StartActivity(rowIntents[e.Position]);
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'ListViewContacts_ItemClick' method in ContactsActivity");

                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle(Translations.Language.text_attention);
                // Dial intents get the call-cannot-be-made text, and mail intents get the generic
                // could-not-perform text.
                alert.SetMessage(rowIntents[e.Position].Action == Intent.ActionDial ? Translations.Language.text_call_cannot_be_made : Translations.Language.error_could_not_perform_action);
                alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
                {
                });

                alert.Show();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any menu item, including the Up arrow enabled in OnCreate, closes the screen.
            Finish();
            return true;
        }
    }
}
