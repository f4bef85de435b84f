/*
 * Wraps a platform ProgressDialog that shows an indeterminate spinner with a title, a message and
 * a translated cancel button. Show builds a new dialog on each call, SetMessage updates it while
 * one exists, and Hide dismisses it. The isOpened flag follows this lifecycle for callers that
 * poll IsOpened.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using Android.Text.Method;
using Android.Preferences;
using Android.Content;

using Android.Content.PM;


using Android.Net;
using Android.Text;
using Android.Provider;
using Android.Text.Style;
using Android.Text.Format;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace PELNOTOR.Mobile
{
    class CustomProgressDialog
    {
        /// <summary>
        /// Null whenever no dialog is held; Hide and the cancel button both clear it.
        /// </summary>
        private ProgressDialog progressDialog = null;
        private bool isOpened;

        public event OnCancelHandler OnCancel;


        public void Show(string title, string message, Activity activity)
        {
            try
            {
                progressDialog = new ProgressDialog(activity);
                // Back presses and outside taps cannot close it, so it closes through the cancel
                // button or Hide.
                progressDialog.SetCancelable(false);
                progressDialog.Indeterminate = true;
                progressDialog.SetTitle(title);
                progressDialog.SetMessage(message);
                
                progressDialog.SetButton(PELNOTOR.Mobile.Translations.Language.text_cancel, delegate(object o, DialogClickEventArgs e)
                {
                    // Subscribers hear about the cancel before the flag and the reference are
                    // cleared.
                    if (OnCancel != null)
                        OnCancel();
                    
                    isOpened = false;
                    progressDialog = null;
                });

                // Set before Show, so if building or showing throws, the catch resets it to false.
                isOpened = true;
                progressDialog.Show();
            }
            catch(Exception)
            {
                isOpened = false;
            }
        }

        public bool IsOpened()
        {
            return isOpened;

        }

        public void SetMessage(string title)
        {
            try
            {
                // Without a dialog the new message is dropped, not kept for the next Show.
                if (progressDialog!=null)
                    progressDialog.SetMessage(title);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Hide()
        {
            try
            {
                // The flag is cleared first, so IsOpened reports false even if Dismiss throws.
                isOpened = false;
                if (progressDialog!=null)
                    progressDialog.Dismiss();
                
                progressDialog = null;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
