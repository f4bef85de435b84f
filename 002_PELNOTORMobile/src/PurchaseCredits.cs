/*
 * Screen for buying a credit package whose title, price, credit count and currency arrive as
 * intent extras. OnCreate shows the package and then asks the administration service for the price
 * list of the selected controller; the answer fills a list of credit costs per service. Buy starts
 * a PayPal purchase tied to the cached user settings id, and Subscribe opens a subscription dialog
 * with the same package values.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using PELNOTOR.Common.BLL;
using HomeAutomation.DB.LINQ;
using HomeAutomation.Configuration;
using Android.Support.V7.App;
using Android.Support.V4.App;
using NordaRex.Common.Administration.BLL;
using System.Net.Mail;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Purchase Credits", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PurchaseCredits : AppCompatActivity
    {
        string title;
        double price;
        int credits;
        string currency;
        ListView listViewPrices;
        CreditsListener creditsListener;
        Button btnBuyNow;
        Button btnSubscribe;
        TextView TextViewControllerName;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            base.Title = PELNOTOR.Mobile.Translations.Language.text_purchase_credits;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            // Create your application here
            SetContentView(Resource.Layout.PurchaseCredits);
            listViewPrices = FindViewById<ListView>(Resource.Id.ListViewCreditPrices);

            this.title = this.Intent.GetStringExtra("title");
            // Missing extras give 0 for price and credits and null for the two strings.
            this.price = this.Intent.GetDoubleExtra("price", 0);
            this.credits = this.Intent.GetIntExtra("credits", 0);
            this.currency = this.Intent.GetStringExtra("currency");
            FindViewById<TextView>(Resource.Id.textViewTitle).Text = string.Format(PELNOTOR.Mobile.Translations.Language.text_buy_x_credits, this.title);
            // Example: price 4.99 and currency EUR show "4.99 EUR", with the number written in the
            // current culture's format.
            FindViewById<TextView>(Resource.Id.textViewPrice).Text = price.ToString() + " " + currency;

            btnBuyNow = FindViewById<Button>(Resource.Id.buttonBuyNow);
            TextViewControllerName = FindViewById<TextView>(Resource.Id.SectionTitle);

            btnSubscribe = FindViewById<Button>(Resource.Id.buttonSubscribe);
            creditsListener = new CreditsListener(ClientPreferences.GetCommonAdministrationServiceUrl(this.ApplicationContext));
            creditsListener.OnGetPriceList += new GetPriceListHandler(creditsListener_OnGetPriceList);
            PaymentPriceListRequest priceListRequest = new PaymentPriceListRequest();
            // The price list is per controller, keyed by the IMEI selected on the controller tabs
            // screen.
            priceListRequest.IMEI = ClientControllerTabsActivity.SelectedIMEI;
            creditsListener.GetPriceList(ClientPreferences.GetUserName(this.ApplicationContext), ClientPreferences.GetPassword(this.ApplicationContext), priceListRequest);

            if (TextViewControllerName != null)
            {
                TextViewControllerName.Text = PELNOTOR.Mobile.Translations.Language.text_purchase_credits;
            }
            if (btnBuyNow != null)
            {
                btnBuyNow.Text = PELNOTOR.Mobile.Translations.Language.text_buy;
                btnBuyNow.Click += btnBuyNow_Click;
            }

            if (btnSubscribe != null)
            {
                btnSubscribe.Text = PELNOTOR.Mobile.Translations.Language.text_subscribe;
                btnSubscribe.Click += btnSubscribe_Click;
            }
        }

        /// <summary>
        /// Only an OK response changes the screen; any other state leaves the list empty. The
        /// callback may come from a worker thread, so the views are updated on the UI thread.
        /// </summary>
        private void creditsListener_OnGetPriceList(GetPaymentPriceListsCompletedEventArgs e)
        {
            if (e.Result.ResponseState == ResponseStateEnum.OK)
            {
                RunOnUiThread(() =>
                {
                    List<string> listItems = new List<string>();

                    foreach (PaymentPriceList item in e.Result.PaymentPriceLists)
                    {
                        string creditTypeString = "";
                        // Each price becomes one line, chosen by service code. Example: Picture
                        // with Credits 2 and CreditsCondition 500 gives "2 Credit(s) for one image
                        // < 500 kb"; an unknown code shows only the credit count.
                        switch (item.PaymentServiceCode)
                        {
                            case "Picture":
                                creditTypeString = item.Credits.ToString() + " Credit(s) for one image < " + item.CreditsCondition.ToString() + " kb";
                                break;
                            case "SMS":
                                creditTypeString = item.Credits.ToString() + " Credit(s) for one SMS notification";
                                break;

                            case "Subscription":
                                creditTypeString = item.Credits.ToString() + " Credit(s) for one month subscription";
                                break;

                            default:
                                creditTypeString = item.Credits.ToString() + " Credit(s) for ";
                                break;
                        }

                        listItems.Add(creditTypeString);
                    }

                    listViewPrices.Adapter = new PriceListAdapter(this, listItems);
                    listViewPrices.Invalidate();
                });
            }
        }

        /// <summary>
        /// The dialog fragment gets the package values that OnCreate read from the intent.
        /// </summary>
        void btnSubscribe_Click(object sender, EventArgs e)
        {
            Android.Support.V4.App.FragmentTransaction ft = this.SupportFragmentManager.BeginTransaction();
            PaypalSubscription newFragment = new PaypalSubscription(this.title, this.price, this.credits, this.currency);
            newFragment.Show(ft, "dialog_fragment");
        }

        void btnBuyNow_Click(object sender, EventArgs e)
        {
            // The purchase needs the user id from the cached settings; without them the user is
            // sent to log in again instead.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(this, "PaypalSubscription -> btnSubscribe_Click: " + Translations.Language.error_getting_user_settings, "");
                return;
            }

            Paypal purchase = new Paypal();
            purchase.Purchase(this, this.title, this.price, NordarexCache.UserSettings.ID, this.credits, this.currency);
        }

        /// <summary>
        /// Every item except menu_settings, including the home arrow enabled in OnCreate, closes
        /// the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            if (id == Resource.Id.menu_settings)
            {
                Toast.MakeText(this.ApplicationContext, "Edit clicked", ToastLength.Short).Show();
                return true;
            }

            this.Finish();
            return true;
        }    
    }
}
