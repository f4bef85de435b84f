/*
 * Calls the library's controller list request directly against the phone's server endpoint,
 * without the app's screens, and checks what a wrong password yields. GetControllers resets the
 * shared singleton, sets the login, subscribes a handler and starts the request. It then polls
 * until the handler fires or 15 seconds pass.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using Xunit;

namespace PELNOTOR.Tests
{
    /// <summary>The server stand-in reached through the library, as the app joins them.</summary>
    public class ServerTests
    {
        static bool GetControllers(Phone phone, string user, string password)
        {
            var listeners = GeneralDeviceDataListeners.Instance;
            listeners.ClearGeneralDeviceData();
            listeners.LoginUserName = user;
            listeners.LoginPassword = password;
            listeners.EndpointClientName = user;
            bool done = false;
            // The handler may run on another thread, so the polling loop reads done with
            // Volatile.Read.
            GeneralDeviceDataHandler handler = (exceptionError, updateForm, error) => done = true;
            listeners.GeneralDeviceDataHandlerEvents += handler;
            try
            {
                listeners.GetGeneralDevicesData(phone.Server.EndpointUrl, FilterNameEnum.HAUsername, user);
                var clock = Stopwatch.StartNew();
                while (!Volatile.Read(ref done) && clock.Elapsed < TimeSpan.FromSeconds(15)) Thread.Sleep(20);
                return done;
            }
            finally
            {
                // The singleton outlives the test, so the handler is removed even when the request
                // throws.
                listeners.GeneralDeviceDataHandlerEvents -= handler;
            }
        }

        [Fact]
        public void AWrongPasswordGivesOnlyTheNoDevicesPlaceholder()
        {
            using var phone = new Phone(start: false);

            Assert.True(GetControllers(phone, "demo", "wrong"));
            var only = Assert.Single(GeneralDeviceDataListeners.Instance.ControllersList);
            Assert.Equal("All", only.IMEI);
        }
    }
}
