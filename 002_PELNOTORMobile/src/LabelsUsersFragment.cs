/*
 * Lists the alarm users held in LabelsActivity.ListOfAllUsers and lets each one be edited or
 * deleted, or a new one added. LabelsUsersFragment reads that static list and keeps only entries
 * whose Code parses to 499 or less. It wraps each entry in AlarmZoneUserGroupPartitionExtended,
 * sorts by Code and appends one extra add-new entry, then hands the result to a fresh
 * LabelsUsersAdapter on the UI thread. The fragment rebuilds the list when its view is created, on
 * every resume and whenever the parent activity raises DataReceivedEvent. Both adapters turn
 * entries into rows whose clicks call back into the hosting LabelsActivity, and LabelsZonesAdapter
 * does the same for zones.
 */
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using System;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Binds user entries to rows. An entry flagged IsAddNewProperty becomes the add-user row, and
    /// every other entry becomes a row showing its Name and Code with edit and delete actions. The
    /// click handlers cast the stored activity to LabelsActivity, so the activity passed in must be
    /// one for them to reach their targets.
    /// </summary>
    public class LabelsUsersAdapter : BaseAdapter
    {
        List<AlarmZoneUserGroupPartitionExtended> _listOfUsers = new List<AlarmZoneUserGroupPartitionExtended>();
        Activity _activity = new Activity();

        public LabelsUsersAdapter(Activity activity, List<AlarmZoneUserGroupPartitionExtended> listOfUsers)
        {
            _activity = activity;
            _listOfUsers = listOfUsers;
        }

        /// <summary>
        /// Wraps the entry's Name in a one-element Java array; a position at or beyond Count gives
        /// null.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            if (_listOfUsers == null || _listOfUsers.Count <= position)
                return null;

            return new Java.Lang.Object[] { _listOfUsers[position].RCAlarmZoneUserGroupPartition.Name };
        }

        /// <summary>
        /// The row id is simply the position; an out-of-range position maps to 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (_listOfUsers == null || _listOfUsers.Count <= position)
                return 0;

            return position;
        }

        /// <summary>
        /// Inflates a new row on every call instead of reusing convertView, so the click handlers
        /// attached below always sit on a fresh view and never accumulate on a recycled row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Any exception while building a row is swallowed: the caller gets the recycled view
            // if one was offered, otherwise a freshly inflated trigger_or_action_row layout.
            try
            {
                if (_listOfUsers == null || _listOfUsers.Count <= position)
                    return null;

                var view = convertView;

                if (_listOfUsers[position].IsAddNewProperty)
                {
                    // The add-new row: its label text is set, and a click starts the new-user flow
                    // on the hosting LabelsActivity.
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.add_new_item_row, null);
                    var addNewUserButton = view.FindViewById<LinearLayout>(Resource.Id.adduser_label);
                    var imageAdd = view.FindViewById<ImageView>(Resource.Id.IV_Add_Something);
                    var addNewUserTextView = view.FindViewById<TextView>(Resource.Id.adduser_label_label);

                    if (addNewUserButton != null)
                    {
                        addNewUserTextView.Text = Translations.Language.text_add_new_user;
                        addNewUserButton.Click += (sender, e) => (_activity as LabelsActivity).AddNewUser_Clicked();
                    }

                    // When the application label equals "My Home Alarm", the add icon is swapped
                    // for that label's own drawable; otherwise the layout's default image stays.
                    if (imageAdd != null && ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                        imageAdd.SetImageResource(Resource.Drawable.fab_add_new_my_home_alarm);
                }
                else
                {
                    // An ordinary user row with edit (whole row) and delete (icon) actions.
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.partition_row, null);
                    var labelRightTextView = view.FindViewById<TextView>(Resource.Id.label_rightTextView);
                    var labelLeftTextView = view.FindViewById<TextView>(Resource.Id.label_leftTextView);
                    var labelRowLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.labelRowLinearLayout);
                    var deleteLabelImageView = view.FindViewById<ImageView>(Resource.Id.IV_Delete);

                    // The lambdas capture position, so a later click reads the entry at that index
                    // from _listOfUsers, the same list object the fragment built for this adapter.
                    if (labelRowLinearLayout != null)
                        labelRowLinearLayout.Click += (sender, e) => (_activity as LabelsActivity).EditUser_Clicked(_listOfUsers[position].RCAlarmZoneUserGroupPartition);

                    if (deleteLabelImageView != null)
                        deleteLabelImageView.Click += (sender, e) => (_activity as LabelsActivity).DeleteUser_Clicked(_listOfUsers[position].RCAlarmZoneUserGroupPartition);

                    // Name goes to the right-hand text view and Code to the left-hand one.
                    labelRightTextView.Text = _listOfUsers[position].RCAlarmZoneUserGroupPartition.Name;
                    labelLeftTextView.Text = _listOfUsers[position].RCAlarmZoneUserGroupPartition.Code;
                }

                return view;
            }
            catch (Exception) { return convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.trigger_or_action_row, null); }
        }

        /// <summary>
        /// Includes the trailing add-new entry appended by the fragment, e.g. three users give a
        /// Count of 4.
        /// </summary>
        public override int Count
        {
            get { return _listOfUsers.Count; }
        }
    }

    /// <summary>
    /// Zone counterpart of LabelsUsersAdapter with the same structure, but it uses the
    /// partition_row2 layout, the add-new-zone text and the zone add, edit and delete callbacks on
    /// LabelsActivity.
    /// </summary>
    public class LabelsZonesAdapter : BaseAdapter
    {
        List<AlarmZoneUserGroupPartitionExtended> _listOfZones = new List<AlarmZoneUserGroupPartitionExtended>();
        Activity _activity = new Activity();

        public LabelsZonesAdapter(Activity activity, List<AlarmZoneUserGroupPartitionExtended> listOfZones)
        {
            _activity = activity;
            _listOfZones = listOfZones;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            if (_listOfZones == null || _listOfZones.Count <= position)
                return null;

            return new Java.Lang.Object[] { _listOfZones[position].RCAlarmZoneUserGroupPartition.Name };
        }

        public override long GetItemId(int position)
        {
            if (_listOfZones == null || _listOfZones.Count <= position)
                return 0;

            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (_listOfZones == null || _listOfZones.Count <= position)
                    return null;

                var view = convertView;

                // The add-new marker becomes the add-zone row; every other entry becomes a zone
                // row.
                if (_listOfZones[position].IsAddNewProperty)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.add_new_item_row, null);
                    var addNewZoneButton = view.FindViewById<LinearLayout>(Resource.Id.adduser_label);
                    var imageAdd = view.FindViewById<ImageView>(Resource.Id.IV_Add_Something);
                    var addNewZoneTextView = view.FindViewById<TextView>(Resource.Id.adduser_label_label);

                    if (addNewZoneButton != null)
                    {
                        addNewZoneTextView.Text = Translations.Language.text_add_new_zone;
                        addNewZoneButton.Click += (sender, e) => (_activity as LabelsActivity).AddNewZone_Clicked();
                    }

                    if (imageAdd != null && ClientPreferences.GetApplicationLabel(_activity.ApplicationContext, _activity.ApplicationInfo).Equals("My Home Alarm"))
                        imageAdd.SetImageResource(Resource.Drawable.fab_add_new_my_home_alarm);
                }
                else
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.partition_row2, null);
                    var labelRightTextView = view.FindViewById<TextView>(Resource.Id.label_rightTextView);
                    var labelLeftTextView = view.FindViewById<TextView>(Resource.Id.label_leftTextView);
                    var labelRowLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.labelRowLinearLayout);
                    var deleteLabelImageView = view.FindViewById<ImageView>(Resource.Id.IV_Delete);

                    if (labelRowLinearLayout != null)
                        labelRowLinearLayout.Click += (sender, e) => (_activity as LabelsActivity).EditZone_Clicked(_listOfZones[position].RCAlarmZoneUserGroupPartition);

                    if (deleteLabelImageView != null)
                        deleteLabelImageView.Click += (sender, e) => (_activity as LabelsActivity).DeleteZone_Clicked(_listOfZones[position].RCAlarmZoneUserGroupPartition);

                    // As for users, Name is shown on the right and Code on the left.
                    labelRightTextView.Text = _listOfZones[position].RCAlarmZoneUserGroupPartition.Name;
                    labelLeftTextView.Text = _listOfZones[position].RCAlarmZoneUserGroupPartition.Code;
                }

                return view;
            }
            catch (Exception) { return convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.trigger_or_action_row, null); }
        }

        public override int Count
        {
            get { return _listOfZones.Count; }
        }
    }

    /// <summary>
    /// Hosts the users list; it depends on a LabelsActivity parent both for the static data and for
    /// DataReceivedEvent.
    /// </summary>
    public class LabelsUsersFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Reused across refreshes: ExtendAndSortTheListOfUsers clears and refills it, and the
        /// sorted copy, not this list itself, goes to the adapter.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> _listOfAllExtendedUsers = new List<AlarmZoneUserGroupPartitionExtended>();
        ListView ListViewOfUsers = null;

        /// <summary>
        /// Set in OnAttach; it is null when the hosting activity is not a LabelsActivity.
        /// </summary>
        LabelsActivity _parentActivity;

        /// <summary>
        /// Hooks process-wide unhandled-exception events so each exception is written to the
        /// console and to the Android log under the "nordaRex" tag. The events are static, so each
        /// OnCreate adds one more pair of handlers alongside any already registered. The handlers
        /// only log and do not mark the exception as handled.
        /// </summary>
        void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());

                for (int i = 0; i < 10000; i++) { /* do nothing - give the logging time to complete */}
                Console.WriteLine("Mono: Exception handling completed");

                Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) =>
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());

                for (int i = 0; i < 10000; i++) { /* do nothing - give the logging time to complete */}
                Console.WriteLine("AndroidEnvironment: Exception handling completed");

                Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ProcessUnhandledExceptions();
        }

        /// <summary>
        /// The layout is inflated without a parent, so container is not used as the root for the
        /// XML's layout parameters.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LabelsUsersLayout, null);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            _parentActivity = activity as LabelsActivity;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The list view must be looked up before FillTheListViewsWithData, which writes its
            // Adapter.
            InitializeUIElements(view);

            // The subscription is removed in OnDestroyView.
            if (_parentActivity != null)
                _parentActivity.DataReceivedEvent += LabelsUsersFragment_DataReceived;

            // Initial fill; OnResume fills again soon after, so a newly shown fragment builds its
            // adapter twice.
            FillTheListViewsWithData();
        }

        public override void OnDestroyView()
        {
            if (_parentActivity != null)
                _parentActivity.DataReceivedEvent -= LabelsUsersFragment_DataReceived;

            base.OnDestroyView();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Rebuilds from the current static list each time the fragment returns to the
            // foreground.
            FillTheListViewsWithData();
        }

        private void InitializeUIElements(Android.Views.View view)
        {
            ListViewOfUsers = view.FindViewById<ListView>(Resource.Id.LV_Users);
        }

        /// <summary>
        /// FillTheListViewsWithData marshals its work to the UI thread, so this handler may be
        /// invoked from any thread.
        /// </summary>
        private void LabelsUsersFragment_DataReceived()
        {
            FillTheListViewsWithData();
        }

        /// <summary>
        /// Needs both _parentActivity and ListViewOfUsers, so it only works after OnAttach and
        /// OnViewCreated. It builds a new adapter each time instead of changing the old one:
        /// filter, wrap, sort, then invalidate so the visible rows redraw.
        /// </summary>
        private void FillTheListViewsWithData()
        {
            _parentActivity.RunOnUiThread(() =>
            {
                ListViewOfUsers.Adapter = new LabelsUsersAdapter(Activity, ExtendAndSortTheListOfUsers(FilterUsersByCode(LabelsActivity.ListOfAllUsers)));
                ListViewOfUsers.InvalidateViews();
            });
        }

        /// <summary>
        /// Keeps users whose Code is non-empty and parses to at most 499: "12" and "499" stay,
        /// "500" is dropped, and a null or empty Code is skipped. A Code that is not an integer
        /// makes int.Parse throw out of this method. Null or empty input gives an empty list, never
        /// null.
        /// </summary>
        private List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition> FilterUsersByCode(List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition> listOfAllUsers)
        {
            List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition> resultList = new List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition>();

            if (listOfAllUsers != null && listOfAllUsers.Count > 0)
            {
                foreach (HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition rcAlarmZoneUserGroupPartition in listOfAllUsers)
                {
                    if (!string.IsNullOrEmpty(rcAlarmZoneUserGroupPartition.Code) && int.Parse(rcAlarmZoneUserGroupPartition.Code) <= 499)
                        resultList.Add(rcAlarmZoneUserGroupPartition);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Replaces the contents of _listOfAllExtendedUsers with one wrapper per user, none flagged
        /// as add-new. With null input the previous contents are kept and re-sorted.
        /// FilterUsersByCode never returns null, so on the path from FillTheListViewsWithData the
        /// list is always rebuilt.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> ExtendAndSortTheListOfUsers(List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition> listOfAllUsers)
        {
            if (listOfAllUsers != null)
            {
                _listOfAllExtendedUsers.Clear();
                foreach (HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition rcAlarmZoneUserGroupPartition in listOfAllUsers)
                {
                    _listOfAllExtendedUsers.Add(new AlarmZoneUserGroupPartitionExtended
                    {
                        RCAlarmZoneUserGroupPartition = rcAlarmZoneUserGroupPartition,
                        IsAddNewProperty = false
                    });
                }
            }

            return SortTheListByUsersCodeAsc(_listOfAllExtendedUsers);
        }

        /// <summary>
        /// Returns a new list sorted by Code, with one add-new entry appended whose inner record is
        /// a freshly constructed empty object. Codes compare as strings, so "3", "12", "250" sort
        /// to "12", "250", "3", and the adapter then gets four entries.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> SortTheListByUsersCodeAsc(List<AlarmZoneUserGroupPartitionExtended> listOfAllExtendedUsers)
        {
            if (listOfAllExtendedUsers != null)
            {
                var sortedList = listOfAllExtendedUsers.OrderBy(x => x.RCAlarmZoneUserGroupPartition.Code).ToList();

                // Appended after sorting so the add-user row always appears at the bottom.
                sortedList.Add(new AlarmZoneUserGroupPartitionExtended { RCAlarmZoneUserGroupPartition = new HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition(), IsAddNewProperty = true });

                return sortedList;
            }

            return new List<AlarmZoneUserGroupPartitionExtended>();
        }
    }
}
