/*
 * Two-step voucher screen for the controller selected in ClientControllerTabsActivity. Check sends
 * the typed number to GetVoucherNumberInfo. Its handler accepts only a voucher that is found, not
 * yet in use and activated, and stores it through SetCheckedVoucher, which enables Confirm and
 * shows the description. Confirm sends the stored number and type to SetVoucherNumberInuse, and an
 * OK answer sets Result.Ok and closes the screen. Editing the number clears the stored voucher, so
 * a changed number needs a new check before Confirm.
 */
using System;
using System.ServiceModel;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using NordaRex.Common.Administration.BLL;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Voucher entry: GetVoucherNumberInfo shows what the voucher gives, Confirm sets it in use for the selected controller.
    /// </summary>
    [Activity(Label = "Voucher", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class VoucherFillActivity : AppCompatActivity
    {
        TextView TextViewVoucherNumber;
        TextView TextViewVoucherInfo;

        EditText EditTextVoucherNumber;

        Button ButtonCheckVoucher;
        Button ButtonConfirm;
        Button ButtonCancel;

        CommonAdministrationServiceClient client;

        CustomProgressDialog progressDialog = new CustomProgressDialog();

        /// <summary>
        /// The voucher last checked with GetVoucherNumberInfo; Confirm is enabled only while it is usable.
        /// </summary>
        Billing.BLL.Entities.VoucherNumberInfo checkedVoucher;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            Title = Translations.Language.text_vouchers;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.VoucherFill);

            TextViewVoucherNumber = FindViewById<TextView>(Resource.Id.textViewVoucherNumber);
            TextViewVoucherInfo = FindViewById<TextView>(Resource.Id.textViewVoucherInfo);
            EditTextVoucherNumber = FindViewById<EditText>(Resource.Id.editTextVoucherNumber);
            ButtonCheckVoucher = FindViewById<Button>(Resource.Id.buttonCheckVoucher);
            ButtonConfirm = FindViewById<Button>(Resource.Id.buttonConfirm);
            ButtonCancel = FindViewById<Button>(Resource.Id.buttonCancel);

            // Each view is null-checked, so a layout without one of them still opens, and handlers
            // are attached only to the views that were found.
            if (TextViewVoucherNumber != null)
            {
                TextViewVoucherNumber.Text = Translations.Language.text_enter_your_voucher_code;
            }

            if (EditTextVoucherNumber != null)
            {
                // A changed number must be checked again before it can be confirmed.
                EditTextVoucherNumber.TextChanged += (sender, e) => SetCheckedVoucher(null);
            }

            if (ButtonCheckVoucher != null)
            {
                ButtonCheckVoucher.Text = Translations.Language.text_submit;
                ButtonCheckVoucher.Click += ButtonCheckVoucher_Click;
            }

            if (ButtonConfirm != null)
            {
                ButtonConfirm.Text = Translations.Language.text_confirm;
                ButtonConfirm.Click += ButtonConfirm_Click;
            }

            if (ButtonCancel != null)
            {
                ButtonCancel.Text = Translations.Language.text_cancel;
                ButtonCancel.Click += (sender, e) => Finish();
            }

            // The screen starts with no checked voucher: Confirm is disabled and the info line is
            // empty.
            SetCheckedVoucher(null);

            // The service client and its two completion handlers are set up once; removing before
            // adding keeps each handler subscribed once.
            string bindingURL = ClientPreferences.GetCommonAdministrationServiceUrl(ApplicationContext);
            BasicHttpBinding binding = CommonAdministrationClient.CreateBasicHttpBinding();

            client = new CommonAdministrationServiceClient(binding, new EndpointAddress(bindingURL));

            client.GetVoucherNumberInfoCompleted -= HandleGetVoucherNumberInfoCompleted;
            client.GetVoucherNumberInfoCompleted += HandleGetVoucherNumberInfoCompleted;
            client.SetVoucherNumberInuseCompleted -= HandleSetVoucherNumberInuseCompleted;
            client.SetVoucherNumberInuseCompleted += HandleSetVoucherNumberInuseCompleted;
        }

        /// <summary>
        /// The one place that keeps checkedVoucher, Confirm's enabled state and the info line in
        /// step; passing null clears all three.
        /// </summary>
        void SetCheckedVoucher(Billing.BLL.Entities.VoucherNumberInfo voucher)
        {
            checkedVoucher = voucher;

            if (ButtonConfirm != null)
            {
                ButtonConfirm.Enabled = voucher != null;
            }

            if (TextViewVoucherInfo != null)
            {
                // For a Description of X, the line reads the translated description label followed
                // by ": X".
                TextViewVoucherInfo.Text = voucher == null ? "" :
                    Translations.Language.text_description + ": " + voucher.Description;
            }
        }

        void ButtonCheckVoucher_Click(object sender, EventArgs e)
        {
            string voucherNumber = EditTextVoucherNumber.Text.Trim();

            // The number is trimmed first, so one made only of spaces is refused with the
            // enter-code prompt and no call is made.
            if (string.IsNullOrEmpty(voucherNumber))
            {
                ShowAlert(Translations.Language.text_enter_your_voucher_code);
                return;
            }

            progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_checking_voucher, this);

            // The number and the selected IMEI go with the logged-in credentials, and the answer
            // comes to HandleGetVoucherNumberInfoCompleted.
            client.GetVoucherNumberInfoAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true,
                new Billing.BLL.Entities.VoucherNumber() { Number = voucherNumber, IMEI = ClientControllerTabsActivity.SelectedIMEI });
        }

        private void HandleGetVoucherNumberInfoCompleted(object sender, GetVoucherNumberInfoCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                // The dialog is hidden before any branch, so every outcome closes the progress
                // dialog.
                progressDialog.Hide();

                if (e.Error != null)
                {
                    // Service errors are logged with the selected IMEI and shown as a
                    // communication message; checkedVoucher is left as it was.
                    LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'HandleGetVoucherNumberInfoCompleted' method in VoucherFillActivity");
                    ShowAlert(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // The checks run in order: a missing answer or one without a number, then already
                // in use, then not activated. A voucher that is both in use and inactive gets the
                // in-use message, and none of these failures change checkedVoucher.
                if (e.Result == null || string.IsNullOrEmpty(e.Result.Number))
                {
                    ShowAlert(Translations.Language.text_voucher_cannot_be_found);
                }
                else if (e.Result.Inuse)
                {
                    ShowAlert(Translations.Language.text_voucher_is_inuse_already);
                }
                else if (!e.Result.Activated)
                {
                    ShowAlert(Translations.Language.text_voucher_is_not_activated);
                }
                else
                {
                    // Only a found, unused and activated voucher gets here and enables Confirm.
                    SetCheckedVoucher(e.Result);
                }
            });
        }

        void ButtonConfirm_Click(object sender, EventArgs e)
        {
            // Guards against a click with nothing checked; Confirm is disabled in that state.
            if (checkedVoucher == null)
            {
                return;
            }

            progressDialog.Show(Translations.Language.text_wait, Translations.Language.text_sending_request, this);

            // The number and type come from the checked answer, not from the text box, with the
            // selected IMEI added.
            client.SetVoucherNumberInuseAsync(ClientPreferences.GetUserName(ApplicationContext), ClientPreferences.GetPassword(ApplicationContext), true,
                new Billing.BLL.Entities.VoucherNumber() { Number = checkedVoucher.Number, Type = checkedVoucher.Type, IMEI = ClientControllerTabsActivity.SelectedIMEI });
        }

        private void HandleSetVoucherNumberInuseCompleted(object sender, SetVoucherNumberInuseCompletedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                // The dialog is hidden early, as in the check handler.
                progressDialog.Hide();

                if (e.Error != null)
                {
                    LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Exception message came from the 'HandleSetVoucherNumberInuseCompleted' method in VoucherFillActivity");
                    ShowAlert(CommunicationErrors.GetCommunicationErrorMessage(e.Error));
                    return;
                }

                // A null result is treated like a non-OK ResponseState: the set-voucher alert
                // shows and the screen stays open with the voucher still checked.
                if (e.Result != null && e.Result.ResponseState == ResponseStateEnum.OK)
                {
                    // A long toast confirms the voucher before the screen closes.
                    Toast.MakeText(ApplicationContext, Translations.Language.text_voucher_added_to_account, ToastLength.Long).Show();
                    // Result.Ok reaches an activity that started this screen for a result.
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    ShowAlert(Translations.Language.text_set_voucher);
                }
            });
        }

        /// <summary>
        /// Shows an alert with a single OK button whose handler does nothing.
        /// </summary>
        void ShowAlert(string message)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            alert.SetTitle(Translations.Language.text_attention);
            alert.SetMessage(message);
            alert.SetPositiveButton(Translations.Language.text_ok, (sender1, e1) =>
            {
            });

            alert.Show();
        }

        /// <summary>
        /// Any menu item, including Up, closes the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return true;
        }
    }
}
