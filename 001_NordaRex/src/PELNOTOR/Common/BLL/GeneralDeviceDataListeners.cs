/*
 * Keeps one shared list of device/controller records for the app, filled by the device-data
 * callback of CommonAdministrationClient. GetGeneralDevicesData turns a filter choice into a
 * FilterDeviceData and sends the async request with the stored credentials and client name.
 * OnGeneralDevicesDataCompleted then replaces the list, or puts in a one-entry placeholder when no
 * list exists yet. It then raises GeneralDeviceDataHandlerEvents with an error flag, a changed
 * flag and any caught exception. No lock guards the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Common.BLL
{
    [Serializable]
    public class GeneralDeviceDataListeners : IGeneralDevicesData
    {
        public static readonly string NoDevicesDataMessage = "";

        public event GeneralDeviceDataHandler GeneralDeviceDataHandlerEvents;

        /// <summary>
        /// Null until the first callback or after ClearGeneralDeviceData. After any callback it is
        /// non-null.
        /// </summary>
        public List<NordaRex.Common.Administration.BLL.GeneralDeviceData> ControllersList;

        private static GeneralDeviceDataListeners instance = null;

        public string LoginUserName = string.Empty;

        public string LoginPassword = string.Empty;

        public string EndpointClientName = string.Empty;

        #region Constructors

        /// <summary>
        /// Reachable only through Instance. It registers this object as the client's device-data
        /// listener.
        /// </summary>
        private GeneralDeviceDataListeners()
        {
            CommonAdministrationClient.SetGeneralDeviceDataLestener(this);
        }

        #endregion

        #region Destructors

        /// <summary>
        /// The static instance field keeps the object reachable, so this runs only after that
        /// reference is gone.
        /// </summary>
        ~GeneralDeviceDataListeners()
        {
            CommonAdministrationClient.RemoveGeneralDeviceDataLestener();           
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created on first access. Later accesses return the same object.
        /// </summary>
        public static GeneralDeviceDataListeners Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GeneralDeviceDataListeners();
                }
                return instance;
            }
        }

        #endregion

        #region ClearGeneralDeviceDataListeners

        public void ClearGeneralDeviceDataListeners()
        {
            GeneralDeviceDataHandlerEvents = null;
        }

        #endregion

        #region ClearDeviceData

        /// <summary>
        /// Nulling the list makes the next callback with no data insert the placeholder entry
        /// again.
        /// </summary>
        public void ClearGeneralDeviceData()
        {
            if (ControllersList != null)
            {
                ControllersList.Clear();
                ControllersList = null;
            }        
        }

        #endregion

        #region IGeneralDeviceData

        /// <summary>
        /// Traced cases: two records replace any existing list and set changed true. Null or empty
        /// data with an existing list leaves it untouched with changed false. Null or empty data
        /// with no list creates a single placeholder whose IMEI is "All", with changed true.
        /// </summary>
        public void OnGeneralDevicesDataCompleted(string imei, GeneralDeviceData[] generalDeviceDataArr)
        {
            Exception e = null;
            bool controllersDataChanged = false;
            bool hasErrors = false;
            try
            {
                if (generalDeviceDataArr != null && generalDeviceDataArr.Count() > 0)
                {
                    if (ControllersList != null)
                    {
                        ControllersList.Clear();
                    }
                    else if (ControllersList == null)
                    {
                        ControllersList = new List<GeneralDeviceData>();
                    }
                    ControllersList.AddRange(generalDeviceDataArr.ToList());
                    controllersDataChanged = true;
                }
                else if (ControllersList == null)
                {
                    GeneralDeviceData generalDeviceData = new GeneralDeviceData();
                    generalDeviceData.IMEI = "All";
                    generalDeviceData.ControllerName = NoDevicesDataMessage;
                    ControllersList = new List<GeneralDeviceData> { generalDeviceData };
                    controllersDataChanged = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on to subscribers, not rethrown. If no list exists yet,
                // a placeholder without an IMEI is made, so subscribers always get a list.
                e = ex;
                Log.Error("nordaRex", ex.Message);
                hasErrors = true;
                if (ControllersList == null)
                {
                    GeneralDeviceData generalDeviceData = new GeneralDeviceData();
                    generalDeviceData.ControllerName = NoDevicesDataMessage;
                    ControllersList = new List<GeneralDeviceData> { generalDeviceData };
                    controllersDataChanged = true;
                }
            }
            // Every path above leaves ControllersList non-null, so Count is read here without a
            // null check.
            if (GeneralDeviceDataHandlerEvents != null)
            {
                Log.Info("nordaRex",
                         "OnGeneralDevicesDataCompleted ControllersList " +
                         ControllersList.Count.ToString() +
                         " " + hasErrors.ToString() + " " + controllersDataChanged.ToString());
                GeneralDeviceDataHandlerEvents(hasErrors, controllersDataChanged, e);
            }
        }

        #endregion

        #region GetDevicesData

        /// <summary>
        /// Maps the filter in two steps: the enum value becomes a label, and the label picks the
        /// server field name and the filter-type flag. Example: ControllerName becomes "Controller
        /// Name", then FilterName "Name" with IsHAExternalFilter true. An enum value outside the
        /// four becomes "Unknown" and ends in an exception.
        /// </summary>
        private FilterDeviceData CreateFilterDeviceData(FilterNameEnum filterName, string filterValue)
        {
            FilterDeviceData filterDeviceData = new FilterDeviceData();
            string filterNameValue = string.Empty;
            if (filterName == FilterNameEnum.IMEI)
            {
                filterNameValue = "IMEI";
            }
            else if (filterName == FilterNameEnum.ControllerName)
            {
                filterNameValue = "Controller Name";
            }
            else if (filterName == FilterNameEnum.HAUsername)
            {
                filterNameValue = "HAUserName";
            }
            else if (filterName == FilterNameEnum.SiteNo)
            {
                filterNameValue = "Site No";
            }
            else
            {
                filterNameValue = "Unknown";
            }

            // Defaults shared by every filter. The branches below set one or two of the
            // filter-type flags back to true.
            filterDeviceData.HALoginUser = true;
            filterDeviceData.HasToApplyFilter = true;
            filterDeviceData.IsDeviceCommonFilter = false;
            filterDeviceData.IsDeviceExternalFilter = false;
            filterDeviceData.IsHAExternalFilter = false;
            filterDeviceData.IsSOTExternalFilter = false;
            filterDeviceData.FilterValue = filterValue;
            filterDeviceData.ApplictionName = "All";
            filterDeviceData.ClientId = "All";
            filterDeviceData.LoadOnlineData = true;
            filterDeviceData.LoadCameraData = true;

            if (filterNameValue == "IMEI")
            {
                filterDeviceData.FilterName = "IMEI";
                filterDeviceData.IsDeviceCommonFilter = true;
                filterDeviceData.IsHAExternalFilter = true;
            }
            else if (filterNameValue == "Controller Name")
            {
                filterDeviceData.FilterName = "Name";
                filterDeviceData.IsHAExternalFilter = true;
            }
            else if (filterNameValue == "HAUserName")
            {
                filterDeviceData.FilterName = "UserName";
                filterDeviceData.IsHAExternalFilter = true;
            }
            else if (filterNameValue == "Site No")
            {
                filterDeviceData.FilterName = "SiteNo";
                filterDeviceData.IsSOTExternalFilter = true;
            }
            else
            {
                // Thrown to the caller of GetGeneralDevicesData before any request is sent.
                throw new Exception("Unknown filter name");
            }
            return filterDeviceData;
        }

        /// <summary>
        /// The filter is built synchronously, so an unknown filter name throws here. Device data
        /// comes back later through OnGeneralDevicesDataCompleted.
        /// </summary>
        public void GetGeneralDevicesData(string endpointUrl, FilterNameEnum filterName, string filterValue)
        {
            FilterDeviceData filterDeviceData = CreateFilterDeviceData(filterName, filterValue);
            CommonAdministrationClient.GetGeneralDevicesDataAsync(endpointUrl, LoginUserName, LoginPassword, EndpointClientName, filterDeviceData);
        }

        #endregion
    }
}
