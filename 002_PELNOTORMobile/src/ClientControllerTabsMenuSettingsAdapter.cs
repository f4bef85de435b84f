/*
 * Feeds a list view with menu settings, one row per entry, each showing only its name. The adapter
 * reads a public list of ClientControllerTabsActivity.MenuSetting items that callers may replace
 * or edit. It treats a null list, or a position past its end, as empty.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using System;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Holds one setting: a numeric id, an untyped owner, and code, name and parameter strings that
    /// start empty rather than null.
    /// </summary>
    public class MenuSetting
    {
        public int SettingID;
        public object SettingOwner = null;
        public string SettingCode = String.Empty;
        public string SettingName = String.Empty;
        public string SettingParameters = String.Empty;
    }

    class ClientControllerTabsMenuSettingsAdapter : BaseAdapter
    {
        private Activity _activity;
        /// <summary>
        /// Public, so callers can swap or edit the rows directly; every member reads it again on
        /// each call.
        /// </summary>
        public List<ClientControllerTabsActivity.MenuSetting> MenuSettingList;

        public ClientControllerTabsMenuSettingsAdapter(Activity activity, List<ClientControllerTabsActivity.MenuSetting> menuSettingList)
        {
            _activity = activity;
            MenuSettingList = menuSettingList;
        }

        public override int Count
        {
            get
            {
                if (MenuSettingList == null)
                {
                    return 0;
                }

                return MenuSettingList.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            if (MenuSettingList == null || MenuSettingList.Count <= position)
            {
                return null;
            }

            // Packs a row as a three-element array ordered SettingCode, SettingName,
            // SettingParameters.
            return new Java.Lang.Object[] { MenuSettingList[position].SettingCode, MenuSettingList[position].SettingName, MenuSettingList[position].SettingParameters };
        }

        public override long GetItemId(int position)
        {
            if (MenuSettingList == null || MenuSettingList.Count <= position)
            {
                return 0;
            }

            // The row id is the setting's own SettingID, not its position.
            return MenuSettingList[position].SettingID;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (MenuSettingList == null || MenuSettingList.Count <= position)
                {
                    return null;
                }

                var view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDashboardMenuSettings, null);
                }

                if (view == null)
                {
                    return null;
                }
                TextView settingName = view.FindViewById<TextView>(Resource.Id.clientDashboardSettingName);

                if (settingName != null)
                {
                    settingName.Text = MenuSettingList[position].SettingName;
                }

                return view;
            }
            catch (Exception)
            {
                // If binding fails, the recycled view or a fresh unbound row is returned, so the
                // list still gets a view.
                var view = convertView;

                if (view == null)
                {
                    view = _activity.LayoutInflater.Inflate(Resource.Layout.ClientDashboardMenuSettings, null);
                }

                return view;
            }
        }
    }
}
