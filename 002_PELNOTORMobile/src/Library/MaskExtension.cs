/*
 * Returns true when client preferences report camera settings for the given IMEI, and also when
 * that lookup throws; otherwise returns false.
 */
using Android.Content;
using System;

namespace PELNOTOR.Mobile.Library
{
    public static class MaskExtension
    {
        public static bool ShouldRequestSnapshotsAlso(Context context, string imei)
        {
            try
            {
                if (ClientPreferences.GetHasCameraSettings(context, imei) == true)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
