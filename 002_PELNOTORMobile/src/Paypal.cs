/*
 * Builds a PayPal payment page address, either for a one-time credit purchase or for a recurring
 * subscription, and opens it in whichever app handles web links. Both methods use the same
 * merchant, return, cancel and notification settings. Both also pack the user id and credit count
 * into the custom field, which PayPal passes back with its payment notification.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;

namespace PELNOTOR.Mobile
{
    public class Paypal
    {
        private string ppUrl = "https://www.paypal.com/cgi-bin/webscr";
        private string ipnUrl = "http://payments.example/HomeAutomation/UserPayments/ProcessPaypalIPN.ashx";

        private string business = "billing@payments.example";


        public void Purchase(global::Android.App.Activity activity, string Title, double amount, Guid userId, int credits, string currency)
        {
            // custom is the user GUID and the credit count joined by a comma, then Base64-encoded
            // from UTF-8; a user buying 100 credits sends the Base64 of the GUID followed by
            // ",100".
            string custom = userId.ToString() + "," + credits.ToString(); ;
            custom = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(custom));

            StringBuilder sb = new StringBuilder();
            sb.Append(ppUrl);

            sb.Append("?cmd=_xclick");
            sb.Append("&business=" + this.business);
            sb.Append("&no_note=1");
            sb.Append("&no_shipping=1");
            sb.Append("&rm=1"); //  1-Buyer's browser is redirected to the return URL by using the GET method, but no payment variables are included. 

            sb.Append("&item_name=" + Title);
            sb.Append("&item_number=1");
            sb.Append("&quantity=1");

            // The credit count is also passed to the return page as a query value.
            sb.Append("&return=http://payments.example/m2mpaypal/return.html?credits=" + credits.ToString());            
            sb.Append("&cancel_return=http://payments.example/m2mpaypal/cancel.html");

            sb.Append("&custom=" + custom);
            sb.Append("&notify_url=" + ipnUrl);            
            sb.Append("&currency_code=" + currency);

            // The amount uses the double's default ToString, which follows the current culture.
            sb.Append("&amount=" + amount.ToString());

            OpenURL(activity, sb.ToString());
        }

        public void Subscribe(global::Android.App.Activity activity, string Title, double amount, int interval, SubscriptionPeriod period, Guid userId, int credits, string currency)
        {
            string custom = userId.ToString() + "," + credits.ToString(); ;
            custom = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(custom));

            StringBuilder sb = new StringBuilder();
            sb.Append(ppUrl);

            sb.Append("?cmd=_xclick-subscriptions");
            sb.Append("&business=" + this.business);
            sb.Append("&no_note=1");
            sb.Append("&no_shipping=1");
            sb.Append("&rm=1"); //  1-Buyer's browser is redirected to the return URL by using the GET method, but no payment variables are included. 

            sb.Append("&item_name=" + Title);
            sb.Append("&item_number=1");
            sb.Append("&quantity=1");

            sb.Append("&return=http://payments.example/m2mpaypal/return.html?credits=" + credits.ToString());
            sb.Append("&cancel_return=http://payments.example/m2mpaypal/cancel.html");

            sb.Append("&custom=" + custom);
            sb.Append("&notify_url=" + ipnUrl);
            sb.Append("&currency_code=" + currency);

            // a3, p3 and t3 set the price, the number of units and the unit of each billing cycle,
            // and src=1 makes the payments recur.
            sb.Append("&a3=" + amount.ToString());
            sb.Append("&p3=" + interval.ToString());
            sb.Append("&t3=" + period.ToString());
            sb.Append("&src=1");

            OpenURL(activity, sb.ToString());

        }

        private void OpenURL(Activity activity, string Uri)
        {
            var uri = global::Android.Net.Uri.Parse(Uri);
            // ACTION_VIEW hands the address to the browser or another app that opens links;
            // nothing is returned to the activity.
            var intent = new Intent(Intent.ActionView, uri);
            activity.StartActivity(intent);
        }

    }
}
