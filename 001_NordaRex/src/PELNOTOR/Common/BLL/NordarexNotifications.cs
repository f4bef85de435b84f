/*
 * Sends alarm-level lookups and notification-channel additions and removals to the administration
 * service, and passes each reply back to callers through an event. The constructor builds the
 * service client for the given endpoint and links the client's three completed events to private
 * handlers. Each public method starts one call with the caller's credentials and returns at once.
 * Each handler passes the completed event arguments on to the matching public event, but only when
 * something has subscribed.
 */
using System.ServiceModel;
using HomeAutomation.Configuration;
using NordaRex.Infrastructure.NotificationMessages.DAL;

namespace PELNOTOR.Common.BLL
{
    public class NordarexNotifications
    {
        CommonAdministrationServiceClient client;
        public event GetAlarmLevelTypesHandler OnGetAlarmLevelTypes;
        public event AddNotificationChannelHandler OnAddNotificationChannel;
        public event RemoveNotificationChannelHandler OnRemoveNotificationChannel;

        public NordarexNotifications(string endpointUrl)
        {
            var binding = CommonAdministrationClient.CreateBasicHttpBinding();
            this.client = new CommonAdministrationServiceClient(binding, new EndpointAddress(endpointUrl));

            this.client.GetAlarmLevelTypesCompleted += client_GetAlarmLevelTypesCompleted;
            this.client.AddNotificationChannelCompleted += client_AddNotificationChannelCompleted;
            this.client.RemoveNotificationChannelCompleted += client_RemoveNotificationChannelCompleted;
        }

        private void client_AddNotificationChannelCompleted(object sender, AddNotificationChannelCompletedEventArgs e)
        {
            if (this.OnAddNotificationChannel != null)
            {
                this.OnAddNotificationChannel(e);
            }
        }

        /// <summary>
        /// The client id goes to the service unchanged, and the level types arrive later through
        /// OnGetAlarmLevelTypes.
        /// </summary>
        public void GetAlarmLevelTypes(string username, string password, int clientId)
        {
            this.client.GetAlarmLevelTypesAsync(username, password, clientId);
        }

        private void client_GetAlarmLevelTypesCompleted(object sender, GetAlarmLevelTypesCompletedEventArgs e)
        {
            if (this.OnGetAlarmLevelTypes != null)
            {
                this.OnGetAlarmLevelTypes(e);
            }
        }

        public void AddNotificationChannel(string username, string password, NotificationChannel channel)
        {
            this.client.AddNotificationChannelAsync(username, password, channel);
        }

        /// <summary>
        /// Adding and removing both send the whole channel object, and no per-call state is
        /// attached, so subscribers can't match a reply to a request.
        /// </summary>
        public void RemoveNotificationChannel(string username, string password, NotificationChannel channel)
        {
            this.client.RemoveNotificationChannelAsync(username, password, channel);
        }

        private void client_RemoveNotificationChannelCompleted(object sender, RemoveNotificationChannelCompletedEventArgs e)
        {
            if (this.OnRemoveNotificationChannel != null)
            {
                this.OnRemoveNotificationChannel(e);
            }
        }
    }
}
