/*
 * Shows the explanatory step before remote access is paired for the controller currently selected
 * in ClientControllerTabsActivity. The activity fills its texts from the translations and then
 * only reports back. Continue returns Result.Ok with the Intent the activity was started with.
 * Cancel and the matching menu items return Result.Canceled. NoHistory keeps it out of the back
 * stack once the user leaves, so each visit starts from OnCreate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content.PM;
using Android.Support.V7.App;
using NordaRex.Common.Administration.BLL;

using System.Timers;

using PELNOTOR.Mobile;


namespace PELNOTOR.Mobile
{
    [Activity(Label = "Remote access", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class PairPrepareActivity : AppCompatActivity
    {
        private TextView controllerName;
        private TextView TextViewAllowRemoteAccessPart1;
        private TextView TextViewAllowRemoteAccessPart2;
        private TextView TextViewAllowRemoteAccessPart3;
        private Button buttonContinue;
        private Button buttonCancel;

        /// <summary>
        /// The translated text set here replaces the Label given in the attribute.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = PELNOTOR.Mobile.Translations.Language.text_remote_access;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Shows the up arrow, so pressing it arrives in OnOptionsItemSelected.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            SetContentView(Resource.Layout.PairPrepareActivityLayout);
            buttonContinue = FindViewById<Button>(Resource.Id.buttonContinue);
            buttonCancel = FindViewById<Button>(Resource.Id.buttonCancel);
            controllerName = FindViewById<TextView>(Resource.Id.textview_controller_name);
            // Unlike the text views below, this view is used without a null check, so the layout
            // must contain it.
            controllerName.SetText(ClientControllerTabsActivity.SelectedControllerName, TextView.BufferType.Normal);

            TextViewAllowRemoteAccessPart1 = FindViewById<TextView>(Resource.Id.TextViewAllowRemoteAccessPart1);
            TextViewAllowRemoteAccessPart2 = FindViewById<TextView>(Resource.Id.TextViewAllowRemoteAccessPart2);
            TextViewAllowRemoteAccessPart3 = FindViewById<TextView>(Resource.Id.TextViewAllowRemoteAccessPart3);

            // These views are optional in the layout and are filled only when found.
            if (TextViewAllowRemoteAccessPart1 != null)
            {
                TextViewAllowRemoteAccessPart1.Text = PELNOTOR.Mobile.Translations.Language.text_pair_prepare_1;
            }

            if (TextViewAllowRemoteAccessPart2 != null)
            {
                TextViewAllowRemoteAccessPart2.Text = PELNOTOR.Mobile.Translations.Language.text_pair_prepare_2;
            }

            if (TextViewAllowRemoteAccessPart3 != null)
            {
                TextViewAllowRemoteAccessPart3.Text = PELNOTOR.Mobile.Translations.Language.text_pair_prepare_3;
            }

            // Buttons get their translated captions and handlers only when present in the layout.
            if (buttonContinue != null)
            {
                buttonContinue.Text = PELNOTOR.Mobile.Translations.Language.text_continue;
                buttonContinue.Click += HandleContinueClick;
            }

            if (buttonCancel != null)
            {
                buttonCancel.Text = PELNOTOR.Mobile.Translations.Language.text_cancel;
                buttonCancel.Click += HandleCancelClick;
            }
        }

        void HandleCancelClick(object sender, System.EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        void HandleContinueClick(object sender, System.EventArgs e)
        {
            // Hands back the start Intent unchanged, so the caller receives any extras it passed
            // in.
            SetResult(Result.Ok, this.Intent);
            Finish();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any item other than the one whose id is compared here cancels and finishes. That one
            // item goes to the base handler.
            if (item.ItemId != 2131559009)
            {
                SetResult(Result.Canceled);
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
