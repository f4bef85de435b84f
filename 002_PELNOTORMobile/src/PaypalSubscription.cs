/*
 * Shows a dialog where the user sets how often a recurring PayPal payment repeats, then starts the
 * subscription. The constructor stores the title, price, credit count and currency. OnCreateView
 * builds the form: a numeric count field, a spinner of four localized units and a subscribe
 * button. On click, the count and the selected unit go to Paypal.Subscribe together with the
 * stored values and the cached user ID.
 */
using System;using Android.OS;using Android.Widget;using Android.Views;using System.Collections.Generic;using Android;using PELNOTOR.Mobile.Translations;using Android.Support.V4.App;

namespace PELNOTOR.Mobile
{
    class PaypalSubscription : DialogFragment
    {
        /// <summary>
        /// These values are kept unchanged until the click handler forwards them.
        /// </summary>
        string _title; string _currency; int _credits; double _price;
        EditText period;
        Spinner subscriptionTakt;
        TextView TextViewPaymentPeriod;
        TextView TextViewRecurringInterval;

        public PaypalSubscription(string title, double price, int credits, string currency)
        {
            this._title = title;
            this._price = price;
            _credits = credits;
            _currency = currency;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Window features must be requested before the dialog's content is set, so this comes
            // before the view is inflated and returned.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            View rootView = inflater.Inflate(Resource.Layout.fragment_paypal_subscribe, container, false);

            period = rootView.FindViewById<EditText>(Resource.Id.taktText);
            subscriptionTakt = rootView.FindViewById<Spinner>(Resource.Id.taktSpinner);
            // The order here matters because GetSubscriptionPeriod maps spinner positions by this
            // same order.
            List<string> SpinnerItems = new List<string>();
            SpinnerItems.Add(Language.text_days);
            SpinnerItems.Add(Language.text_weeks);
            SpinnerItems.Add(Language.text_months);
            SpinnerItems.Add(Language.text_years);

            List<string> list = SpinnerItems;
            ArrayAdapter adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerItem, list);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            subscriptionTakt.Adapter = adapter;

            Button btnSubscribe = rootView.FindViewById<Button>(Resource.Id.subscribeButton);
            TextViewPaymentPeriod = rootView.FindViewById<TextView>(Resource.Id.textViewPaymentPeriod);
            TextViewRecurringInterval = rootView.FindViewById<TextView>(Resource.Id.textView2);

            // Each of these views gets its text only if the layout provides it, so a missing view
            // is skipped rather than dereferenced.
            if (TextViewRecurringInterval != null)
                TextViewRecurringInterval.Text = Language.text_recurring_payment_interval;

            if (TextViewPaymentPeriod != null)
                TextViewPaymentPeriod.Text = Language.text_payment_period;

            if (btnSubscribe != null)
            {
                btnSubscribe.Text = Language.text_subscribe;
                btnSubscribe.Click += btnSubscribe_Click;
            }

            return rootView;
        }

        void btnSubscribe_Click(object sender, EventArgs e)
        {
            // Without user settings there is no user ID to send, so the user is sent to log in
            // again and no subscription starts.
            if (NordarexCache.UserSettings == null)
            {
                NewLoginActivity.ApplicationRelogin(Activity, "PaypalSubscription -> btnSubscribe_Click: " + Language.error_getting_user_settings, "");
                return;
            }

            Paypal paypal = new Paypal();
            // Int32.Parse throws on empty or non-numeric text. Example: "3" with "weeks" (position
            // 1) sends a count of 3 with SubscriptionPeriod.W.
            paypal.Subscribe(Activity, _title, _price, Int32.Parse(period.Text), GetSubscriptionPeriod(subscriptionTakt.SelectedItemPosition), NordarexCache.UserSettings.ID, _credits, _currency);
        }

        SubscriptionPeriod GetSubscriptionPeriod(int i)
        {
            switch (i)
            {
                case 0: return SubscriptionPeriod.D;
                case 1: return SubscriptionPeriod.W;
                case 2: return SubscriptionPeriod.M;
                case 3: return SubscriptionPeriod.Y;
                // Positions outside 0–3, such as -1 when nothing is selected, fall back to M.
                default: return SubscriptionPeriod.M;
            }
        }
    }
}
