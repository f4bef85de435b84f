/*
 * Shows a non-cancelable wait dialog whose body text is the string given to the constructor, with
 * a button that only dismisses it. OnCreateDialog sets the translated wait title. OnCreateView
 * inflates the progress layout, fills the text and wires the button.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace PELNOTOR.Mobile
{
    class ProgressDialogFragment : DialogFragment
    {
        /// <summary>
        /// Text shown in the progress line, set once by the constructor.
        /// </summary>
        private string _title;
        public ProgressDialogFragment(string Title)
        {
            _title = Title;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Back presses and outside taps do not close the dialog, so the layout's button is the
            // way out.
            Cancelable = false;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            dialog.SetTitle(PELNOTOR.Mobile.Translations.Language.text_wait);
            return dialog;
            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.CustomTitle);
            View view = inflater.Inflate(Resource.Layout.ProgressDialogLayout, container, false);
            TextView textViewProgress = view.FindViewById<TextView>(Resource.Id.textViewProgress);
            textViewProgress.Text = _title;
            
            Button buttonCancel = view.FindViewById<Button>(2131558911);

            buttonCancel.Click += btnCancel_Click;

            return view;
        }
        /// <summary>
        /// Only dismisses; nothing is reported to the code that showed the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

    }
}
