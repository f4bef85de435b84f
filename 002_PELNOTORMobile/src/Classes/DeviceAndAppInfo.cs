using System;
using Android.Content;
using Android.Content.PM;
using Plugin.DeviceInfo;

namespace PELNOTOR.Mobile.Classes
{
    /// <summary>
    /// Device and app info.
    /// </summary>
    public static class DeviceAndAppInfo
    {
        /// <summary>
        /// Gets the build of the application.
        /// </summary>
        /// <returns>The application build and "0" if any exception.</returns>
        /// <param name="applicationContext">Application context.</param>
        public static string GetApplicationBuild(Context applicationContext) {
            try
            {
                // Any failure, including a null context, gives "0", so the log record always has a
                // value.
                string versionNumber = applicationContext.PackageManager.GetPackageInfo(applicationContext.PackageName, 0).VersionCode.ToString();
                if (!string.IsNullOrEmpty(versionNumber))
                {
                    return versionNumber;
                }
            }
            catch (Exception)
            {
                return "0";
            }
            return "0";
        }

        /// <summary>
        /// Gets the version of the application.
        /// </summary>
        /// <returns>The application version and "0" if any exception.</returns>
        /// <param name="applicationContext">Application context.</param>
        public static string GetApplicationVersion(Context applicationContext)
        {
            try
            {
                // Any failure, or an empty version name, gives "0".
                string versionName = applicationContext.PackageManager.GetPackageInfo(applicationContext.PackageName, 0).VersionName;
                if (!string.IsNullOrEmpty(versionName))
                {
                    return versionName;
                }
            }
            catch (Exception)
            {
                return "0";
            }
            return "0";
        }
        
        /// <summary>
        /// Gets the model of the mobile.
        /// </summary>
        /// <returns>The mobile model.</returns>
        public static string GetMobileModel()
        {
            try
            {
                // Any failure, or an empty model, gives "Unknown".
                string model = CrossDeviceInfo.Current.Model;
                if (!string.IsNullOrEmpty(model))
                {
                    return model;
                }
            }
            catch (Exception)
            {
                return "Unknown";
            }
            return "Unknown";
        }
        
        /// <summary>
        /// Gets the mobile OS.
        /// </summary>
        /// <returns>The mobile os.</returns>
        public static string GetMobileOS()
        {
            try
            {
                // Any failure gives "Unknown".
                string os = CrossDeviceInfo.Current.Platform.ToString();
                if (!string.IsNullOrEmpty(os))
                {
                    return os;
                }
            }
            catch (Exception)
            {
                return "Unknown";
            }
            return "Unknown";
        }
        
        /// <summary>
        /// Gets the mobile os version.
        /// </summary>
        /// <returns>The mobile os version.</returns>
        public static string GetMobileOSVersion()
        {
            try
            {
                // Any failure, or an empty version, gives "Unknown".
                string osVesrion = CrossDeviceInfo.Current.Version;
                if (!string.IsNullOrEmpty(osVesrion))
                {
                    return osVesrion;
                }
            }
            catch (Exception)
            {
                return "Unknown";
            }
            return "Unknown";
        }
    }
}
