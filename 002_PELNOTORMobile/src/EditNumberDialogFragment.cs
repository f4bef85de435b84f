/*
 * Shows a dialog with an editable number plus OK and Cancel buttons, and reports the entered text
 * through the EditNumberDialog event. The title and starting number travel in the fragment
 * arguments: the two-argument constructor writes them, OnCreate reads them back, and OnCreateView
 * uses them to set the title and prefill the field. Both buttons raise the event with the current
 * text, true for OK and false for Cancel, then dismiss.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PELNOTOR.Mobile;
using Android.Support.V4.App;

namespace PELNOTOR.Mobile
{
    public class EditNumberDialogFragment : Android.Support.V4.App.DialogFragment
    {
        private Button ButtonOK;
        private Button ButtonCancel;
        private EditText EditTextNumber;

        /// <summary>
        /// Raised once per button press with the field text and whether the user confirmed.
        /// </summary>
        public event EditNumberDialogHandler EditNumberDialog;
        private string Title = string.Empty;
        private string EditNumber = string.Empty;

        /// <summary>
        /// Title and number are kept in the fragment arguments, so they are restored if the system
        /// rebuilds the fragment.
        /// </summary>
        public EditNumberDialogFragment(string title, string number)
        {
            this.Title = title;
            this.EditNumber = number;
            Bundle args = new Bundle();
            args.PutString("title", title);
            args.PutString("number", number);
            this.Arguments = args;
        }

        /// <summary>
        /// Lets the system recreate the fragment; values then come from Arguments in OnCreate.
        /// </summary>
        public EditNumberDialogFragment()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (this.Arguments != null)
            {
                // Missing keys fall back to empty strings, which removes the title bar and leaves
                // the field at its layout default.
                this.Title = this.Arguments.GetString("title", string.Empty);
                this.EditNumber = this.Arguments.GetString("number", string.Empty);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (!string.IsNullOrEmpty(Title))
            {
                this.Dialog.SetTitle(this.Title);
            }
            else
            {
                // Window features must be requested before content is added, which is why this
                // runs here before the inflated view is attached.
                this.Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            }
            View view = inflater.Inflate(Resource.Layout.EditNumberLayout, container, false);

            ButtonOK = view.FindViewById<Button>(Resource.Id.buttonOK);
            ButtonOK.Click += OK_Click;

            ButtonCancel = view.FindViewById<Button>(2131558730);
            ButtonCancel.Click += Cancel_Click;

            EditTextNumber = view.FindViewById<EditText>(Resource.Id.edittext);

            // An empty number keeps the layout's own default text.
            if (!string.IsNullOrEmpty(this.EditNumber))
            {
                EditTextNumber.Text = EditNumber;
            }

            return view;
        }



        void OK_Click(object sender, EventArgs e)
        {
            if (EditNumberDialog != null)
                EditNumberDialog(EditTextNumber.Text, true);
            Dismiss();
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            if (EditNumberDialog != null)
                EditNumberDialog(EditTextNumber.Text, false);

            Dismiss();
        }
    }
}
