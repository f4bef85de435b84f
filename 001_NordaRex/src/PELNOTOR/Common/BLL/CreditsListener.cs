/*
 * Wraps one administration service client so callers can ask for credit and subscription data,
 * purchase and spending histories, price lists and payment packets without blocking, and get each
 * reply through a matching event. Each public Get method starts the service's asynchronous call
 * with the caller's username, password and request object, then returns at once. When that call
 * finishes, the client raises its completed event. The constructor routed that event to a private
 * handler, which passes the event arguments on to this class's own event. Subscribe to an event
 * before making its request, or the reply is dropped unseen.
 */
using System.ServiceModel;
using HomeAutomation.Configuration;

namespace PELNOTOR.Common.BLL
{
    public class CreditsListener
    {
        /// <summary>
        /// Created once in the constructor and shared by all five request methods, so every request
        /// goes to the same endpoint.
        /// </summary>
        CommonAdministrationServiceClient client;
        public event GetUserCreditsHandler OnGetUserCredits;
        public event GetPurchaseHistoryHandler OnGetPurchaseHistory;
        public event GetSpendingHistoryHandler OnGetSpendingHistory;
        public event GetPriceListHandler OnGetPriceList;
        public event GetPacketsHandler OnGetPackets;

        public CreditsListener(string endpointUrl)
        {
            var binding = CommonAdministrationClient.CreateBasicHttpBinding();
            this.client = new CommonAdministrationServiceClient(binding, new EndpointAddress(endpointUrl));

            // The completed events are wired here, before any request method can run, so no reply
            // can finish without reaching a handler.
            this.client.GetUserCreditAndSubscriptionsCompleted += client_GetUserCreditAndSubscriptionsCompleted;
            this.client.GetPurchaseHistoriesCompleted += client_GetPurchaseHistoriesCompleted;
            this.client.GetSpendingHistoriesCompleted += client_GetSpendingHistoriesCompleted;
            this.client.GetPaymentPacketsCompleted += client_GetPaymentPacketsCompleted;
            this.client.GetPaymentPriceListsCompleted += client_GetPaymentPriceListsCompleted;
        }

        /// <summary>
        /// The sender is discarded, so subscribers get only the event arguments, which carry the
        /// service result or the error from the call.
        /// </summary>
        private void client_GetUserCreditAndSubscriptionsCompleted(object sender, GetUserCreditAndSubscriptionsCompletedEventArgs e)
        {
            if (this.OnGetUserCredits != null)
            {
                this.OnGetUserCredits(e);
            }
        }

        private void client_GetPaymentPriceListsCompleted(object sender, GetPaymentPriceListsCompletedEventArgs e)
        {
            if (this.OnGetPriceList != null)
            {
                this.OnGetPriceList(e);
            }
        }

        /// <summary>
        /// No per-call state is passed, so overlapping price-list requests can be told apart only
        /// by the contents of the replies.
        /// </summary>
        public void GetPriceList(string username, string password, PaymentPriceListRequest request)
        {
            this.client.GetPaymentPriceListsAsync(username, password, request);
        }

        public void GetPackets(string username, string password, PaymentPacketRequest request)
        {
            this.client.GetPaymentPacketsAsync(username, password, request);
        }

        private void client_GetPaymentPacketsCompleted(object sender, GetPaymentPacketsCompletedEventArgs e)
        {
            if (this.OnGetPackets != null)
            {
                this.OnGetPackets(e);
            }
        }

        public void GetUserCredits(string username, string password, UserCreditAndSubscriptionRequest request)
        {
            this.client.GetUserCreditAndSubscriptionsAsync(username, password, request);
        }

        public void GetPurchaseHistory(string username, string password, PurchaseHistoryRequest request)
        {
            this.client.GetPurchaseHistoriesAsync(username, password, request);
        }

        public void GetSpendingHistory(string username, string password, SpendingHistoryRequest request)
        {
            this.client.GetSpendingHistoriesAsync(username, password, request);
        }

        private void client_GetSpendingHistoriesCompleted(object sender, GetSpendingHistoriesCompletedEventArgs e)
        {
            if (this.OnGetSpendingHistory != null)
            {
                this.OnGetSpendingHistory(e);
            }
        }

        private void client_GetPurchaseHistoriesCompleted(object sender, GetPurchaseHistoriesCompletedEventArgs e)
        {
            if (this.OnGetPurchaseHistory != null)
            {
                this.OnGetPurchaseHistory(e);
            }
        }


    }
}
