/*
 * Shows the zones from LabelsActivity.ListOfAllZones in a list with an add-zone row at the bottom,
 * rendered by LabelsZonesAdapter. The lifecycle matches LabelsUsersFragment: capture the parent in
 * OnAttach, then find the list and subscribe to DataReceivedEvent in OnViewCreated. It refills on
 * view creation, on every resume and on each data event, and unsubscribes in OnDestroyView. Unlike
 * the users list, zones are not filtered by Code.
 */
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Util;
using PELNOTOR.Common.BLL.Helpers;
using PELNOTOR.Mobile.Classes;
using System;

namespace PELNOTOR.Mobile
{
    public class LabelsZonesFragment : Android.Support.V4.App.DialogFragment
    {
        /// <summary>
        /// Cleared and refilled on each refresh that has data; the adapter receives a sorted copy
        /// of it.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> _listOfAllExtendedZones = new List<AlarmZoneUserGroupPartitionExtended>();
        ListView ListViewOfZones = null;

        LabelsActivity _parentActivity;

        /// <summary>
        /// Adds process-wide exception logging; because the events are static, each OnCreate
        /// registers another pair of handlers.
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

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LabelsZonesLayout, null);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            _parentActivity = activity as LabelsActivity;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            InitializeUIElements(view);

            // The subscription is removed in OnDestroyView.
            if (_parentActivity != null)
                _parentActivity.DataReceivedEvent += LabelsZonesFragment_DataReceived;

            // First fill; OnResume triggers another one right after.
            FillTheListViewsWithData();
        }

        public override void OnDestroyView()
        {
            if (_parentActivity != null)
                _parentActivity.DataReceivedEvent -= LabelsZonesFragment_DataReceived;

            base.OnDestroyView();
        }

        public override void OnResume()
        {
            base.OnResume();

            FillTheListViewsWithData();
        }

        private void InitializeUIElements(Android.Views.View view)
        {
            ListViewOfZones = view.FindViewById<ListView>(Resource.Id.LV_Zones);
        }

        /// <summary>
        /// Refill on new data; the UI-thread switch happens inside FillTheListViewsWithData.
        /// </summary>
        private void LabelsZonesFragment_DataReceived()
        {
            FillTheListViewsWithData();
        }

        private void FillTheListViewsWithData()
        {
            _parentActivity.RunOnUiThread(() =>
            {
                // Passes the static zone list in without filtering; ListViewOfZones must already
                // have been set by OnViewCreated.
                ListViewOfZones.Adapter = new LabelsZonesAdapter(Activity, ExtendAndSortTheListOfZones(LabelsActivity.ListOfAllZones));
                ListViewOfZones.InvalidateViews();
            });
        }

        /// <summary>
        /// If ListOfAllZones is null, the zones from the previous refresh are kept and shown again,
        /// re-sorted; otherwise the cached list is cleared and refilled.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> ExtendAndSortTheListOfZones(List<HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition> listOfAllZones)
        {
            if (listOfAllZones != null)
            {
                _listOfAllExtendedZones.Clear();
                foreach (HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition rcAlarmZoneUserGroupPartition in listOfAllZones)
                {
                    _listOfAllExtendedZones.Add(new AlarmZoneUserGroupPartitionExtended
                    {
                        RCAlarmZoneUserGroupPartition = rcAlarmZoneUserGroupPartition,
                        IsAddNewProperty = false
                    });
                }
            }

            return SortTheListByPartitionCodeAsc(_listOfAllExtendedZones);
        }

        /// <summary>
        /// Sorts by Code as strings, so "2", "10" becomes "10", "2". It then appends the add-new
        /// marker last, which LabelsZonesAdapter renders as the add-zone row.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> SortTheListByPartitionCodeAsc(List<AlarmZoneUserGroupPartitionExtended> listOfAllExtendedZones)
        {
            if (listOfAllExtendedZones != null)
            {
                var sortedList = listOfAllExtendedZones.OrderBy(x => x.RCAlarmZoneUserGroupPartition.Code).ToList();

                sortedList.Add(new AlarmZoneUserGroupPartitionExtended { RCAlarmZoneUserGroupPartition = new HomeAutomation.DB.LINQ.AlarmZoneUserGroupPartition(), IsAddNewProperty = true });

                return sortedList;
            }

            return new List<AlarmZoneUserGroupPartitionExtended>();
        }
    }
}
