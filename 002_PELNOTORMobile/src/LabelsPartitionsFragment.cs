/*
 * Shows the alarm partitions and keeps them refreshed. It takes the shared
 * LabelsActivity.ListOfAllPartitions, wraps each partition with an "add new" flag set to false,
 * and sorts them by code. A single flagged marker entry is then appended so the adapter draws an
 * add row last. Refreshes happen on view creation, on resume, and whenever the parent raises
 * DataReceivedEvent. The subscription lives from OnViewCreated to OnDestroyView, so a destroyed
 * view is never refilled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Views;
using Android.OS;

using PELNOTOR.Mobile.Library;
using HomeAutomation.DB.LINQ;
using NordaRex.Common.Administration.BLL;
using HomeAutomation.Configuration;
using HomeAutomation;
using PELNOTOR.Mobile.Translations;
using PELNOTOR.Mobile.Classes;
using Android.Widget;
using Android.Content;
using NordaRex.Common;

using Android.Support.V7.App;
using Android.Support.V4.App;
using AlertDialog = Android.App.AlertDialog;

namespace PELNOTOR.Mobile
{
    public class LabelsPartitionsFragment : Android.Support.V4.App.Fragment
    {
        #region Private members

        /// <summary>
        /// Stays null until InitializeUIElements runs. FillTheListViewsWithData checks it before
        /// use, because the data event can fire at any time.
        /// </summary>
        private Android.Widget.ListView ListViewPartitions;

        private LabelsActivity _parentActivity;

        /// <summary>
        /// This buffer is reused across refreshes and cleared before each rebuild. The sorted copy
        /// handed to the adapter is a separate list.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> _listOfAllExtendedPartitions = new List<AlarmZoneUserGroupPartitionExtended>();

        #endregion

        #region Error handling methods

        /// <summary>
        /// Adds global logging handlers for unhandled exceptions. They are attached to static
        /// events, so each call adds another pair.
        /// </summary>
        private void ProcessUnhandledExceptions()
        {
            AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e)
            {
                Console.WriteLine("Exception caught through Mono " + e.ExceptionObject.ToString());
                //  this code is executed before we are informed of the exception.
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("Mono: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.ExceptionObject.ToString());
            };

            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += delegate (object sender, Android.Runtime.RaiseThrowableEventArgs e)
            {
                Console.WriteLine("Exception caught through AndroidEnvironment " + e.Exception.ToString());
                //  this code is excecuted before we are informed of the exception.
                for (int i = 0; i < 10000; i++) ;
                Console.WriteLine("AndroidEnvironment: Exception handling completed");
                Android.Util.Log.Error("nordaRex", "NewLoginActivity: " + e.Exception.ToString());
            };
        }

        #endregion

        #region Respond to UI events

        /// <summary>
        /// Installs the exception logging each time the fragment is created.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ProcessUnhandledExceptions();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.LabelsPartitionsFragment_UX, null);
        }

        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);
            _parentActivity = activity as LabelsActivity;
        }

        /// <summary>
        /// Subscribes before the first fill so that no data update is missed between the two steps.
        /// OnDestroyView removes the same delegate, which keeps subscriptions from piling up across
        /// view recreation.
        /// </summary>
        public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            this.InitializeUIElements(view);
            if (_parentActivity != null)
            {
                // Subscribed on each view creation and removed in OnDestroyView.
                _parentActivity.DataReceivedEvent += FillTheListViewsWithData;
            }
            this.FillTheListViewsWithData();
        }

        /// <summary>
        /// Unsubscribes before the view is torn down. A later event therefore cannot touch a list
        /// view that is gone.
        /// </summary>
        public override void OnDestroyView()
        {
            if (_parentActivity != null)
                _parentActivity.DataReceivedEvent -= FillTheListViewsWithData;

            base.OnDestroyView();
        }

        /// <summary>
        /// Refills on resume, so added, edited or deleted partitions show up when the user returns.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            this.FillTheListViewsWithData();
        }

      

        private void InitializeUIElements(View view)
        {
            this.ListViewPartitions = (ListView)view.FindViewById(Resource.Id.listViewPartitions);          
        }

        #endregion

        #region Data Gathering methods

        /// <summary>
        /// Dispatches to the UI thread because DataReceivedEvent may be raised off it. If the list
        /// view is not yet found, it skips the update. Each call builds a new adapter from the
        /// current shared partition list.
        /// </summary>
        private void FillTheListViewsWithData()
        {
            _parentActivity.RunOnUiThread(() =>
            {
                if (this.ListViewPartitions != null)
                {
                    ListViewPartitions.Adapter = new LabelsPartitionsAdapter(
                                                                            this.Activity,
                                                                        ExtendAndSortTheListOfpartitions(LabelsActivity.ListOfAllPartitions)
                                                                        );
                    ListViewPartitions.InvalidateViews();
                }
            });
        }

        /// <summary>
        /// When the input is null, the buffer is not cleared and the previous partitions are sorted
        /// and shown again. A non-null empty input gives a list holding only the add row.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> ExtendAndSortTheListOfpartitions( List<AlarmZoneUserGroupPartition> listOfAllPartitions)
        {
            if (listOfAllPartitions != null)
            {
                // Clearing first keeps repeated refreshes from duplicating entries in the reused
                // buffer.
                _listOfAllExtendedPartitions.Clear();

                foreach (AlarmZoneUserGroupPartition _partition in listOfAllPartitions)
                {
                    _listOfAllExtendedPartitions.Add(new AlarmZoneUserGroupPartitionExtended
                    {
                        RCAlarmZoneUserGroupPartition = _partition,
                        IsAddNewProperty = false
                    });
                }
            }

            return SortTheListByPartitionCodeAsc(_listOfAllExtendedPartitions);
        }

        /// <summary>
        /// Sorts by partition code and appends the add marker, so the add row is always last.
        /// </summary>
        private List<AlarmZoneUserGroupPartitionExtended> SortTheListByPartitionCodeAsc( List<AlarmZoneUserGroupPartitionExtended> listOfAllExtendedPartitions)
        {
            if (listOfAllExtendedPartitions!=null)
            {
                // Codes are compared as text, not as numbers. For example, codes "2", "10" and "1"
                // come out as "1", "10", "2".
                List<AlarmZoneUserGroupPartitionExtended> SortedList = listOfAllExtendedPartitions.OrderBy(x => x.RCAlarmZoneUserGroupPartition.Code).ToList();

                // The marker carries an empty partition object instead of null, so code reading
                // RCAlarmZoneUserGroupPartition on any entry does not hit a null partition.
                SortedList.Add(new AlarmZoneUserGroupPartitionExtended
                {
                    RCAlarmZoneUserGroupPartition = new AlarmZoneUserGroupPartition(),
                    IsAddNewProperty=true
                });

                return SortedList;
            }

            // A null input yields an empty list with no add row at all.
            return new List<AlarmZoneUserGroupPartitionExtended>();
        }
        #endregion
    }


    #region Extended class
    /// <summary>
    /// Pairs a partition with a flag that tells the adapter whether this entry is the trailing "add
    /// new" marker rather than a real partition.
    /// </summary>
    public class AlarmZoneUserGroupPartitionExtended
    {
        public AlarmZoneUserGroupPartition RCAlarmZoneUserGroupPartition { get; set; }

        public bool IsAddNewProperty { get; set; }
    }
    #endregion
}
