using System;

namespace PELNOTOR.Common.BLL.Helpers
{
    /// <summary>
    /// Converts between UTC and the wall-clock time of a device's time zone. The server gives
    /// devices Windows ids such as "GMT Standard Time"; ConvertTimeZoneIDToOlsonID turns them into
    /// Olson (IANA) ids such as "Europe/London". The conversions accept both kinds. An empty or
    /// unknown id, or a time the zone cannot convert, gives the time back unchanged.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// dateTime is read as UTC whatever its Kind; the result is the zone's wall-clock time
        /// with Kind Unspecified.
        /// </summary>
        public static DateTime ConvertTimeFromUTC(DateTime dateTime, string timeZoneId)
        {
            TimeZoneInfo timeZone = FindTimeZone(timeZoneId);
            if (timeZone == null)
            {
                return dateTime;
            }

            try
            {
                DateTime result = TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc), timeZone);
                return DateTime.SpecifyKind(result, DateTimeKind.Unspecified);
            }
            catch (ArgumentException)
            {
                return dateTime;
            }
        }

        /// <summary>
        /// dateTime is read as the zone's wall-clock time whatever its Kind; the result has Kind
        /// Utc, so ToLocalTime() gives the phone's local time.
        /// </summary>
        public static DateTime ConvertTimeToUTC(DateTime dateTime, string timeZoneId)
        {
            TimeZoneInfo timeZone = FindTimeZone(timeZoneId);
            if (timeZone == null)
            {
                return dateTime;
            }

            try
            {
                return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), timeZone);
            }
            catch (ArgumentException)
            {
                // A time skipped by a daylight-saving change cannot be converted.
                return dateTime;
            }
        }

        /// <summary>
        /// Windows id to Olson id. An id that is already an Olson id, or that is not known, comes
        /// back as it is.
        /// </summary>
        public static string ConvertTimeZoneIDToOlsonID(string timeZoneId)
        {
            string olsonId;
            if (!string.IsNullOrEmpty(timeZoneId) && TimeZoneInfo.TryConvertWindowsIdToIanaId(timeZoneId, out olsonId))
            {
                return olsonId;
            }
            return timeZoneId;
        }

        /// <summary>
        /// Null for an empty or unknown id.
        /// </summary>
        private static TimeZoneInfo FindTimeZone(string timeZoneId)
        {
            if (string.IsNullOrEmpty(timeZoneId))
            {
                return null;
            }

            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
