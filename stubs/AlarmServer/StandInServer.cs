// Stand-in for the alarm server (not part of the project): HTTP host on loopback for the SOAP service and the three JSON routes; usable in-process by tests.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NordaRex.Common.Administration.BLL;

namespace AlarmServer
{
    /// <summary>
    /// The running stand-in. Start it with <see cref="Start"/>; <see cref="BaseUrl"/> is the address to give the app
    /// (SOAP at BaseUrl + "/CommonAdministrationService/", JSON at BaseUrl + "/CommonAdministrationService/api/...").
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        const string Root = "/CommonAdministrationService";
        readonly WebApplication app;
        readonly SoapDispatcher dispatcher;

        public string BaseUrl { get; }
        public StandInState State { get; }
        public AlarmService Service { get; }
        /// <summary>SOAP endpoint address, as ClientPreferences.DefaultEndPointURL would hold it.</summary>
        public string EndpointUrl => BaseUrl + Root + "/";
        /// <summary>Longest wait of a waitserverevents round with nothing new (default 20 s).</summary>
        public int WaitSeconds { get => Service.WaitSeconds; set => Service.WaitSeconds = value; }

        /// <summary>The seed file beside the program.</summary>
        public static string DefaultSeedPath => Path.Combine(AppContext.BaseDirectory, "seed.json");

        /// <summary>
        /// Starts on a loopback URL ("http://127.0.0.1:0" picks a free port; read it back from BaseUrl) with the state
        /// of the seed file (default: seed.json beside the program).
        /// </summary>
        public static StandInServer Start(string url = "http://127.0.0.1:0", string seedPath = null, int waitSeconds = 20) =>
            new StandInServer(url, seedPath ?? DefaultSeedPath, waitSeconds);

        /// <summary>A loopback port free at this moment.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        StandInServer(string url, string seedPath, int waitSeconds)
        {
            var uri = new Uri(url);
            if (!(uri.IsLoopback && uri.Scheme == Uri.UriSchemeHttp))
                throw new ArgumentException("The stand-in listens on http loopback only (127.0.0.1, [::1] or localhost): " + url);
            State = StandInState.Load(seedPath);
            Service = new AlarmService(State) { WaitSeconds = waitSeconds };
            dispatcher = new SoapDispatcher(typeof(PELNOTOR.Common.BLL.ICommonAdministrationService), Service);

            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url.TrimEnd('/'));
            app = builder.Build();
            app.Run(HandleAsync);
            Task.Run(() => app.StartAsync()).GetAwaiter().GetResult();
            string bound = app.Services.GetService(typeof(Microsoft.AspNetCore.Hosting.Server.IServer)) is Microsoft.AspNetCore.Hosting.Server.IServer server
                ? server.Features.Get<IServerAddressesFeature>()?.Addresses.FirstOrDefault() : null;
            BaseUrl = (bound ?? url).TrimEnd('/');
            Service.BaseUrl = BaseUrl;
        }

        async Task HandleAsync(HttpContext ctx)
        {
            string path = ctx.Request.Path.Value ?? "";
            if (!path.StartsWith(Root, StringComparison.OrdinalIgnoreCase)) { ctx.Response.StatusCode = 404; return; }
            string tail = path.Substring(Root.Length).TrimEnd('/').ToLowerInvariant();
            if (!HttpMethods.IsPost(ctx.Request.Method)) { ctx.Response.StatusCode = 405; return; }
            if (tail == "/api/hauservalidation" || tail == "/api/waitserverevents" || tail == "/api/getalarmcontrolusersettings")
            {
                await HandleJsonAsync(ctx, tail.Substring(5));
                return;
            }
            // Any POST outside the JSON routes goes to the SOAP dispatcher whatever its
            // Content-Type, whereas a WCF basic HTTP endpoint refuses a content type other than
            // text/xml with HTTP 415.
            var body = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(body);
            body.Position = 0;
            (int status, string text) reply;
            lock (State.Sync) reply = dispatcher.Handle(ctx.Request.Headers["SOAPAction"].ToString(), body);
            ctx.Response.StatusCode = reply.status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            await ctx.Response.WriteAsync(reply.text, Encoding.UTF8);
        }

        async Task HandleJsonAsync(HttpContext ctx, string route)
        {
            string body = await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync();
            var (user, password) = BasicCredentials(ctx.Request.Headers["Authorization"].ToString());
            UserRecord u;
            lock (State.Sync) u = State.Authenticate(user, password);
            if (u == null) { ctx.Response.StatusCode = 403; return; }
            string json;
            try
            {
                switch (route)
                {
                    case "hauservalidation":
                        var request = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                        lock (State.Sync) json = AlarmService.Json(Service.HAUserValidationRest(u, (string)request["PhoneID"], (string)request["PhoneDescription"]));
                        break;
                    case "getalarmcontrolusersettings":
                        var settingsRequest = JsonConvert.DeserializeObject<AlarmControlSettingsRequest>(body, AlarmService.JsonSettings);
                        lock (State.Sync) json = AlarmService.Json(Service.GetAlarmControlUserSettings(u, settingsRequest));
                        break;
                    default:
                        var waitRequest = JsonConvert.DeserializeObject<WaitServerParameters>(body, AlarmService.JsonSettings) ?? new WaitServerParameters();
                        json = await Service.WaitServerEvents(u, waitRequest);
                        break;
                }
            }
            catch (JsonException ex)
            {
                ctx.Response.StatusCode = 400;
                await ctx.Response.WriteAsync(ex.Message);
                return;
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(json, Encoding.UTF8);
        }

        static (string user, string password) BasicCredentials(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return (null, null);
            try
            {
                string text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                int colon = text.IndexOf(':');
                return colon < 0 ? (text, "") : (text.Substring(0, colon), text.Substring(colon + 1));
            }
            catch (FormatException) { return (null, null); }
        }

        /// <summary>Blocks until the host shuts down (Ctrl+C or SIGTERM, or Stop from another thread).</summary>
        public void WaitForShutdown() => app.WaitForShutdownAsync().GetAwaiter().GetResult();

        public void Stop()
        {
            Service.CancelAllWaits();
            // On the pool, so a caller's SynchronizationContext (the app's main looper) is not needed to finish.
            Task.Run(() => app.StopAsync()).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            Stop();
            ((IDisposable)app).Dispose();
        }
    }
}
