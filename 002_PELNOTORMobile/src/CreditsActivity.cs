/*
 * Shows the signed-in user's credit balance and subscription due date, together with a single list
 * of price-list entries and purchasable credit packets for the selected controller. The requests
 * run as a chain on one CreditsListener. OnCreate asks for the price list, its handler asks for
 * packets, and the packet handler fills the list, hides the loading dialog and binds the adapter.
 * OnResume separately asks for the user's credits, so the balance is fetched again each time the
 * screen comes back to the foreground. Tapping a row starts PurchaseCredits with that row's price,
 * title, credits and currency.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Content.PM;
using HomeAutomation.Configuration;
using PELNOTOR.Common.BLL;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{
    [Activity (Label = "Credits", ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { "android.intent.action.MAIN" } )]
    public class CreditsActivity : AppCompatActivity
    {
        ListView listViewOffers = null;
        ListView listViewPrices = null;

        TextView txtAvailableCredits = null;
        CreditsListener creditsListener = null;
        // Holds both kinds of row in one list. Price-list rows set only PriceListItem and packet
        // rows set only creditOfferItems. Price rows are added first, so they appear above the
        // packets.
        List<CreditsItems> creditsItems = new List<CreditsItems>();
        UserCreditAndSubscriptions userCreditsAndSubscription = null;
        TextView subscriptionDue = null;
        TextView TextViewAvailableCreditsLabel = null;

        // Shown at the end of OnCreate and hidden only from the packet handler, once the combined
        // list has been bound.
        CustomProgressDialog progressDialog = new CustomProgressDialog();

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Sets the translated title once the window is attached.
            Title = Mobile.Translations.Language.text_credits;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Enables the up arrow; selecting it falls into the default branch of
            // OnOptionsItemSelected, which finishes the activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.CreditsLayout);

            listViewPrices = FindViewById<ListView>(Resource.Id.listViewPrices);
            listViewPrices.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listViewPrices_ItemClick);

            listViewOffers = FindViewById<ListView>(Resource.Id.listViewOffers);
            listViewOffers.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listViewOffers_ItemClick);

            txtAvailableCredits = FindViewById<TextView>(Resource.Id.TextViewAvailableCredits);

            // The listener is created here and reused by OnResume. Android calls OnCreate before
            // OnResume, so the listener exists by the time the credits request is made.
            creditsListener = new CreditsListener(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
            creditsListener.OnGetUserCredits += new PELNOTOR.Common.BLL.GetUserCreditsHandler(creditsListener_OnGetUserCredits);
            creditsListener.OnGetPackets += new PELNOTOR.Common.BLL.GetPacketsHandler(creditsListener_OnGetPackets);
            creditsListener.OnGetPriceList += new PELNOTOR.Common.BLL.GetPriceListHandler(creditsListener_OnGetPriceList);

            // Starts the request chain: price list first, then packets from its handler. The IMEI
            // comes from the controller chosen on the tabs screen.
            PaymentPriceListRequest test = new PaymentPriceListRequest();
            test.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            creditsListener.GetPriceList(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), test);

            subscriptionDue = FindViewById<TextView>(Resource.Id.textViewSubscriptionDue);
            TextViewAvailableCreditsLabel = FindViewById<TextView>(Resource.Id.TextViewAvailableCreditsLabel);
            if (TextViewAvailableCreditsLabel != null)
            {
                TextViewAvailableCreditsLabel.Text = PELNOTOR.Mobile.Translations.Language.text_available_credits_label;
            }

            progressDialog.OnCancel += new OnCancelHandler(() =>
                 {
                 });

            progressDialog.Show(PELNOTOR.Mobile.Translations.Language.text_loading, PELNOTOR.Mobile.Translations.Language.text_wait, this);
        }

        private void listViewPrices_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Reads four elements from the tapped row in a fixed order: price, title, credits,
            // currency. The casts throw if the row item is not laid out that way.
            Java.Lang.Object[] objects = (Java.Lang.Object[])((AdapterView)sender).GetItemAtPosition(e.Position);

            if (objects != null)
            {
                Intent intent = new Intent(this, typeof(PurchaseCredits));
                intent.PutExtra("price", (double)objects[0]);
                intent.PutExtra("title", (string)objects[1]);
                intent.PutExtra("credits", (int)objects[2]);
                intent.PutExtra("currency", (string)objects[3]);
                StartActivity(intent);
            }
        }

        // Turns each price-list entry into a translated line chosen by its service code. It then
        // requests packets whatever the response state, so the packet handler still runs after a
        // failed price-list call.
        void creditsListener_OnGetPriceList(GetPaymentPriceListsCompletedEventArgs e)
        {
            if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
            {
                List<string> prices = new List<string>();
                if (e.Result.PaymentPriceLists != null)
                {
                    foreach (HomeAutomation.DB.LINQ.PaymentPriceList paymentPriceList in e.Result.PaymentPriceLists)
                    {
                        string paymentPrice = "";

                        // Picture codes fill two placeholders (credits and the credits condition),
                        // SMS and subscription codes fill only credits, and any other code uses
                        // the generic text.
                        switch (paymentPriceList.PaymentServiceCode){
                            case "DemandPicture":
                            case "AutoPicture":
                                paymentPrice = string.Format(PELNOTOR.Mobile.Translations.Language.text_credits_for_one_image, paymentPriceList.Credits, paymentPriceList.CreditsCondition);
                                break;
                            case "NotifySMS":
                            case "BackupSMS":
                                paymentPrice = string.Format(PELNOTOR.Mobile.Translations.Language.text_credits_for_one_sms, paymentPriceList.Credits);
                                break;
                            case "Subscription":
                                paymentPrice = string.Format(PELNOTOR.Mobile.Translations.Language.text_credits_for_one_month_subscription, paymentPriceList.Credits);
                                break;
                            default:
                                paymentPrice = string.Format(PELNOTOR.Mobile.Translations.Language.text_credits_for, paymentPriceList.Credits);
                                break;                            
                        }

                        prices.Add(paymentPrice);

                        // A null offer is what marks this row as a price-list row rather than a
                        // packet row.
                        creditsItems.Add(new CreditsItems() { creditOfferItems = null, PriceListItem = paymentPrice });
                    }
                }
            }

            string userName = ClientPreferences.GetUserName(this.ApplicationContext);
            string password = ClientPreferences.GetPassword(this.ApplicationContext);

            PaymentPacketRequest paymentPacketReq = new PaymentPacketRequest();
            paymentPacketReq.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            creditsListener.GetPackets(userName, password, paymentPacketReq);
        }

        void creditsListener_OnGetPackets(GetPaymentPacketsCompletedEventArgs e)
        {
            // Only an OK response adds packet rows and binds the adapter; that work runs on the UI
            // thread.
            if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
            {
                this.RunOnUiThread(() =>
                {
                    List<CreditOfferItems> creditOffers = new List<CreditOfferItems>();
                    if (e.Result.PaymentPackets != null)
                    {
                        foreach (HomeAutomation.DB.LINQ.PaymentPacket paymentPacket in e.Result.PaymentPackets)
                        {
                            // The title is the whole credit count followed by the translated word,
                            // so a 100-credit packet reads "100 " plus text_credits.
                            creditOffers.Add(new CreditOfferItems() { Price = (double)paymentPacket.Price, Title = ((int)paymentPacket.Credits).ToString() + " " + PELNOTOR.Mobile.Translations.Language.text_credits, Credits = (int)paymentPacket.Credits, Currency = paymentPacket.Currency});

                            creditsItems.Add(new CreditsItems() {  creditOfferItems = new CreditOfferItems() { Price = (double)paymentPacket.Price, Title = ((int)paymentPacket.Credits).ToString() + " " + PELNOTOR.Mobile.Translations.Language.text_credits, Credits = (int)paymentPacket.Credits, Currency = paymentPacket.Currency}, PriceListItem = null});
                        }
                    }

                    HideProgressDialog();

                    // A new adapter is created on each call and given the whole accumulated list,
                    // price rows included.
                    listViewPrices.Adapter = new CreditsAdapter(this, creditsItems);
                    listViewPrices.Invalidate();
                });
                
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Without cached user settings there is no user ID for the request, so the app goes
            // back through login with a message naming this screen.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "CreditsActivity -> " + "OnResume" + ": " + Mobile.Translations.Language.error_getting_user_settings, "");
            }
            else
            { 
                UserCreditAndSubscriptionRequest req = new UserCreditAndSubscriptionRequest();
                req.UserID = NordarexCache.UserSettings.ID;
                
                string userName = ClientPreferences.GetUserName(this.ApplicationContext);
                string password = ClientPreferences.GetPassword(this.ApplicationContext);
                creditsListener.GetUserCredits(userName, password, req);
            }
        }

        private void HideProgressDialog()
        {
            progressDialog.Hide();
        }

        private void listViewOffers_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Java.Lang.Object[] objects = (Java.Lang.Object[])((AdapterView)sender).GetItemAtPosition(e.Position);

            Intent intent = new Intent(this, typeof(PurchaseCredits));
            intent.PutExtra("price", (double)objects[0]);
            intent.PutExtra("title", (string)objects[1]);
            intent.PutExtra("credits", (int)objects[2]);
            intent.PutExtra("currency", (string)objects[3]);
            StartActivity(intent);
            
        }

        // Updates the balance and the subscription line on the UI thread when the response is OK;
        // any other state leaves both views unchanged.
        void creditsListener_OnGetUserCredits(GetUserCreditAndSubscriptionsCompletedEventArgs e)
        {
            if (e.Result.ResponseState == NordaRex.Common.Administration.BLL.ResponseStateEnum.OK)
            {
                this.RunOnUiThread(() =>
                    {
                        userCreditsAndSubscription = e.Result.UserCreditAndSubscriptions;
                        
                        // When the response has no credit record, the balance keeps whatever text
                        // it already shows.
                        if (userCreditsAndSubscription.UserCredit != null)
                        {
                            txtAvailableCredits.Text = userCreditsAndSubscription.UserCredit.Credits.ToString();
                        }

                        // Each subscription overwrites the same text view, so the due date of the
                        // last subscription in the array is the one left on screen.
                        if (userCreditsAndSubscription.ControllerSubscriptions.Length != 0)
                        {
                            foreach (HomeAutomation.DB.LINQ.ControllerSubscription cs in userCreditsAndSubscription.ControllerSubscriptions)
                            {
                                // The due date is the last subscription date plus one period.
                                // AddMonths and AddYears clamp to the month's last day, so a
                                // monthly subscription last paid on the 31st, followed by a 30-day
                                // month, falls due on the 30th. Any other type shows the last
                                // subscription date unchanged.
                                DateTime dueDateTime = cs.LastSubscription;
                                switch(cs.SubscriptionTypeEnum)
                                {
                                    case HomeAutomation.DB.LINQ.SubscriptionTypeEnum.Weekly:
                                        dueDateTime = dueDateTime.AddDays(7);
                                        break;
                                    case HomeAutomation.DB.LINQ.SubscriptionTypeEnum.Monthly:
                                        dueDateTime = dueDateTime.AddMonths(1);
                                        break;
                                    case HomeAutomation.DB.LINQ.SubscriptionTypeEnum.Yearly:
                                        dueDateTime = dueDateTime.AddYears(1);
                                        break;
                                }

                                subscriptionDue.Text = string.Format(Mobile.Translations.Language.text_subscribed_until, dueDateTime.ToShortDateString());
                                subscriptionDue.Visibility = ViewStates.Visible;
                            }
                        }
                        else
                        { 
                            subscriptionDue.Visibility = ViewStates.Gone;
                        }
                    });
            }
        }

        // Only menu_settings is handled, with a toast; every other item, including the up arrow,
        // closes the screen.
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Handle item selection
            switch (item.ItemId)
            {
                case Resource.Id.menu_settings:
                    Toast.MakeText(this.ApplicationContext, "Edit clicked", ToastLength.Short).Show();
                    return true;

                default:
                    Finish();
                    return true;
            }
        }
    }
}
