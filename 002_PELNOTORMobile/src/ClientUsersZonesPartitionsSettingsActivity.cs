/*
 * Edit form for the code and description of a zone, user or partition of the selected controller.
 * The caller's intent supplies the kind, defaulting to zone, and the starting values. When both
 * fields hold text, the same intent with the edited values put back is returned as the OK result.
 */
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Widget;
using System;
using Android.OS;
using PELNOTOR.Common.BLL;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Settings", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ClientUsersZonesPartitionsSettingsActivity : Activity
    {
        /// <summary>
        /// True once the fields have been filled from the intent, so they are never filled a second
        /// time.
        /// </summary>
        private bool mFieldsFilled;

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Title = Translations.Language.text_settings;
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ClientUsersZonesPartitionsSettingsLayout);

            // A non-null bundle means the activity is being recreated and the text fields bring
            // back their own saved text, so they must not be refilled from the intent.
            mFieldsFilled = bundle != null;

            // A missing extra is treated as Zone.
            int lUserZonePartitionType = Intent.GetIntExtra("UserZonePartitionType", (int)UserZonePartitionEnum.Zone);

            TextView lTextViewTitle = FindViewById<TextView>(Resource.Id.textViewTitle);

            if (lTextViewTitle != null)
            {
                lTextViewTitle.Text = ClientControllerTabsActivity.SelectedControllerName;

                // A value with no case leaves just the controller name as the title.
                switch ((UserZonePartitionEnum)lUserZonePartitionType)
                {
                    case UserZonePartitionEnum.Zone:
                        lTextViewTitle.Text += String.Format(" - {0}", Translations.Language.text_zone);
                        break;

                    case UserZonePartitionEnum.User:
                        lTextViewTitle.Text += String.Format(" - {0}", Translations.Language.text_user);
                        break;

                    case UserZonePartitionEnum.Partition:
                        lTextViewTitle.Text += String.Format(" - {0}", Translations.Language.text_partition);
                        break;

                    default:
                        break;
                }
            }

            Button btnSave = FindViewById<Button>(Resource.Id.buttonUserZonePartitionSave);

            if (btnSave != null)
            {
                btnSave.Click += ButtonUserZonePartitionSave_Click;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The fields are filled from the intent only once, so text typed before the activity
            // was paused is kept.
            if (!mFieldsFilled)
            {
                UpdateView();
                mFieldsFilled = true;
            }
        }

        private void UpdateView()
        {
            EditText textCode = FindViewById<EditText>(Resource.Id.textUZP_Code);
            EditText textName = FindViewById<EditText>(Resource.Id.textUZP_Desc);

            if (textCode != null && textName != null)
            {
                // Missing extras fill the fields with empty text.
                string lCode = Intent.GetStringExtra("UZP_Code") ?? "";
                string lName = Intent.GetStringExtra("UZP_Desc") ?? "";

                textCode.Text = lCode;
                textName.Text = lName;
            }
        }

        private void ButtonUserZonePartitionSave_Click(Object sender, EventArgs e)
        {
            EditText textCode = FindViewById<EditText>(Resource.Id.textUZP_Code);
            EditText textName = FindViewById<EditText>(Resource.Id.textUZP_Desc);

            // Whitespace-only text counts as empty, but the untrimmed text is saved, so " 12 " is
            // returned as " 12 ".
            if (textCode != null && !String.IsNullOrEmpty(textCode.Text.Trim()) && textName != null && !String.IsNullOrEmpty(textName.Text.Trim()))
            {
                Intent.PutExtra("UZP_Code", textCode.Text);
                Intent.PutExtra("UZP_Desc", textName.Text);

                // The incoming intent is returned with its two extras overwritten, so any other
                // extras from the caller go back too.
                SetResult(Result.Ok, Intent);
                Finish();
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(Translations.Language.text_attention);
                alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alert.SetMessage(Translations.Language.text_write_some_data);
                alert.SetPositiveButton(Translations.Language.text_ok, delegate
                {
                    return;
                });

                alert.Show();
            }
        }
    }
}
