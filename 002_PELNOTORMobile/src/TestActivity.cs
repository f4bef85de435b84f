using System;

using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Android.Webkit;


using Android.Util;


using PELNOTOR.Mobile.Translations;

using HomeAutomation.DB.LINQ;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;


using System.ServiceModel;

using Android.Provider;

using PELNOTOR.Mobile.Library;
using Android.Support.V7.App;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "My Activity")]
    public class TestActivity : AppCompatActivity
    {
        /// <summary>
        /// Raises when the activity is created
        /// </summary>
        /// <param name="bundle"></param>
        protected override void OnCreate(Bundle bundle)
        {
            // Any failure while setting up the layout or action bar is swallowed, leaving the
            // activity open with whatever was set so far.
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.TestActivity);

                /* Enable top bar's back button / app icon */
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowHomeEnabled(true);
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// The title is set here rather than in OnCreate so the translated text replaces the label
        /// from the Activity attribute.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.Title = Language.text_my_activity;
        }

        /// <summary>
        /// Raises when an item in top bar is clicked
        /// </summary>
        /// <param name="item"></param>
        /// <returns>a value indicating whether an item in top bar is clicked</returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_edit:
                    // edit
                    Toast.MakeText(ApplicationContext, "Edit clicked", ToastLength.Short).Show();
                    return true;
                default:
                    // Every item other than edit, including the home/up button, closes the
                    // activity.
                    Finish();
                    return true;
            }
        }

       public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.top_bar_menu,
                                 menu);

            // Returning the base result lets the inflated menu be shown.
            return base.OnCreateOptionsMenu(menu);
        }
    }
}
