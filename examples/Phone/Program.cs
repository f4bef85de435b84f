// The example that does the Android host's part and no more: it points the app at a server, starts the app's
// MainLauncher (SplashActivity) on the Android stand-in and drives it from stdin, printing the screen after each command;
// a few commands do the system's part (the keyboard's action key, pickers, pushes, notifications).
//   dotnet run --project examples/Phone -- --server http://127.0.0.1:5080 [--data DIR]
// Commands: screen | tap ID | tap LISTID ROW [ID] | type ID TEXT | ime ID ACTION | item ID POSITION | tab INDEX | dialog BUTTON | pick DATE|TIME
//   | swipe ID DIRECTION | menu ID | back | ringtone URI | push token [TOKEN] | push fcm|gcm LEVEL IMEI UID DEVICE [TEXT] | notifications | open ID
//   | wait SECONDS | quit
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile;

static class Program
{
    static int Main(string[] args)
    {
        string server = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--server") server = args[++i].TrimEnd('/');
            else if (args[i] == "--data") ActivityHost.DataDir = args[++i];
        }
        if (server == null)
        {
            Console.Error.WriteLine("usage: Phone --server http://127.0.0.1:PORT [--data DIR]");
            return 2;
        }

        ClientPreferences.BLL_Server_Address = server;
        ClientPreferences.BLL_Server_Address_Backup = server;
        ClientPreferences.DefaultEndPointURL = server + "/CommonAdministrationService/";
        ClientPreferences.DefaultEndPointURLBackup = server + "/CommonAdministrationService/";
        CommonAdministrationClient.BLL_Server_Address = server;

        ActivityHost.StartMainLauncher(typeof(SplashActivity).Assembly);
        Settle(2);
        Console.WriteLine(ActivityHost.DescribeScreen());

        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        while (!lines.IsCompleted)
        {
            ActivityHost.Pump();
            if (!lines.TryTake(out string command, 50)) continue;
            if (command.Trim() == "quit") break;
            try
            {
                Run(command.Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
            Console.WriteLine(ActivityHost.DescribeScreen());
        }
        Environment.Exit(0); // the process ends as Android ends it, with the app's own threads (its server polling)
        return 0;
    }

    static void Run(string command)
    {
        string[] word = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0 || word[0] == "screen") return;
        switch (word[0])
        {
            case "tap":
                if (word.Length > 2) // tap LISTID ROW [ID]: a view in a list row, or the row itself
                {
                    string[] row = word[2].Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var rowView = ((ListView)View(word[1])).GetChildAt(int.Parse(row[0]));
                    (row.Length > 1 ? rowView.FindViewById(Id(row[1])) : rowView).PerformClick();
                }
                else View(word[1]).PerformClick();
                break;
            case "type": ((TextView)View(word[1])).Text = word.Length > 2 ? word[2] : ""; break;
            case "ime": ((TextView)View(word[1])).OnEditorAction(Enum.Parse<ImeAction>(word[2])); break; // ime ID Go|Search: the keyboard's action key
            case "item":
                if (View(word[1]) is Spinner spinner) spinner.SetSelection(int.Parse(word[2])); // a spinner's choice
                else ((ListView)View(word[1])).PerformItemClick(int.Parse(word[2]));
                break;
            case "menu":
                ActivityHost.PressMenu();
                if (!ActivityHost.SelectMenuItem(Id(word[1]))) Console.WriteLine("! no menu item " + word[1]);
                break;
            case "tab": // tab INDEX: a tab of the TabActivity on top, else of the focused screen's action bar
                if (ActivityHost.Current is TabActivity tabs) tabs.TabHost.TabWidget.GetChildAt(int.Parse(word[1])).PerformClick();
                else { var bar = ((Android.Support.V7.App.AppCompatActivity)ActivityHost.Focused).SupportActionBar; bar.SelectTab(bar.GetTabAt(int.Parse(word[1]))); }
                break;
            case "dialog": // dialog Positive|Negative|Neutral: a button of the newest alert on screen
                ((AlertDialog)ActivityHost.Dialogs.Last(d => d.IsShowing && d is AlertDialog)).GetButton((int)Enum.Parse<DialogButtonType>(word[1])).PerformClick();
                break;
            case "pick": // pick YYYY-MM-DD | HH:MM: sets the open date or time picker (then dialog Positive)
                var picker = ActivityHost.Dialogs.Last(d => d.IsShowing && (d is DatePickerDialog || d is TimePickerDialog));
                var at = DateTime.Parse(word[1], CultureInfo.InvariantCulture);
                if (picker is DatePickerDialog date) date.UpdateDate(at.Year, at.Month - 1, at.Day); else ((TimePickerDialog)picker).UpdateTime(at.Hour, at.Minute);
                break;
            case "swipe": // swipe ID left|right|up|down: a finger drawn 100 px that way across the view
                var swiped = View(word[1]);
                float dx = word[2] == "left" ? -100 : word[2] == "right" ? 100 : 0, dy = word[2] == "up" ? -100 : word[2] == "down" ? 100 : 0;
                swiped.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 200, 200, 0));
                swiped.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, 200 + dx, 200 + dy, 0));
                swiped.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 200 + dx, 200 + dy, 0));
                break;
            case "back": ActivityHost.Back(); break;
            case "ringtone": // ringtone URI: the system's ringtone picker answers the newest start for a result outside the app
                var start = ActivityHost.ExternalIntents.Last(e => e.RequestCode >= 0);
                ActivityHost.ReplyToExternal(start, Result.Ok, new Intent().PutExtra(RingtoneManager.ExtraRingtonePickedUri, Android.Net.Uri.Parse(word[1])));
                break;
            case "push": // push token [TOKEN] | push fcm|gcm LEVEL IMEI UID DEVICE [TEXT]: what Firebase (or GCM) delivers to the phone
                string[] push = (word.Length > 2 ? word[2] : "").Split(' ', 5, StringSplitOptions.RemoveEmptyEntries);
                if (word[1] == "token")
                {
                    ActivityHost.FirebaseToken = push.Length > 0 ? push[0] : null; // none given: the stand-in makes a new one
                    ActivityHost.StartService(new Intent("com.google.firebase.INSTANCE_ID_EVENT"));
                    break;
                }
                var message = new Intent(word[1] == "gcm" ? "com.google.android.c2dm.intent.RECEIVE" : "com.google.firebase.MESSAGING_EVENT").PutExtra("LEVEL", push[0]).PutExtra("IMEI", push[1])
                    .PutExtra("UID", push[2]).PutExtra("DEVICE", push[3]).PutExtra("MSG", push.Length > 4 ? push[4] : "").PutExtra("USERID", ServerEventsDataListeners.Instance.UserId.ToString()).PutExtra("TIME", DateTime.Now.Ticks.ToString());
                if (word[1] == "gcm") ActivityHost.SendBroadcast(message); else if (word[1] == "fcm") ActivityHost.StartService(message); else Console.WriteLine("! push token|fcm|gcm");
                break;
            case "notifications": // the posted notifications, oldest first
                foreach (var posted in ActivityHost.Notifications)
                    Console.WriteLine("#" + posted.Id + " " + (posted.Notification.ChannelId ?? "(no channel)") + " \"" + posted.Notification.Extras.GetString(Notification.ExtraTitle) + "\" \"" + posted.Notification.Extras.GetString(Notification.ExtraText) + "\"");
                return;
            case "open": ActivityHost.Notifications.Last(n => n.Id == int.Parse(word[1])).Notification.ContentIntent.Send(); break; // open ID: a tap on that notification
            case "wait": Settle(double.Parse(word[1])); return;
            default: Console.WriteLine("! unknown command: " + word[0]); return;
        }
        Settle(1.5);
    }

    // Lets the app's queued work and its server round trips run for a while.
    static void Settle(double seconds)
    {
        ActivityHost.PumpUntil(() => false, TimeSpan.FromSeconds(seconds));
    }

    static View View(string name)
    {
        return ActivityHost.FindView<View>(Id(name)) ?? throw new InvalidOperationException("no view " + name + " on this screen");
    }

    static int Id(string name)
    {
        var field = typeof(Resource.Id).GetField(name) ?? throw new InvalidOperationException("no id " + name);
        return (int)field.GetValue(null);
    }
}
