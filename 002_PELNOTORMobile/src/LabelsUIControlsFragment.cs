/*
 * Builds the list of arm and disarm control captions the user can rename. It starts from the
 * latest AlarmControlSettings and from labels cached per IMEI in ClientPreferences. It counts
 * qualifying external devices to decide which groups of AlarmControlEnum codes apply. For each
 * code it uses the cached label if one exists and a localized default otherwise, then removes
 * duplicate codes and binds a LabelsUIControlsAdapter on the UI thread. The refresh runs after
 * view creation and on every resume.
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
    public class LabelsUIControlsFragment : Android.Support.V4.App.Fragment
    {
        #region Private members

        /// <summary>
        /// Captured in OnAttach. It is required by the UI-thread dispatch in
        /// FillTheListViewsWithData.
        /// </summary>
        private LabelsActivity _parentActivity;

        /// <summary>
        /// Assigned in InitializeUIElements, which runs before the first fill.
        /// </summary>
        private Android.Widget.ListView ListViewUIControls;

        #endregion

        #region Error handling methods

        /// <summary>
        /// Attaches logging handlers to static unhandled-exception events. Each call adds one more
        /// pair.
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
        /// Registers the global exception logging on each creation of the fragment.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ProcessUnhandledExceptions();
        }

        /// <summary>
        /// Inflates the fragment layout without attaching it to a parent.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LabelsUIControlsFragment_UX, null);
        }

        /// <summary>
        /// The "as" cast leaves the field null when the host is another activity type.
        /// </summary>
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);
            _parentActivity = activity as LabelsActivity;
        }

        /// <summary>
        /// Finds the list view before filling it, because the fill assigns that list view's
        /// adapter.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            this.InitializeUIElements(view);
            this.FillTheListViewsWithData();
        }

        /// <summary>
        /// Refills on resume so labels saved while away from this screen show up.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            this.FillTheListViewsWithData();
        }

        /// <summary>
        /// A plain cast; it is not checked for a missing view.
        /// </summary>
        private void InitializeUIElements(View view)
        {
            this.ListViewUIControls = (ListView)view.FindViewById(Resource.Id.listViewUIControls);
        }

        #endregion

        #region Data Gathering methods
        /// <summary>
        /// Returns the cached label whose Code matches, or a new label holding the default text
        /// when nothing is cached. For example, if the cache has a label only for ArmFullArm,
        /// asking for StayArmedDisarm returns a new label with Language.text_stay_arm. A null cache
        /// or any exception also leads to the default.
        /// </summary>
        private AlarmControlLabel GetCachedValueOrDefault(IList<AlarmControlLabel> cachedAlarmControlUILabels, AlarmControlEnum alarmControlEnum)
        {
            try
            {
                if (cachedAlarmControlUILabels == null)
                {
                    return new AlarmControlLabel
                    {
                        Code = alarmControlEnum,
                        Label = GetLabelDefaultValueByCode(alarmControlEnum)
                    };
                }

                // The first match found is the one used, so if a cache holds duplicate codes only
                // the earliest counts.
                if (cachedAlarmControlUILabels.FirstOrDefault(x => x.Code == alarmControlEnum) == null)
                {
                    return new AlarmControlLabel
                    {
                        Code = alarmControlEnum,
                        Label = GetLabelDefaultValueByCode(alarmControlEnum)
                    };
                }

                return cachedAlarmControlUILabels.FirstOrDefault(x => x.Code == alarmControlEnum);            
                
            }
            catch (Exception)
            {
                return new AlarmControlLabel
                {
                    Code = alarmControlEnum,
                    Label = GetLabelDefaultValueByCode(alarmControlEnum)
                };
            }
        }

        /// <summary>
        /// Maps each control code to its default localized caption. Codes not listed fall back to
        /// Language.text_unknown. An exception while reading the text gives an empty string.
        /// </summary>
        private string GetLabelDefaultValueByCode(AlarmControlEnum alarmControlCode)
        {
            try
            {
                switch (alarmControlCode)
                {
                    case AlarmControlEnum.DisarmedStayArm:
                        return Language.text_arm;
                    case AlarmControlEnum.ArmStayArm:
                        return Language.text_armed;
                    
                    case AlarmControlEnum.DisarmedFullArm:
                        return Language.text_disarm;
                    case AlarmControlEnum.ArmFullArm:
                        return Language.text_disarmed;
                    case AlarmControlEnum.FullArmedDisarm:
                        return Language.text_full_arm;
                    case AlarmControlEnum.FullArmedStayArm:
                        return Language.text_full_armed;
                    case AlarmControlEnum.StayArmedDisarm:
                        return Language.text_stay_arm;
                    case AlarmControlEnum.StayArmedFullArm:
                        return Language.text_stay_armed;
                    default:
                        return Language.text_unknown;

                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Recomputes the list from scratch on each call. Any exception is logged under the
        /// activity tag, and the list keeps its previous adapter.
        /// </summary>
        private void FillTheListViewsWithData()
        {
            try
            {
                AlarmControlSettings _alarmControlSettings = ClientAlarmControlActivity.AlarmControlDataListeners.LastAlarmControlSettings;

                // The IMEI selects which cached label set to load from preferences.
                string _imei = _alarmControlSettings.IMEI;

                // The stored bytes are deserialized and cast to a label list. A wrong stored type
                // throws, and the catch below handles it.
                IList<AlarmControlLabel> cachedAlarmControlUILabels = (IList<AlarmControlLabel>)Classes.Converter.ConvertByteArrayToObject(ClientPreferences.GetAlarmControlUILabels(this.Activity, _imei));

                List<ExternalDeviceExtended> _listofwXternalDevices = GetExternalDeviceExtended(_alarmControlSettings);

                // A device counts as stay-configured when it has an OnStayCommand and its state is
                // STAYON. Every other qualifying device counts toward full arm. For example, 3
                // devices with 1 stay-configured give counts of 1 and 2.
                int _countOfStayExitConfiguredOutputs = _listofwXternalDevices.Count(x => !string.IsNullOrEmpty(x.ExternalDevice.OnStayCommand) && x.ExternalDevice.DeviceState == ExternalDevice.DeviceStateEnum.STAYON);

                int _countOfFullArmConfiguredOutputs = _listofwXternalDevices.Count() - _countOfStayExitConfiguredOutputs;

                List<AlarmControlLabel> valuesForEditting = new List<AlarmControlLabel>();

                // Stay-configured devices bring in six codes: both stay-armed transitions, both
                // full-armed transitions, DisarmedFullArm and ArmFullArm.
                if (_countOfStayExitConfiguredOutputs > 0)
                {
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.StayArmedDisarm));
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.StayArmedFullArm));

                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.FullArmedDisarm));
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.FullArmedStayArm));

                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.DisarmedFullArm));
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.ArmFullArm));
                }

                // Full-arm devices bring in four codes. DisarmedFullArm and ArmFullArm overlap
                // with the stay group, so when both groups apply, 6 + 4 entries shrink to 8
                // distinct codes. With no qualifying devices the list is empty.
                if (_countOfFullArmConfiguredOutputs > 0)
                {
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.DisarmedStayArm));
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.ArmStayArm));

                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.DisarmedFullArm));
                    valuesForEditting.Add(GetCachedValueOrDefault(cachedAlarmControlUILabels, AlarmControlEnum.ArmFullArm));

                }
                // The adapter is built on the UI thread. DistinctBy keeps the first entry per
                // code, so overlapping codes keep the position they had in the stay group.
                _parentActivity.RunOnUiThread(() =>
                {
                    ListViewUIControls.Adapter = new LabelsUIControlsAdapter(
                                       this.Activity,
                                       valuesForEditting.DistinctBy(x => x.Code).ToList());
                    ListViewUIControls.InvalidateViews();
                });
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("nordaRex", "LabelsUIControlsFragment: " + ex.ToString());
             
            }
        }

        /// <summary>
        /// Collects only enabled devices whose regime is UNKNOWN or Virtual. When the settings
        /// require pairing, every such device is skipped, and the result is empty.
        /// </summary>
        private List<ExternalDeviceExtended> GetExternalDeviceExtended(AlarmControlSettings alarmControlSettings)
        {
            try
            {
                // Fail-over state is looked up by the IMEI selected in
                // ClientControllerTabsActivity, not by the IMEI in the settings.
                bool _isDeviceInFailOver = NordarexCache.IsDeviceInFailOverState(ClientControllerTabsActivity.SelectedIMEI);

                List<ExternalDeviceExtended> _returnValue = new List<ExternalDeviceExtended>();
                if (alarmControlSettings?.ExternalDevices != null)
                {
                    foreach (ExternalDevice _device in alarmControlSettings.ExternalDevices)
                    {
                        if (_device.Regime == (int)RegimeValues.UNKNOWN || _device.Regime == (int)RegimeValues.Virtual)
                        {
                            if (alarmControlSettings.PairedRequired && (_device.Regime == (int)RegimeValues.UNKNOWN || _device.Regime == (int)RegimeValues.Virtual))
                            {
                                continue;
                            }
                            if (!_device.Enabled)
                            {
                                continue;
                            }
                            ExternalDeviceExtended _externalDeviceExtended = new ExternalDeviceExtended();
                            _externalDeviceExtended.ExternalDevice = _device;

                            // Inside this branch the regime test always holds. UnknownState is
                            // therefore true exactly when the unit is in fail-over and the device
                            // state is NONE.
                            if (_isDeviceInFailOver && _device.DeviceState == ExternalDevice.DeviceStateEnum.NONE)
                            {
                                if (_device.Regime == (int)RegimeValues.UNKNOWN || _device.Regime == (int)RegimeValues.Virtual)
                                {
                                    _externalDeviceExtended.UnknownState = true;
                                }
                                else
                                {
                                    _externalDeviceExtended.UnknownState = false;
                                }
                            }
                            else
                            {
                                _externalDeviceExtended.UnknownState = false;
                            }
                            // Each wrapper points at the same label collection from the settings;
                            // no copy is made.
                            _externalDeviceExtended.AlarmControlLabels = alarmControlSettings.AlarmControlLabels;
                            _returnValue.Add(_externalDeviceExtended);
                        }
                    }
                }

                return _returnValue;
            }
            catch (Exception)
            {
                // Any failure yields an empty list. Both device counts then become zero, and no
                // control rows are offered.
                return new List<ExternalDeviceExtended>();
            }
        }
        #endregion
    }
}
