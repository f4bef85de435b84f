/*
 * Shows the user's credit balance and a newest-first list of credit spends and purchases, each
 * with the balance after it. Each resume runs a chain of service calls through one
 * CreditsListener. The credits handler stores userBalance, resets transactionHistory and requests
 * spending history. That handler appends Spend rows and requests purchase history, whose handler
 * appends Buy rows, sorts them, derives per-row balances from userBalance and binds the list. The
 * callbacks share both fields, so the order matters: the list is reset and the balance known
 * before rows are added and summed.
 */
using System;

using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;

using Java.Lang;

using Android.Content.PM;
using System.ServiceModel;


using PELNOTOR.Mobile.Translations;

using HomeAutomation.Configuration;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Common.BLL;

using System.Collections.Generic;
using System.Linq;
using PurchaseHistory = HomeAutomation.DB.LINQ.PurchaseHistory;

using Debug = System.Diagnostics.Debug;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Transaction History", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TransactionHistoryActivity : Android.Support.V7.App.AppCompatActivity
    {
        /// <summary>
        /// One listener carries all three requests. Its handlers are attached once in OnCreate, and
        /// each OnResume starts a new chain.
        /// </summary>
        private CreditsListener listener;
        /// <summary>
        /// The credits handler replaces this with a new list, the two history handlers fill it, and
        /// it is then replaced by its sorted copy.
        /// </summary>
        private List<TransactionHistory> transactionHistory;

        private ListView listViewTransactions;        

        /// <summary>
        /// Keeps its last value, 0 before any successful reply, when the credits reply is not OK or
        /// has no credit record. Row balances are then derived from that value.
        /// </summary>
        private decimal userBalance = 0;

        private TextView txtAvailableCredits;
        private TextView textViewControllerName;
                

        /// <summary>
        /// Shown in OnResume and hidden once the purchase-history list is bound.
        /// </summary>
        CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// Raises when the activity is attatched to window.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.Title = Language.text_transaction_history;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            /* Enable top bar's back button / app icon */
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.TransactionHistory);


            listViewTransactions = FindViewById<ListView>(Resource.Id.ListViewTransactionHistory_Transactions);
            txtAvailableCredits = FindViewById<TextView>(Resource.Id.txtAvailableCredits);
            textViewControllerName = FindViewById<TextView>(Resource.Id.textViewItemHomeControllers_Name);

            // The header texts are set only when the layout has these views.
            if (textViewControllerName != null)
            {
                textViewControllerName.Text = PELNOTOR.Mobile.Translations.Language.text_transaction_history;
            }

            if (txtAvailableCredits != null)
            {
                txtAvailableCredits.Text = PELNOTOR.Mobile.Translations.Language.text_available_credits_label;
            }


            // Built with the administration service address from client preferences. OnCreate only
            // wires the handlers; the requests start in OnResume.
            listener = new CreditsListener(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
            listener.OnGetUserCredits += listener_OnGetUserCredits;
            listener.OnGetPurchaseHistory += listener_OnGetPurchaseHistory;
            listener.OnGetSpendingHistory += listener_OnGetSpendingHistory;
        }

        void listener_OnGetUserCredits(GetUserCreditAndSubscriptionsCompletedEventArgs e)
        {
            // Marshalled to the UI thread because it writes to the credit text view.
            this.RunOnUiThread(() =>
            {
                if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK
                    && e.Result.UserCreditAndSubscriptions.UserCredit != null)
                {
                    userBalance = e.Result.UserCreditAndSubscriptions.UserCredit.Credits;
                    // Formatted by decimal.ToString; for example, 50 credits shows "50".
                    txtAvailableCredits.Text = userBalance.ToString();
                }

                var username = ClientPreferences.GetUserName(this.ApplicationContext);
                var password = ClientPreferences.GetPassword(this.ApplicationContext);

                // The user id falls back to an empty Guid when settings are missing; both time
                // bounds are passed as DateTime.MinValue.
                var request = new SpendingHistoryRequest
                                {
                                    UserID = NordarexCache.UserSettings == null ? System.Guid.Empty : NordarexCache.UserSettings.ID,
                                    FromTime = DateTime.MinValue,
                                    ToTime = DateTime.MinValue
                                };

                // Reset before spending history is requested, so rows from an earlier resume are
                // not kept.
                transactionHistory = new List<TransactionHistory>();

                // Spending history is requested even when the credit reply was not OK.
                listener.GetSpendingHistory(username, password, request);
            });
        }

        /// <summary>
        /// Raises when user is returned back to this activity
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Without cached user settings, the user is sent to log in again and no request is
            // made.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "TransactionHistoryActivity -> OnResume: " + Translations.Language.error_getting_user_settings, "");                    
                return;
            }

            // Show progress dialog
            progressDialog.Show(Translations.Language.text_loading, Translations.Language.text_wait, this);

            var username = ClientPreferences.GetUserName(this.ApplicationContext);
            var password = ClientPreferences.GetPassword(this.ApplicationContext);

            var request = new UserCreditAndSubscriptionRequest()
                                {
                                    UserID = NordarexCache.UserSettings == null ? System.Guid.Empty : NordarexCache.UserSettings.ID
                                };

            // Starts the chain; each later request is sent from the previous handler.
            listener.GetUserCredits(username, password, request);
        }

        void listener_OnGetSpendingHistory(GetSpendingHistoriesCompletedEventArgs e)
        {
            // When the reply is not OK the chain ends here, and no purchase history is requested.
            if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
            {
                var username = ClientPreferences.GetUserName(this.ApplicationContext);
                var password = ClientPreferences.GetPassword(this.ApplicationContext);
                var request = new PurchaseHistoryRequest()
                              {
                                  UserID = NordarexCache.UserSettings == null ? System.Guid.Empty : NordarexCache.UserSettings.ID,
                                  FromTime = DateTime.MinValue,
                                  ToTime = DateTime.MinValue
                              };

                // This handler appends without RunOnUiThread; it touches no views.
                foreach (var history in e.Result.SpendingHistories)
                {
                    // Spend rows carry the payment service code as the item; purchase rows leave
                    // it unset.
                    transactionHistory.Add(new TransactionHistory
                                           {
                                               PurchaseDate = history.SetTime,
                                               Credits = history.Credits,
                                               PurchaseAction = PurchaseActions.Spend,
                                               PurchasedItem = history.PaymentServiceCode,
                                           });
                }

                // Requested only after the spend rows are added, so the purchase handler works on
                // both kinds together.
                listener.GetPurchaseHistory(username, password, request);
            }
        }

        void listener_OnGetPurchaseHistory(GetPurchaseHistoriesCompletedEventArgs e)
        {
            if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
            {
                this.RunOnUiThread(() =>
                                   {
                                       foreach (var history in e.Result.PurchaseHistories)
                                       {
                                           transactionHistory.Add(new TransactionHistory
                                                                  {
                                                                      PurchaseDate = history.SetTime,
                                                                      Credits = history.Credits,
                                                                      PurchaseAction = PurchaseActions.Buy
                                                                  });
                                       }

                                       // The balance walk below needs newest first.
                                       // OrderByDescending keeps rows with equal dates in their
                                       // current order, so spends stay ahead of buys.
                                       transactionHistory =
                                           transactionHistory.OrderByDescending(c => c.PurchaseDate).ToList();

                                       // Starts from the balance the service reported, which
                                       // belongs to the newest row.
                                       var balance = userBalance;

                                       // Each row gets the balance after its transaction, found by
                                       // undoing the newer row above it. Example: balance 50,
                                       // newest row spend 10, next row buy 30: rows get 50, then
                                       // 50 + 10 = 60, then 60 - 30 = 30 for the row after.
                                       for (int idx = 0; idx < transactionHistory.Count; idx++)
                                       {
                                           if (idx == 0)
                                           {
                                               transactionHistory[idx].Balance = balance;
                                           }
                                           else
                                           {
                                               if (transactionHistory[idx - 1].PurchaseAction == PurchaseActions.Spend)
                                               {
                                                   // A spend is added back when stepping to the older row.
                                                   balance = balance + transactionHistory[idx - 1].Credits;
                                               }
                                               else
                                               {
                                                   // A purchase added credits, so stepping to the older
                                                   // row takes them away.
                                                   balance = balance - transactionHistory[idx - 1].Credits;
                                               }
                                               
                                               transactionHistory[idx].Balance = balance;
                                           }
                                       }
                                       // A new adapter is bound each time the chain completes.
                                       listViewTransactions.Adapter = new TransactionHistoryAdapter(this, transactionHistory);

                                       // Hide progress dialog 
                                       HideProgressDialog();                                       
                                   });
            }
        }

        /// <summary>
        /// Hidees the progress dialog.
        /// </summary>
        private void HideProgressDialog()
        {
            progressDialog.Hide(); // hide progress dialog
        }

        /// <summary>
        /// Raises when an item in top bar is clicked
        /// </summary>
        /// <param name="item"></param>
        /// <returns>a value indicating whether an item in top bar is clicked</returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every item returns true, so the base handler never runs for this screen's menu.
            switch (item.ItemId)
            {
                case Resource.Id.menu_edit:
                    // edit
                    Toast.MakeText(ApplicationContext, "Edit clicked", ToastLength.Short).Show();
                    return true;
                default:
                    // if user clicked top bar's back button /    app icon  
                    // finish this activity
                    Finish();
                    return true;
            }
        }

    }
}
