/*
 * Hosts the list of labelled output devices inside LabelsActivity. Whenever its view is created or
 * the fragment resumes, it reads the most recent AlarmControlSettings held by
 * ClientAlarmControlActivity.AlarmControlDataListeners. It keeps only devices with a known regime
 * and a PIN, then binds a new LabelsOutputsAdapter on the UI thread. The parent activity reference
 * captured in OnAttach is needed for that UI-thread dispatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Views;
using Android.OS;

using PELNOTOR.Mobile.Library;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using HomeAutomation.Configuration;
using HomeAutomation;
using PELNOTOR.Mobile.Translations;
using PELNOTOR.Mobile.Classes;
using Android.Widget;
using Android.Content;
using NordaRex.Common;

using Android.Support.V7.App;
using Android.Support.V4.App;
using AlertDialog = Android.App.AlertDialog;
  

namespace PELNOTOR.Mobile
{
    public class LabelsOutputsFragment : Android.Support.V4.App.Fragment
    {

        #region Private members

        /// <summary>
        /// Set in OnAttach. It stays null if the host is not a LabelsActivity, and then the refresh
        /// fails inside its catch block.
        /// </summary>
        private LabelsActivity _parentActivity;

        /// <summary>
        /// Found in InitializeUIElements. It must be assigned before FillTheListViewsWithData runs.
        /// </summary>
        private Android.Widget.ListView ListViewOutputs;

        #endregion

        #region Error handling methods

        /// <summary>
        /// Subscribes two process-wide handlers that log unhandled managed and Android exceptions
        /// to the console and to the Android log. Both events are static and nothing here
        /// unsubscribes, so every call adds one more pair of handlers.
        /// </summary>
        private void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e)
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                //  this code is executed before we are informed of the exception.
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate (object sender, Android.Runtime.RaiseThrowableEventArgs e)
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                //  this code is excecuted before we are informed of the exception.
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
            };
        }

        #endregion

        #region Respond to UI events

        /// <summary>
        /// Registers the global exception logging once per fragment creation.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ProcessUnhandledExceptions();
        }

        /// <summary>
        /// Inflates the fragment layout with no parent root, so the layout's root view is returned
        /// as it is.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LabelsOutputsFragment_UX, null);
        }

        /// <summary>
        /// Captures the host for use in RunOnUiThread. The "as" cast gives null rather than
        /// throwing for any other activity type.
        /// </summary>
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);
            _parentActivity = activity as LabelsActivity;
        }

        /// <summary>
        /// Looks up the list view first and only then fills it, because the fill writes to that
        /// list view.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            this.InitializeUIElements(view);
            this.FillTheListViewsWithData();
        }

        /// <summary>
        /// Rebuilds the list on every resume, so label edits made while away from this screen
        /// appear when the user returns.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            this.FillTheListViewsWithData();
        }

        private void InitializeUIElements(View view)
        {
            this.ListViewOutputs = (ListView)view.FindViewById(Resource.Id.listViewOutputLables);
        }

        #endregion

        #region Data Gathering methods

        /// <summary>
        /// Takes a snapshot of the latest settings and replaces the adapter each time it runs. Any
        /// exception, such as missing settings or a missing parent activity, is swallowed, and the
        /// list keeps whatever it showed before.
        /// </summary>
        private void FillTheListViewsWithData()
        {
            try
            {
                AlarmControlSettings _alarmControlSettings = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings;
                  
                    // Drops devices whose regime is UNKNOWN and devices without a PIN. The adapter
                    // reads DevicePIN.Value, and that read would throw on a device without a PIN.
                    List<ExternalDevice> _listofOutputDevices = _alarmControlSettings.ExternalDevices.ToList().FindAll(x => x.Regime != (int)HomeAutomation.Configuration.RegimeValues.UNKNOWN && x.DevicePIN != null);

                    // The adapter swap runs on the UI thread because list views may only be
                    // touched from that thread.
                    _parentActivity.RunOnUiThread(() =>
                    {
                        ListViewOutputs.Adapter = new LabelsOutputsAdapter(
                                        this.Activity,
                                        _listofOutputDevices
                                        );
                        ListViewOutputs.InvalidateViews();
                    });
            }
            catch (Exception)
            {
             
            }
        }
        #endregion
    }
}
