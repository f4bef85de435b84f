/*
 * Drives the Labels screen as a user would and checks both what its tabs list and what the server
 * state holds afterwards. Each test logs in on a fresh Phone and reaches the screen through
 * OpenLabels. SelectTab then switches tabs, Tap opens the add-or-edit screen from a row, and Save
 * fills the name and waits for the list to return, so Tap must come before Save. Label reads the
 * server's record for a type and code, so every change made on screen is also checked where the
 * server keeps it.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class LabelsTests
    {
        /// <summary>
        /// IMEI by which Label and the other server lookups below find the controller in the server
        /// state.
        /// </summary>
        const string Home = "356000000000001";

        /// <summary>Tabs screen -> fly-out Settings -> "Labels", once the partitions have come from the server.</summary>
        static void OpenLabels(Phone phone)
        {
            phone.WaitForScreen<ClientControllerTabsActivity>();
            phone.Tap(Resource.Id.handleControllerTabs);
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            // The settings row is matched by its text, not a fixed position; First throws when no
            // laid-out child reads Labels, which fails the test.
            list.PerformItemClick(Enumerable.Range(0, list.ChildCount).First(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.textViewAlarmSetting).Text == "Labels"));
            // Waits for more than one partition row, not just for the screen, because the
            // partitions arrive from the server after the screen opens; the last row carries the
            // add control that the tests tap.
            phone.WaitFor(() => phone.Screen is LabelsActivity && Rows(phone, Resource.Id.listViewPartitions).Length > 1, "the partitions tab");
        }

        static void SelectTab(Phone phone, int index)
        {
            // Tabs are switched through the support action bar of the focused screen, so this cast
            // fails unless the Labels screen is in front.
            var bar = ((LabelsActivity)phone.Screen).SupportActionBar;
            bar.SelectTab(bar.GetTabAt(index));
            // A short fixed settle, not a wait, lets the new tab's list be built before Rows reads
            // it.
            phone.Settle(0.3);
        }

        static View[] Rows(Phone phone, int listId)
        {
            var list = phone.View<ListView>(listId);
            // A list not on screen gives no rows instead of null, so the WaitFor in OpenLabels
            // keeps polling. Only the laid-out children, counted by ChildCount, are read.
            return list == null ? new View[0] : Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).ToArray();
        }

        /// <summary>The texts of a tab's rows, each row's two text views joined by a space.</summary>
        static string[] Texts(Phone phone, int listId, int first, int second) =>
            Rows(phone, listId).Select(r => r.FindViewById<TextView>(first)?.Text + " " + r.FindViewById<TextView>(second)?.Text).ToArray();

        static void Tap(Phone phone, View view)
        {
            view.PerformClick();
            // The clicked row or add control is expected to open the add-or-edit screen, and the
            // wait covers its start-up.
            phone.WaitForScreen<LabelsAddNewOrEditActivity>();
        }

        static void Save(Phone phone, string label)
        {
            phone.Type(Resource.Id.editText_LabelValue, label);
            phone.View<Button>(Resource.Id.button_Add).PerformClick();
            // Getting back to the list screen is taken as the save having been sent; callers still
            // wait for the row text, which may come later.
            phone.WaitForScreen<LabelsActivity>();
        }

        /// <summary>
        /// Null when the server holds no label of that type and code. The tests pair type 2 with
        /// partitions, 0 with zones and 1 with users.
        /// </summary>
        static string Label(Phone phone, int type, string code) =>
            phone.Server.State.Read(s => s.ControllerByIMEI(Home).Labels.FirstOrDefault(l => l.Type == type && l.Code == code)?.Name);

        [Fact]
        public void AddedRenamedAndDeletedLabelsAreListedOnTheirTabsAndHeldByTheServer()
        {
            // Each test gets its own server and data folder; disposing the phone cancels the
            // client's requests in flight and stops the server.
            using var phone = new Phone();
            phone.LogIn();
            OpenLabels(phone);

            Tap(phone, Rows(phone, Resource.Id.listViewPartitions).Last().FindViewById(Resource.Id.linearLayoutAddZone));
            // Before anything is typed, the add screen already offers partition code 03.
            Assert.Equal("03", phone.View<EditText>(Resource.Id.editText_CodeValue).Text);
            Save(phone, "Garage");
            // Partition rows join name and code, as in "Garage 03"; the refreshed list depends on
            // the server, so it is polled rather than read at once.
            phone.WaitFor(() => Texts(phone, Resource.Id.listViewPartitions, Resource.Id.textView_Label_ZoneName, Resource.Id.textView_Label_ZoneNameValue).Contains("Garage 03"), "Garage on the partitions tab");
            Assert.Equal("Garage", Label(phone, 2, "03"));

            SelectTab(phone, 1);
            // A zone row opens for editing, so Save renames zone 001 rather than adding a new
            // zone.
            Tap(phone, Rows(phone, Resource.Id.LV_Zones)[0].FindViewById(Resource.Id.labelRowLinearLayout));
            Save(phone, "Main door");
            phone.WaitFor(() => Texts(phone, Resource.Id.LV_Zones, Resource.Id.label_leftTextView, Resource.Id.label_rightTextView)[0] == "001 Main door", "the renamed zone");
            Assert.Equal("Main door", Label(phone, 0, "001"));

            SelectTab(phone, 2);
            // Deletes the third users row and confirms through the dialog's positive button; the
            // null Label check below shows that row is code 003.
            Rows(phone, Resource.Id.LV_Users)[2].FindViewById(Resource.Id.IV_Delete).PerformClick();
            ((AlertDialog)phone.LastDialog).GetButton((int)DialogButtonType.Positive).PerformClick();
            phone.WaitFor(() => Rows(phone, Resource.Id.LV_Users).Length == 3, "Cleaner gone from the users tab");
            // The two rows before the deleted one keep their order and texts.
            Assert.Equal(new[] { "001 Demo", "002 Second" }, Texts(phone, Resource.Id.LV_Users, Resource.Id.label_leftTextView, Resource.Id.label_rightTextView).Take(2));
            Assert.Null(Label(phone, 1, "003"));
        }

        [Fact]
        public void RenamedOutputsAndUIControlsAreHeldByTheServerAndListedOnReturn()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenLabels(phone);

            SelectTab(phone, 3);
            Tap(phone, Rows(phone, Resource.Id.listViewOutputLables)[0]);
            Save(phone, "Gate");
            Assert.Equal("Gate", phone.Server.State.Read(s => s.ControllerByIMEI(Home).ExternalDevices.First(d => d.ID == 103).Name));
            Assert.Equal("OUT 1 :  Gate", Texts(phone, Resource.Id.listViewOutputLables, Resource.Id.textView_Label_ZoneName, Resource.Id.textView_Label_ZoneNameValue)[0]);

            SelectTab(phone, 4);
            Tap(phone, Rows(phone, Resource.Id.listViewUIControls)[0]);
            Save(phone, "Go");
            Assert.Equal("Go", phone.Server.State.Read(s => s.ControllerByIMEI(Home).ControlLabels.First(l => l.Code == HomeAutomation.Configuration.AlarmControlEnum.DisarmedStayArm).Label));
            Tap(phone, Rows(phone, Resource.Id.listViewUIControls)[1]);
            Save(phone, "Stay");
            var names = Texts(phone, Resource.Id.listViewUIControls, Resource.Id.textView_Label_ZoneName, Resource.Id.textView_Label_ZoneNameValue);
            Assert.Equal("DisarmedStayArm :  Go", names[0]);
            Assert.EndsWith(":  Stay", names[1]);
        }

        [Fact]
        public void AnEmptyNameATakenCodeAndACodeThatIsNoNumberGetTheCodesMessages()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenLabels(phone);
            Tap(phone, Rows(phone, Resource.Id.listViewPartitions).Last().FindViewById(Resource.Id.linearLayoutAddZone));

            phone.View<Button>(Resource.Id.button_Add).PerformClick();
            phone.WaitForAlert("Label can't be empty");
            ActivityHost.Back();
            phone.Type(Resource.Id.editText_LabelValue, "Attic");
            phone.Type(Resource.Id.editText_CodeValue, "2");
            phone.View<Button>(Resource.Id.button_Add).PerformClick();
            phone.WaitForAlert("There is partition with this number");
            ActivityHost.Back();
            phone.Type(Resource.Id.editText_CodeValue, "x4");
            phone.View<Button>(Resource.Id.button_Add).PerformClick();
            phone.WaitForAlert("Partition number should be between 0 and 99");
            Assert.IsType<LabelsAddNewOrEditActivity>(phone.Screen);
            // None of the rejected inputs reached the server: only the two partition labels it
            // already held remain.
            Assert.Equal(new[] { "Ground floor", "First floor" }, phone.Server.State.Read(s => s.ControllerByIMEI(Home).Labels.Where(l => l.Type == 2).Select(l => l.Name).ToArray()));
        }
    }
}
