/*
 * Sends the app's exception reports to the common administration WCF service as a
 * MobileExceptionLog record that carries the app build, version and device details plus the
 * exception's messages and stack trace. The first Log call with a non-null context builds the
 * service client and reads the device fields once. Later calls reuse them and the same record,
 * overwriting only the per-call fields. Log catches its own failures and writes them to the
 * Android log, so callers can use it inside catch blocks without further handling.
 */
using System;
using Android.Content;
using Android.Util;
using PELNOTOR.Common.BLL;
using NordaRex.Infrastructure.Administration.DAL;

namespace PELNOTOR.Mobile.Classes
{
    /// <summary>
    /// Class that logs the exceptions into the Exceptions Log Table.
    /// The class fills the Exceptions Log Structure with some data and the passes it to WCF service that insert the
    /// record in the Table.
    /// </summary>
    public class ExceptionsLogTool
    {
        #region Private Properties

        /// <summary>
        /// One record is shared by every Log call; its device fields are set once during
        /// initialization, while Description, IMEI and both message fields are replaced on each
        /// call.
        /// </summary>
        private MobileExceptionLog ExceptionLogStructure {
            get;
            set;
        }

        private CommonAdministrationServiceClient ServiceClient {
            get;
            set;
        }

        /// <summary>
        /// Becomes true only as the last step of InitExceptionsLogTool, so if setup throws it stays
        /// false and the next Log call retries the whole setup.
        /// </summary>
        private bool IsInitialized {
            get;
            set;
        }

        private string ApplicationBuild {
            get;
            set;
        }

        private string ApplicationVersion {
            get;
            set;
        }

        private string MobileModel {
            get;
            set;
        }

        private string MobileOS {
            get;
            set;
        }

        private string MobileOSVersion {
            get;
            set;
        }

        #endregion Private Properties

        #region Private Methods

        /// <summary>
        /// Initializes objects in the Exceptions Tool class.
        /// </summary>
        /// <param name="applicationContext">Context.</param>
        private void InitExceptionsLogTool(Context applicationContext)
        {
            // The endpoint comes from the preferences of the first usable context, and because
            // setup runs once, a later change to that preference is not picked up.
            var serviceUrl = ClientPreferences.GetCommonAdministrationServiceUrl(applicationContext);
            var defaultBinding = CommonAdministrationClient.CreateBasicHttpBinding();
            ServiceClient = new CommonAdministrationServiceClient(defaultBinding, new System.ServiceModel.EndpointAddress(serviceUrl));
            // These getters return "0" or "Unknown" instead of throwing, so missing package or
            // device data does not stop initialization.
            ApplicationBuild = DeviceAndAppInfo.GetApplicationBuild(applicationContext);
            ApplicationVersion = DeviceAndAppInfo.GetApplicationVersion(applicationContext);
            MobileModel = DeviceAndAppInfo.GetMobileModel();
            MobileOS = DeviceAndAppInfo.GetMobileOS();
            MobileOSVersion = DeviceAndAppInfo.GetMobileOSVersion();
            ExceptionLogStructure = new MobileExceptionLog
            {
                AppBuild = ApplicationBuild,
                AppVersion = ApplicationVersion,
                MobileModel = MobileModel,
                MobileOS = MobileOS,
                OSVersion = MobileOSVersion
            };
            IsInitialized = true;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Logs every exception (using the WCF Service).
        /// </summary>
        /// <param name="applicationContext">Context.</param>
        /// <param name="deviceIMEI">Device imei.</param>
        /// <param name="exception">Exception that need to be logged.</param>
        /// <param name="description">Some description.</param>
        public void Log(Context applicationContext, string deviceIMEI, Exception exception, string description = "")
        {
            try
            {
                //If some of the specified exceptions, then do NOTHING!!!
                if (null != exception && !string.IsNullOrEmpty(exception.Message) && exception.Message.Contains("System error") &&
                    null != exception.InnerException && !string.IsNullOrEmpty(exception.InnerException.Message))
                {
                    // A report is dropped only when both checks hold: the outer message contains
                    // "System error" and the inner message names an unreachable network or a name
                    // resolution failure.
                    if (exception.InnerException.Message.Contains("Network is unreachable") ||
                        exception.InnerException.Message.Contains("NameResolutionFailure"))
                    {
                        return;
                    }
                }
                if (null != applicationContext)
                {
                    if (!IsInitialized)
                    {
                        InitExceptionsLogTool(applicationContext);
                    }
                }
                else
                {
                    // Without a context neither the preferences nor the package info can be read,
                    // so the call only writes to the Android log and returns.
                    Android.Util.Log.Error("nordaRex", "Log from else case in Log method: this means that he application context is null.");
                    return;
                }
                string exceptionMessage = string.Empty;
                string innerMessage = string.Empty;
                if (null != exception)
                {
                    exceptionMessage = exception.Message;
                    if (null != exception.InnerException)
                    {
                        innerMessage = exception.InnerException.Message;
                    }
                    // With an exception, its stack trace becomes Description and the description
                    // argument is ignored; with a null exception, the argument is stored and both
                    // message fields stay empty.
                    ExceptionLogStructure.Description = exception.StackTrace;
                }
                else
                {
                    ExceptionLogStructure.Description = description;
                }
                ExceptionLogStructure.IMEI = deviceIMEI ?? "";
                ExceptionLogStructure.ExceptionMessage = exceptionMessage;
                ExceptionLogStructure.InnerMessage = innerMessage;
                if (null != ServiceClient)
                {
                    string user = ClientPreferences.GetUserName(applicationContext);
                    string password = ClientPreferences.GetPassword(applicationContext);
                    // The fallback credentials are used when either the stored user name or the
                    // stored password is empty, so logging still works when no user credentials
                    // are saved.
                    if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
                    {
                        user = "exlog";
                        password = "<EXCEPTION_LOG_PASSWORD>";
                    }
                    // Passes the shared record itself; the result of the call is not observed
                    // here.
                    ServiceClient.InsertMobileExceptionLogAsync(user, password, true, ExceptionLogStructure);
                }
            }
            catch (Exception ex)
            {
                // Any failure in filtering, setup or sending ends up here and is written to the
                // Android log with the current stack; it is never rethrown.
                var stackTrace = Environment.StackTrace;
                Android.Util.Log.Error("nordaRex", "Log from ExceptionLogTool from the catch case in Log method: " + ex.Message + ", stack trace:" + stackTrace.ToString());
            }
        }
        #endregion Public Methods
    }
}
