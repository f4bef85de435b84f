// Stand-in for the alarm server (not part of the project): console start, e.g. `dotnet run --project stubs/AlarmServer -- --urls http://127.0.0.1:5080`.
using System;
using System.Linq;

namespace AlarmServer
{
    public static class Program
    {
        /// <summary>Options: --urls URL (loopback, default http://127.0.0.1:5080), --seed FILE, --wait-seconds N.</summary>
        public static int Main(string[] args)
        {
            string url = "http://127.0.0.1:5080", seed = null;
            int wait = 20;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--urls") url = args[++i].Split(';')[0];
                else if (args[i] == "--seed") seed = args[++i];
                else if (args[i] == "--wait-seconds") wait = int.Parse(args[++i]);
            }
            using var server = StandInServer.Start(url, seed, wait);
            Console.WriteLine("Alarm server stand-in listening on " + server.BaseUrl);
            Console.WriteLine("  SOAP: " + server.EndpointUrl + "   JSON: " + server.BaseUrl + "/CommonAdministrationService/api/{hauservalidation,waitserverevents,getalarmcontrolusersettings}");
            server.State.Read(s =>
            {
                foreach (var u in s.Users)
                    Console.WriteLine($"  user {u.Settings.UserName} / {u.Password}: " + string.Join(", ", s.ControllersOf(u).Select(c => c.Device.ControllerName + " " + c.IMEI)));
                return 0;
            });
            Console.WriteLine("Ctrl+C stops.");
            server.WaitForShutdown();
            return 0;
        }
    }
}
