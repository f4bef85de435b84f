// Test helper: the server stand-in in-process on a free loopback port, and the app started from its MainLauncher
// (SplashActivity) on the Android stand-in, pointed at that server as examples/Phone points it.
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Views;
using Android.Widget;
using AlarmServer;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELNOTOR.Tests
{
    public sealed class Phone : IDisposable
    {
        public StandInServer Server { get; }

        public Phone(bool start = true)
        {
            Server = StandInServer.Start("http://127.0.0.1:0", null, 2);
            string url = Server.BaseUrl;
            ClientPreferences.BLL_Server_Address = url;
            ClientPreferences.BLL_Server_Address_Backup = url;
            ClientPreferences.DefaultEndPointURL = url + "/CommonAdministrationService/";
            ClientPreferences.DefaultEndPointURLBackup = url + "/CommonAdministrationService/";
            CommonAdministrationClient.BLL_Server_Address = url;
            ActivityHost.ResourcesPath = Path.Combine(RepoRoot(), "002_PELNOTORMobile", "Resources");
            ActivityHost.DataDir = Path.Combine(Path.GetTempPath(), "pelnotor-test-" + Guid.NewGuid().ToString("N"));
            if (start) Restart();
        }

        /// <summary>Starts the program again from SplashActivity, keeping the data folder (a second start).</summary>
        public void Restart()
        {
            ActivityHost.StartMainLauncher(typeof(SplashActivity).Assembly);
            Settle();
        }

        /// <summary>Logs in after the test's own change to the server state, and opens that tab of the tabs screen.</summary>
        public static Phone OnTab<T>(int index, Action<StandInState> before) where T : Activity
        {
            var phone = new Phone(false);
            if (before != null) phone.Server.State.Change(before);
            phone.Restart();
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            Tab(index);
            phone.WaitForScreen<T>();
            return phone;
        }

        public static void Tab(int index) => ((TabActivity)ActivityHost.Current).TabHost.TabWidget.GetChildAt(index).PerformClick();

        public Activity Screen => ActivityHost.Focused;

        public T View<T>(int id) where T : View => ActivityHost.FindView<T>(id);

        public void Type(int id, string text) => View<TextView>(id).Text = text;

        public void Tap(int id)
        {
            View<View>(id).PerformClick();
            Settle();
        }

        /// <summary>Pumps the main looper until the condition holds; fails the test after the time is up.</summary>
        public void WaitFor(Func<bool> condition, string what, double seconds = 15)
        {
            Assert.True(ActivityHost.PumpUntil(condition, TimeSpan.FromSeconds(seconds)), "timed out waiting for " + what + "\n" + ActivityHost.DescribeScreen());
        }

        public void WaitForScreen<T>() where T : Activity => WaitFor(() => ActivityHost.Focused is T || ActivityHost.Current is T, typeof(T).Name);

        /// <summary>Lets queued work and quick round trips run.</summary>
        public void Settle(double seconds = 1) => ActivityHost.PumpUntil(() => false, TimeSpan.FromSeconds(seconds));

        public Dialog LastDialog => ActivityHost.Dialogs.LastOrDefault(d => d.IsShowing);

        /// <summary>Waits for the alert with this message on top and returns it.</summary>
        public AlertDialog WaitForAlert(string message)
        {
            WaitFor(() => LastDialog is AlertDialog a && a.MessageText == message, "dialog \"" + message + "\"");
            return (AlertDialog)LastDialog;
        }

        /// <summary>Waits for the alert with this message on top and presses its button.</summary>
        public void Answer(string message, DialogButtonType button = DialogButtonType.Positive) => WaitForAlert(message).GetButton((int)button).PerformClick();

        /// <summary>Filters a list by date: the button opens the picker, which keeps today's date and takes this time.</summary>
        public void FilterByTime(int button, int hour, int minute)
        {
            Tap(button);
            WaitForScreen<DateTimeActivity>();
            Tap(Resource.Id.textViewAlarmTime);
            var picker = (TimePickerDialog)LastDialog;
            picker.UpdateTime(hour, minute);
            picker.GetButton((int)DialogButtonType.Positive).PerformClick();
            Tap(Resource.Id.buttonReturnDateTime);
        }

        /// <summary>A finger drawn down (dy &gt; 0) or up across the view, then lifted.</summary>
        public void Drag(int id, float dy)
        {
            var view = View<View>(id);
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 100, 100, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, 100, 100 + dy, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 100, 100 + dy, 0));
        }

        public void LogIn(string user = "demo", string password = "demo123")
        {
            WaitForScreen<NewLoginActivity>();
            Type(Resource.Id.editText_username, user);
            Type(Resource.Id.editText_password, password);
            Tap(Resource.Id.button_login);
        }

        public void Dispose()
        {
            // The app's statics outlive this "process": drop its requests in flight, as the process's end would.
            CommonAdministrationClient.ClearWaitServerEventsData();
            CommonAdministrationClient.CancelThreadProcesses();
            CommonAdministrationClient.CancelServerEventsByCount();
            Server.Dispose();
        }

        static string RepoRoot([CallerFilePath] string path = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "..", ".."));
    }
}
