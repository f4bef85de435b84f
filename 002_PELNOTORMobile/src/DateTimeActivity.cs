/*
 * Lets the user pick a date and a time and returns the result to the caller as ticks. The starting
 * value comes from the "TicksDateTime" extra, or from the current time if that extra is absent.
 * Tapping the date or time text opens a picker dialog through ShowDialog and OnCreateDialog. Each
 * picker callback rebuilds pickDateTime and refreshes both texts. OK sends the value back in the
 * same extra with Result.Ok; Cancel returns Result.Canceled with no data.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using NordaRex.Common.Administration.BLL;

namespace PELNOTOR.Mobile
{
    [Activity(Label = "Dete Time",Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DateTimeActivity : Activity
    {
        /// <summary>
        /// Dialog ids passed to ShowDialog and matched in OnCreateDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;

        /// <summary>
        /// The current selection, shared by the pickers, the text views and the returned result.
        /// </summary>
        DateTime pickDateTime;

        TextView textViewDate = null;
        TextView textViewDateLabel = null;
        TextView textViewTime = null;
        TextView textViewTimeLabel = null;
        TextView textViewSelectDateTime = null;
        Button buttonReturnDateTime = null;
        Button buttonCancelDateTime = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.DateTimeLayout);

            #region Foorter Title

            TextView footerControllerTitle = FindViewById<TextView>(Resource.Id.FooterTextViewControllerTitleData);
            if (footerControllerTitle != null)
            {
                footerControllerTitle.Text = ClientControllerTabsActivity.SelectedControllerName;
            }

            #endregion

            textViewDate = FindViewById<TextView>(Resource.Id.textViewAlarmDate);
            textViewTime = FindViewById<TextView>(Resource.Id.textViewAlarmTime);

            textViewDateLabel = FindViewById<TextView>(Resource.Id.textViewDateLabel);
            textViewTimeLabel = FindViewById<TextView>(Resource.Id.textViewTimeLabel);

            buttonReturnDateTime = FindViewById<Button>(Resource.Id.buttonReturnDateTime);
            buttonCancelDateTime = FindViewById<Button>(Resource.Id.buttonCancelDateTime);

            textViewSelectDateTime = FindViewById<TextView>(Resource.Id.textViewSelectDateTime);

            // add a click event handler to the button
            textViewDate.Click += delegate { ShowDialog(DATE_DIALOG_ID); };
            textViewTime.Click += delegate { ShowDialog(TIME_DIALOG_ID); };

            if (buttonReturnDateTime != null)
            {
                buttonReturnDateTime.Text = Mobile.Translations.Language.text_ok;
                buttonReturnDateTime.Click += new EventHandler(ButtonReturnDateTime_Click);
            }

            if (buttonCancelDateTime != null)
            {
                buttonCancelDateTime.Text = Mobile.Translations.Language.text_cancel;
                buttonCancelDateTime.Click += new EventHandler(ButtonCancelDateTime_Click);
            }

            if (textViewDateLabel != null)
            {
                textViewDateLabel.Text = Mobile.Translations.Language.text_date;
            }
            if (textViewTimeLabel != null)
            {
                textViewTimeLabel.Text = Mobile.Translations.Language.text_time;
            }

            if (textViewSelectDateTime != null)
            {
                textViewSelectDateTime.Text = Mobile.Translations.Language.text_filter_by_date_and_time;
            }

            // Ticks are 100-nanosecond units, so the value round-trips exactly between the caller
            // and the result.
            long lngDateTime = this.Intent.GetLongExtra("TicksDateTime", DateTime.Now.Ticks);
            pickDateTime = new DateTime(lngDateTime);
            UpdateDateTimeControls();
        }

        private void UpdateDateTimeControls()
        {
            // update the label with the date upon selection
            if (textViewDate != null)
            {
                // Uses the current culture's short date pattern.
                textViewDate.Text = pickDateTime.ToString("d");
            }
            if (textViewTime != null)
            {
                // The hour is not padded but the minutes are, so 9 hours 5 minutes shows as 9:05.
                textViewTime.Text = String.Format("{0}:{1}", pickDateTime.Hour, pickDateTime.Minute.ToString().PadLeft(2, '0'));
            }
        }

        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // DatePickerDialog counts months from 0, so March (Month 3) is passed as 2.
                    // Android calls OnCreateDialog only the first time each id is shown, so later
                    // openings reuse the dialog built then.
                    return new DatePickerDialog(this, OnDateSet, pickDateTime.Year, pickDateTime.Month - 1, pickDateTime.Day);
                case TIME_DIALOG_ID:
                    // false selects the 12-hour picker.
                    return new TimePickerDialog(this, OnTimeSet, pickDateTime.Hour, pickDateTime.Minute, false);
            }
            return null;
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Adds the month back (0-based to 1-based) and keeps the current time of day.
            pickDateTime = new DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth, pickDateTime.Hour, pickDateTime.Minute, pickDateTime.Second);

            UpdateDateTimeControls();
        }

        void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Seconds are reset to zero and the date part is kept.
            pickDateTime = new DateTime(pickDateTime.Year, pickDateTime.Month, pickDateTime.Day, e.HourOfDay, e.Minute, 0);

            UpdateDateTimeControls();
        }

        private void ButtonReturnDateTime_Click(object sender, System.EventArgs e)
        {
            // The result travels on the Intent that started this activity, under the same key the
            // caller used.
            Intent.PutExtra("TicksDateTime", pickDateTime.Ticks);
            SetResult(Result.Ok, Intent);
            Finish();
        }
        
        private void ButtonCancelDateTime_Click(object sender, System.EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }
    }
}
