using System;

namespace PELNOTOR.Common.BLL
{
    /// <summary>
    /// Which field GeneralDeviceDataListeners filters the devices by.
    /// </summary>
    public enum FilterNameEnum
    {
        IMEI = 2,
        ControllerName = 3,
        HAUsername = 4,
        SiteNo = 5
    }

    /// <summary>
    /// How a failed call is classed by CommonAdministrationClient.
    /// </summary>
    public enum ExceptionType
    {
        None = 0,
        Communication = 1,
        Generic = 2
    }

    /// <summary>
    /// Kinds of server events the long poll waits for; the values are bits of the wait mask
    /// (2 = alarm messages, 4 = camera snapshots, as ClientControllerTabsActivity passes them).
    /// </summary>
    [Flags]
    public enum ServerEventsMask
    {
        AlarmMessages = 2,
        DBCameraSnapshots = 4
    }

    /// <summary>
    /// Why a camera snapshot request ended without a picture.
    /// </summary>
    public enum SnapshotError
    {
        None = 0,
        Generic = 1,
        Communication = 2,
        Navigation = 3
    }
}
