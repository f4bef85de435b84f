/*
 * Keeps one shared in-memory cache of alarm user/zone/partition entries and notification channels,
 * with their countries and GSM operators, filled by asynchronous callbacks from
 * CommonAdministrationClient. Get, Add and Remove methods send requests with the stored login
 * credentials. With this object registered as listener, the client calls the On... methods, which
 * update the lists under AlarmSettingsItemLock and then raise the matching event for subscribers.
 * Add and Remove also record the item being edited, so the edit callback can find the cached entry
 * by its ID.
 */
using System.Collections.Generic;
using System.Linq;
using NordaRex.Common.Administration.BLL;
using HomeAutomation.DB.LINQ;
using NordaRex.Infrastructure.NotificationMessages.DAL;
using Android.Util;
using NordaRex.Communication.Metadata;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Implements all four callback interfaces so that list results and edit results for both data
    /// sets arrive at the same object and the same lists.
    /// </summary>
    public class AlarmSettingsListeners : IUsersZonesPartitions, IEditUsersZonesPartitions, INotificationChannels,
                                          IEditNotificationChannels
    {
        public event UsersZonesPartitionsHandler UsersZonesPartitionsHandlerEvent;

        public event EditUsersZonesPartitionsHandler EditUsersZonesPartitionsHandlerEvent;

        public event NotificationChannelsHandler NotificationChannelsHandlerEvent;

        public event EditNotificationChannelsHandler EditNotificationChannelsHandlerEvent;

        public readonly string NoAlarmMessagesDataMessage = "";

        /// <summary>
        /// Guards every list below. It is public, so outside code can also lock it while it reads
        /// the lists.
        /// </summary>
        public object AlarmSettingsItemLock = new object();

        public ResponseStateEnum LastNotificationLevelTypesResponseState;

        /// <summary>
        /// Holds the item from the most recent AddUserZonePartition or RemoveUserZonePartition
        /// call. The edit callback matches cached entries by this item's ID, not by its own
        /// argument. A second edit sent before the first result arrives replaces it.
        /// </summary>
        private AlarmZoneUserGroupPartition EditAlarmZoneUserGroupPartition;

        /// <summary>
        /// Set to CommunicationError at the start of each list callback and replaced by the
        /// response's own state only when a response object arrives.
        /// </summary>
        public ResponseStateEnum LastUsersZonesPartitionsResponseState;

        /// <summary>
        /// Null until the first list or edit callback, and null again after
        /// ClearUsersZonesPartitionsData.
        /// </summary>
        public List<AlarmZoneUserGroupPartition> UsersZonesPartitionsList;

        /// <summary>
        /// No method here assigns it, yet OnEditNotificationChannels reads its Id to match entries.
        /// It has to be set before an edit result arrives for a non-empty list.
        /// </summary>
        public NotificationChannel EditNotificationChannel;

        public ResponseStateEnum LastNotificationChannelsResponseState;

        public List<NotificationChannel> NotificationChannelsList;

        public List<Country> CountriesList;

        public List<GSMOperator> GSMOperatorsList; 

        /// <summary>
        /// Sent with every request from this class. They stay empty until a caller assigns them.
        /// </summary>
        public string LoginUserName = string.Empty;

        public string LoginPassword = string.Empty;

        public string EndpointClientName = string.Empty;

        #region Constructors

        /// <summary>
        /// Reachable only through Instance. It registers this object as the client's listener for
        /// user/zone/partition lists, their edits, notification channel lists and their edits.
        /// </summary>
        private AlarmSettingsListeners()
        {
            CommonAdministrationClient.SetUsersZonesPartitionsLestener(this);
            CommonAdministrationClient.SetEditUsersZonesPartitionsLestener(this);
            CommonAdministrationClient.SetNotificationChannelsLestener(this);
            CommonAdministrationClient.SetEditNotificationChannelsLestener(this);
        }

        #endregion

        #region Destructors

        /// <summary>
        /// The static instance field keeps the object reachable, so this unregistering runs only
        /// after that reference is gone and the object is collected.
        /// </summary>
        ~AlarmSettingsListeners()
        {
            CommonAdministrationClient.RemoveUsersZonesPartitionsLestener();
            CommonAdministrationClient.RemoveEditUsersZonesPartitionsLestener();
            CommonAdministrationClient.RemoveNotificationChannelsLestener();
            CommonAdministrationClient.RemoveEditNotificationChannelsLestener();
        }

        #endregion

        #region Properties

        private static AlarmSettingsListeners instance;

        /// <summary>
        /// Created on first access. Every later access returns the same object and its cached
        /// lists.
        /// </summary>
        public static AlarmSettingsListeners Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AlarmSettingsListeners();
                }
                return instance;
            }
        }

        #endregion

        #region ClearEventSettingsData

        /// <summary>
        /// Takes the lock, then calls two methods that lock it again. C# lock is re-entrant on the
        /// same thread, so the nested calls do not block.
        /// </summary>
        public void ClearEventSettingsData()
        {
            lock (AlarmSettingsItemLock)
            {
                ClearUsersZonesPartitionsData();
                ClearNotificationChannelsData();
            }
        }

        #endregion

        #region UsersZonesPartitions

        /// <summary>
        /// Drops every subscriber to both events, for example when a screen stops listening. The
        /// cached list is kept.
        /// </summary>
        public void ClearUsersZonesPartitionsListeners()
        {
            UsersZonesPartitionsHandlerEvent = null;
            EditUsersZonesPartitionsHandlerEvent = null;
        }

        /// <summary>
        /// Setting the list to null, not just emptying it, makes the next callback create a fresh
        /// list through OnInitUsersZonesPartitions.
        /// </summary>
        public void ClearUsersZonesPartitionsData()
        {
            lock (AlarmSettingsItemLock)
            {
                if (UsersZonesPartitionsList != null)
                {
                    UsersZonesPartitionsList.Clear();
                    UsersZonesPartitionsList = null;
                }
            }
        }

        /// <summary>
        /// Returns at once. The result comes back later through OnUsersZonesPartitions.
        /// </summary>
        public void GetUsersZonesPartitions(string endpointUrl)
        {
            CommonAdministrationClient.GetUsersZonesPartitionsAsync(endpointUrl, LoginUserName, LoginPassword);
        }

        /// <summary>
        /// The item is stored before the request goes out, so it is already in place when
        /// OnEditUsersZonesPartitions looks up its ID.
        /// </summary>
        public void AddUserZonePartition(AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, string endpointUrl)
        {
            this.EditAlarmZoneUserGroupPartition = alarmZoneUserGroupPartition;
            CommonAdministrationClient.AddUserZonePartitionAsync(endpointUrl, LoginUserName, LoginPassword, alarmZoneUserGroupPartition);
        }

        public void RemoveUserZonePartition(AlarmZoneUserGroupPartition alarmZoneUserGroupPartition, string endpointUrl)
        {
            this.EditAlarmZoneUserGroupPartition = alarmZoneUserGroupPartition;
            CommonAdministrationClient.RemoveUserZonePartitionAsync(endpointUrl, LoginUserName, LoginPassword, alarmZoneUserGroupPartition);
        }

        /*****************************IUsersZonesPartitions************************************/

        public void OnInitUsersZonesPartitions()
        {
            if (UsersZonesPartitionsList == null)
            {
                UsersZonesPartitionsList = new List<AlarmZoneUserGroupPartition>();
            }
        }

        /// <summary>
        /// Traced cases: a null response leaves the list as it was, with state CommunicationError
        /// and changed false. A response with an empty or null array keeps the old list and reports
        /// the server's state with changed false. Three entries replace the list and report changed
        /// true.
        /// </summary>
        public void OnUsersZonesPartitions(AlarmZoneUserGroupPartitionResponse alarmZoneUserGroupPartitionResponse)
        {
            bool usersZonesPartitionsDataChanged = false;
            LastUsersZonesPartitionsResponseState = ResponseStateEnum.CommunicationError;
            lock (AlarmSettingsItemLock)
            {
                OnInitUsersZonesPartitions();
                if (alarmZoneUserGroupPartitionResponse != null)
                {
                    // A reply with no entries does not clear the cache, so earlier data stays on
                    // screen.
                    if (alarmZoneUserGroupPartitionResponse.AlarmZoneUserGroupPartitions != null &&
                        alarmZoneUserGroupPartitionResponse.AlarmZoneUserGroupPartitions.Length > 0)
                    {
                        UsersZonesPartitionsList.Clear();
                        UsersZonesPartitionsList.AddRange(
                            alarmZoneUserGroupPartitionResponse.AlarmZoneUserGroupPartitions.ToList());
                        usersZonesPartitionsDataChanged = true;
                    }
                    LastUsersZonesPartitionsResponseState = alarmZoneUserGroupPartitionResponse.ResponseState;
                }
            }

            // Raised after the lock is released, so a handler can take AlarmSettingsItemLock
            // itself to read the list.
            if (UsersZonesPartitionsHandlerEvent != null)
            {
                UsersZonesPartitionsHandlerEvent(usersZonesPartitionsDataChanged, LastUsersZonesPartitionsResponseState);
            }
        }

        /// <summary>
        /// insert true means add or update, false means removal. The cache changes only when
        /// success is true, but subscribers are told in both cases.
        /// </summary>
        public void OnEditUsersZonesPartitions(bool insert, bool success, AlarmZoneUserGroupPartition alarmZoneUserGroupPartition)
        {
            lock (AlarmSettingsItemLock)
            {
                OnInitUsersZonesPartitions();
                if (success)
                {
                    if (insert)
                    {
                        // Example: if the cache holds ID 5 and the edited item has ID 5, only Code
                        // and Name are copied from the result and the other fields stay. Otherwise
                        // the result object is appended.
                        AlarmZoneUserGroupPartition uzpStored =
                            UsersZonesPartitionsList.FirstOrDefault(
                                uzp => uzp.ID == EditAlarmZoneUserGroupPartition.ID);
                        if (uzpStored == null)
                        {
                            UsersZonesPartitionsList.Add(alarmZoneUserGroupPartition);
                        }
                        else
                        {
                            uzpStored.Code = alarmZoneUserGroupPartition.Code;
                            uzpStored.Name = alarmZoneUserGroupPartition.Name;
                        }
                    }
                    else
                    {
                        // Removes every cached entry with that ID, duplicates included.
                        UsersZonesPartitionsList.RemoveAll(uzp => uzp.ID == EditAlarmZoneUserGroupPartition.ID);
                    }
                }
            }
            if (EditUsersZonesPartitionsHandlerEvent != null)
            {
                EditUsersZonesPartitionsHandlerEvent(insert, success);
            }
        }

        #endregion

        #region NotificationChannels

        public void ClearNotificationChannelsListeners()
        {
            NotificationChannelsHandlerEvent = null;
            EditNotificationChannelsHandlerEvent = null;
        }

        /// <summary>
        /// Empties and nulls all three lists together, because they are filled by the same
        /// callback.
        /// </summary>
        public void ClearNotificationChannelsData()
        {
            lock (AlarmSettingsItemLock)
            {
                if (NotificationChannelsList != null)
                {
                    NotificationChannelsList.Clear();
                    NotificationChannelsList = null;
                }
                if (CountriesList != null)
                {
                    CountriesList.Clear();
                    CountriesList = null;
                }

                if (GSMOperatorsList != null)
                {
                    GSMOperatorsList.Clear();
                    GSMOperatorsList = null;
                }
            }
        }

        /// <summary>
        /// The result arrives later through OnNotificationChannels.
        /// </summary>
        public void GetNotificationChannels(string phoneIMEI, string endpointUrl)
        {
            CommonAdministrationClient.GetNotificationChannelsAsync(endpointUrl, LoginUserName, LoginPassword,
                                                                    phoneIMEI);
        }

        /*****************************INotificationChannels************************************/

        public void OnInitNotificationChannels()
        {
            if (NotificationChannelsList == null)
            {
                NotificationChannelsList = new List<NotificationChannel>();
            }

            if (CountriesList == null)
            {
                CountriesList = new List<Country>();
            }

            if (GSMOperatorsList == null)
            {
                GSMOperatorsList = new List<GSMOperator>();
            }
        }

        /// <summary>
        /// Channels are replaced only when the array is non-empty. Countries and GSM operators are
        /// replaced whenever the array is non-null, even if it is empty, and that also counts as a
        /// change.
        /// </summary>
        public void OnNotificationChannels(NotificationChannelResponse notificationChannelResponse)
        {
            bool notificationChannelsScreenDataChanged = false;
            // Kept only when the response is null.
            LastNotificationChannelsResponseState = ResponseStateEnum.CommunicationError;
            lock (AlarmSettingsItemLock)
            {
                OnInitNotificationChannels();

                if (notificationChannelResponse != null)
                {
                    if (notificationChannelResponse.NotificationChannels != null &&
                        notificationChannelResponse.NotificationChannels.Length > 0)
                    {
                        NotificationChannelsList.Clear();
                        NotificationChannelsList.AddRange(notificationChannelResponse.NotificationChannels.ToList());
                        notificationChannelsScreenDataChanged = true;
                    }

                    if (notificationChannelResponse.Countries != null)
                    {
                        CountriesList.Clear();
                        CountriesList.AddRange(notificationChannelResponse.Countries.ToList());
                        notificationChannelsScreenDataChanged = true;
                    }

                    if (notificationChannelResponse.GSMOperators != null)
                    {
                        GSMOperatorsList.Clear();
                        GSMOperatorsList.AddRange(notificationChannelResponse.GSMOperators.ToList());
                        notificationChannelsScreenDataChanged = true;
                    }

                    LastNotificationChannelsResponseState = notificationChannelResponse.ResponseState;
                }
            }

            if (NotificationChannelsHandlerEvent != null)
            {
                NotificationChannelsHandlerEvent(notificationChannelsScreenDataChanged,
                                                 LastNotificationChannelsResponseState);
            }
        }

        /// <summary>
        /// Same flow as OnEditUsersZonesPartitions, but the match uses EditNotificationChannel.Id.
        /// </summary>
        public void OnEditNotificationChannels(bool insert, bool success, NotificationChannel notificationChannel)
        {
            lock (AlarmSettingsItemLock)
            {
                OnInitNotificationChannels();
                if (success)
                {
                    if (insert)
                    {
                        NotificationChannel ncStored =
                            NotificationChannelsList.FirstOrDefault(nc => nc.Id == EditNotificationChannel.Id);
                        if (ncStored == null)
                        {
                            NotificationChannelsList.Add(notificationChannel);
                        }
                        else
                        {
                            // Only these four fields are taken from the result. Every other field
                            // of the cached channel keeps its old value.
                            ncStored.Description = notificationChannel.Description;
                            ncStored.GSMOperatorName = notificationChannel.GSMOperatorName;
                            ncStored.PhoneNo = notificationChannel.PhoneNo;
                            ncStored.Address = notificationChannel.Address;
                        }
                    }
                    else
                    {
                        NotificationChannelsList.RemoveAll(nc => nc.Id == EditNotificationChannel.Id);
                    }
                }
            }
            if (EditNotificationChannelsHandlerEvent != null)
            {
                EditNotificationChannelsHandlerEvent(insert, success);
            }
        }
        #endregion
    }
}
