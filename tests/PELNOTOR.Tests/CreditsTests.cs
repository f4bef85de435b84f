/*
 * Exercises the credits screens reached from the settings list. Buying and subscribing only open
 * an external payment page whose URL is built from the price and the user. The history shows
 * server purchases and spendings with a running balance, vouchers are checked and then bound to a
 * controller, and the tabs screen's low-credit notice follows the server's balance. Each test logs
 * in through LoggedIn, changes server state directly, picks list rows by their text, and reads
 * browser URLs from the intents the activity host recorded.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Widget;
using AlarmServer;
using Billing.BLL.Entities;
using HomeAutomation.DB.LINQ;
using PELNOTOR.Mobile;
using Xunit;

namespace PELNOTOR.Tests
{
    public class CreditsTests
    {
        /// <summary>
        /// Credit ID of the logged-in user; it goes into the payment URL's custom field and into
        /// the seeded spending record.
        /// </summary>
        const string Demo = "11111111-1111-1111-1111-111111111111";

        // On the settings list (opened from the tabs screen's fly-out): taps the row with this title.
        static void OpenSetting(Phone phone, string title)
        {
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            var list = phone.View<ListView>(Resource.Id.alarmSettingsList);
            list.PerformItemClick(Row(list, Resource.Id.textViewAlarmSetting, title));
            phone.Settle(0.5);
        }

        /// <summary>
        /// Returns the phone undisposed; the caller owns it and disposes of it through using.
        /// </summary>
        static Phone LoggedIn()
        {
            var phone = new Phone();
            phone.LogIn();
            phone.WaitForScreen<ClientControllerTabsActivity>();
            return phone;
        }

        static void ToSettings(Phone phone)
        {
            // Clicks item 0 of the fly-out list directly, without opening the fly-out first, to
            // reach the settings list.
            phone.View<ListView>(Resource.Id.ControllerTabsSettings).PerformItemClick(0);
            phone.Settle(0.5);
        }

        /// <summary>
        /// Index of the first row whose given text view reads text. First throws when none does, so
        /// a missing entry fails the test at once.
        /// </summary>
        static int Row(ListView list, int id, string text) =>
            Enumerable.Range(0, list.Count).First(i => list.GetChildAt(i).FindViewById<TextView>(id)?.Text == text);

        static string[] Texts(Phone phone, int listId, int id)
        {
            var list = phone.View<ListView>(listId);
            return Enumerable.Range(0, list.Count).Select(i => list.GetChildAt(i).FindViewById<TextView>(id)?.Text).ToArray();
        }

        /// <summary>
        /// Takes the latest view intent, so the second URL check reads the subscription and not the
        /// earlier purchase; it throws if no view intent was started.
        /// </summary>
        static string LastBrowserUrl() => ActivityHost.ExternalIntents.Last(x => x.Intent.Action == Intent.ActionView).Intent.Data.ToString();

        /// <summary>
        /// Waits for an alert and dismisses it with its positive button so the screen can go on. It
        /// returns the message for the caller to compare.
        /// </summary>
        static string Alert(Phone phone)
        {
            phone.WaitFor(() => phone.LastDialog is AlertDialog, "an alert");
            var dialog = (AlertDialog)phone.LastDialog;
            dialog.GetButton((int)DialogButtonType.Positive).PerformClick();
            phone.Settle(0.2);
            return dialog.MessageText;
        }

        [Fact]
        public void UnpaidUserSeesZeroCreditsAndBuyingOrSubscribingOnlyOpensPayPal()
        {
            using var phone = LoggedIn();
            ToSettings(phone);
            OpenSetting(phone, "Credits");
            phone.WaitForScreen<CreditsActivity>();
            // Six rows in all: the first three are price lines, and offers are found further down
            // by their text.
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewPrices).Count == 6, "price list and offers");
            Assert.Equal("0", phone.View<TextView>(Resource.Id.TextViewAvailableCredits).Text);
            Assert.Equal(new[] { "Credits for", "Credits for one SMS", "Credits for one image" }, Texts(phone, Resource.Id.listViewPrices, Resource.Id.textview_subscription_cost).Take(3));

            var list = phone.View<ListView>(Resource.Id.listViewPrices);
            list.PerformItemClick(0); // a price line is no offer
            phone.Settle(0.2);
            Assert.IsType<CreditsActivity>(ActivityHost.Focused);
            list.PerformItemClick(Row(list, Resource.Id.text_offer_value, "50 Credits"));
            phone.WaitForScreen<PurchaseCredits>();
            // The 50-credit offer costs 20 EUR, and its purchase screen loads its own four-line
            // price list.
            Assert.Equal("20 EUR", phone.View<TextView>(Resource.Id.textViewPrice).Text);
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.ListViewCreditPrices).Count == 4, "the price list");
            Assert.Equal(new[] { "0.1 Credit(s) for ", "1 Credit(s) for ", "0.5 Credit(s) for ", "0.5 Credit(s) for " }, Texts(phone, Resource.Id.ListViewCreditPrices, Resource.Id.PricelistCellText));

            // Buy now starts a view intent. Its custom field is the Base64 of the UTF-8 text of
            // the credit ID, a comma and the credit count, so this user and 50 give the value
            // checked.
            phone.Tap(Resource.Id.buttonBuyNow);
            string url = LastBrowserUrl();
            Assert.StartsWith("https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&", url);
            Assert.Contains("&item_name=50 Credits&", url);
            Assert.Contains("credits=50&", url);
            Assert.Contains("&currency_code=EUR&amount=20", url);
            Assert.Contains("&custom=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Demo + ",50")) + "&", url);

            // A period of 3 with spinner entry 3 gives p3=3 and t3=Y in the subscription URL, at
            // the same amount of 20, with src=1.
            phone.Tap(Resource.Id.buttonSubscribe);
            phone.Type(Resource.Id.taktText, "3");
            phone.View<Spinner>(Resource.Id.taktSpinner).SetSelection(3);
            phone.Settle(0.2);
            phone.Tap(Resource.Id.subscribeButton);
            url = LastBrowserUrl();
            Assert.Contains("cmd=_xclick-subscriptions&", url);
            Assert.EndsWith("&currency_code=EUR&a3=20&p3=3&t3=Y&src=1", url);

            // Nothing above paid: the server still holds no credit and no purchase.
            Assert.Equal(0m, phone.Server.State.GetCreditBalance("demo"));
            Assert.Equal(0, phone.Server.State.Read(s => s.Purchases.Count));
        }

        [Fact]
        public void HistoryListsTheServersPurchasesAndSpendingsWithTheBalanceAfterEach()
        {
            using var phone = LoggedIn();
            var state = phone.Server.State;
            // Two purchases of 50 and 10 credits and a balance of 59. The first purchase is moved
            // two hours back and a one-credit SMS spending one hour back, so newest first the
            // history is the 10 purchase, the spending, then the 50 purchase.
            state.AddPurchase("demo", 50, 20);
            state.AddPurchase("demo", 10, 5);
            state.SetCreditBalance("demo", 59);
            state.Change(s =>
            {
                s.Purchases[0].SetTime = DateTime.UtcNow.AddHours(-2);
                s.Spendings.Add(new SpendingHistory { ID = 1, UserCreditID = new Guid(Demo), ControllerID = 1, Credits = 1, PaymentServiceCode = "NotifySMS", SetTime = DateTime.UtcNow.AddHours(-1) });
            });

            ToSettings(phone);
            OpenSetting(phone, "Transactions History");
            phone.WaitForScreen<TransactionHistoryActivity>();
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.ListViewTransactionHistory_Transactions).Count > 0, "history rows");
            // The balance after each row works back from 59: 59 after the 10 purchase, 59 - 10 =
            // 49 after the spending, and 49 + 1 = 50 after the first purchase.
            Assert.Equal("59", phone.View<TextView>(Resource.Id.txtAvailableCredits).Text);
            Assert.Equal(new[] { "Purchased Credits", "Spent Credits", "Purchased Credits" }, Texts(phone, Resource.Id.ListViewTransactionHistory_Transactions, Resource.Id.itemDescription));
            Assert.Equal(new[] { "59", "49", "50" }, Texts(phone, Resource.Id.ListViewTransactionHistory_Transactions, Resource.Id.balance));
        }

        [Fact]
        public void VoucherUnknownOrUsedGetsItsMessageAndAGoodOneIsSetInUseOnce()
        {
            using var phone = LoggedIn();
            // Adds a voucher that the server knows, is activated and is not yet used.
            phone.Server.State.Change(s => s.Vouchers.Add(new VoucherRecord { Info = new VoucherNumberInfo { Number = "1111-2222-3333", Description = "12 months prepaid SIM", Activated = true } }));
            ToSettings(phone);
            OpenSetting(phone, "Voucher");
            phone.WaitForScreen<VoucherFillActivity>();

            phone.Type(Resource.Id.editTextVoucherNumber, "9999-9999-9999");
            phone.Tap(Resource.Id.buttonCheckVoucher);
            // An unknown number gives an alert and leaves Confirm disabled; a successful check is
            // what enables it.
            Assert.Equal("Voucher cannot be found.", Alert(phone));
            Assert.False(phone.View<Button>(Resource.Id.buttonConfirm).Enabled);

            phone.Type(Resource.Id.editTextVoucherNumber, "1111-2222-3333");
            phone.Tap(Resource.Id.buttonCheckVoucher);
            phone.WaitFor(() => phone.View<Button>(Resource.Id.buttonConfirm).Enabled, "the voucher checked");
            Assert.Equal("Description: 12 months prepaid SIM", phone.View<TextView>(Resource.Id.textViewVoucherInfo).Text);
            // Confirming binds the voucher to Home's IMEI, returns to the settings list and shows
            // a toast.
            phone.Tap(Resource.Id.buttonConfirm);
            phone.WaitForScreen<ClientAlarmSettingsListViewActivity>();
            Assert.Contains("Voucher has been added to your account.", ActivityHost.Toasts);
            Assert.Equal("356000000000001", phone.Server.State.Read(s => s.Vouchers[0].UsedByIMEI));

            // Checking the same number a second time reports it as in use and keeps Confirm
            // disabled.
            OpenSetting(phone, "Voucher");
            phone.WaitForScreen<VoucherFillActivity>();
            phone.Type(Resource.Id.editTextVoucherNumber, "1111-2222-3333");
            phone.Tap(Resource.Id.buttonCheckVoucher);
            Assert.Equal("Voucher is already being used.", Alert(phone));
            Assert.False(phone.View<Button>(Resource.Id.buttonConfirm).Enabled);
        }

        [Fact]
        public void LowCreditNoticeShowsBelowTheThresholdAndGoesAtIt()
        {
            using var phone = LoggedIn();
            // With the seeded balance of zero, the tabs screen shows one low-credit notice.
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewCreditNotifications)?.Count == 1, "the low-credit notice");
            Assert.StartsWith("Your credits are getting low.", Texts(phone, Resource.Id.listViewCreditNotifications, Resource.Id.customNotificationTextView)[0]);

            phone.Server.State.SetCreditBalance("demo", 5); // the stand-in's threshold
            // Going to settings and back makes the tabs screen read the balance again; at the
            // threshold the notice disappears, so it shows only below that value.
            ToSettings(phone);
            ActivityHost.Back();
            phone.WaitFor(() => phone.View<ListView>(Resource.Id.listViewCreditNotifications).Count == 0, "the notice gone");
        }
    }
}
