using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace PELNOTOR.Mobile.Classes
{
    /// <summary>
    /// Class that helps to convert various data types.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Is email valid flag.
        /// </summary>
        static bool isValidEmail;

        /// <summary>
        /// Convert string into BYTE array.
        /// </summary>
        /// <returns>The byte array from string.</returns>
        /// <param name="inputString">Input string.</param>
        public static byte[] ConvertStringToByteArray(string inputString)
        {
            // Decodes Base64. Null or empty input gives an empty array. Malformed input surfaces
            // as InvalidCastException, and the original exception is not kept.
            try
            {
                if (!string.IsNullOrEmpty(inputString))
                {
                    return Convert.FromBase64String(inputString);
                }
                return new byte[0];
            }
            catch (Exception)
            {
                throw new InvalidCastException();
            }            
        }
        
        /// <summary>
        /// Converts the byte array to string.
        /// </summary>
        /// <returns>The byte array to string.</returns>
        /// <param name="inputArray">Input array.</param>
        public static string ConvertByteArrayToString(byte[] inputArray)
        {
            try
            {
                if (null != inputArray && inputArray.Length > 0)
                {
                    return Convert.ToBase64String(inputArray);
                }
                // Null or empty input gives null rather than an empty string, unlike the reverse
                // conversion, which gives an empty array.
                return null;
            }
            catch (Exception)
            {
                throw new InvalidCastException();
            }
        }
        
        /// <summary>
        /// Convert the object into BYTE array by using binary serialization.
        /// </summary>
        /// <returns>Byte array.</returns>
        /// <param name="objToConvert">Object to convert.</param>
        public static byte[] ConvertObjectToByteArray(Object objToConvert)
        {
            // A null object gives null without serializing.
            if (null == objToConvert)
            {
                return null;
            }
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                // The object graph must be serializable; any failure is rethrown as
                // InvalidCastException.
                bf.Serialize(ms, objToConvert);
                return ms.ToArray();
            }
            catch (Exception)
            {
                throw new InvalidCastException();
            }
        }
        
        /// <summary>
        /// Converts the byte array into object.
        /// </summary>
        /// <returns>The byte array to object.</returns>
        /// <param name="inputArray">Input array.</param>
        public static Object ConvertByteArrayToObject(byte[] inputArray)
        {
            try
            {
                // Null or empty input gives null.
                if (null != inputArray && inputArray.Length > 0)
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    MemoryStream ms = new MemoryStream(inputArray);
                    Object obj = (Object)bf.Deserialize(ms);
                    ms.Close();
                    return obj;
                }
                return null;
            }
            catch (Exception)
            {
                throw new InvalidCastException();
            }            
        }

        /// <summary>
        /// Check if the email is valid.
        /// </summary>
        /// <returns>Validation flag.</returns>
        /// <param name="strIn">Email string.</param>
        public static bool IsValidEmail(string strIn)
        {
            // Reset on every call. EmailDomainMapper sets it to true when the domain cannot be
            // converted to ASCII.
            isValidEmail = false;
            if (string.IsNullOrEmpty(strIn))
            {
                // A null or empty address counts as valid.
                return true;
            }
            // Use IdnMapping class to convert Unicode domain names.
            try
            {
                strIn = Regex.Replace(strIn, @"(@)(.+)$", EmailDomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
            // Return false if strIn is invalid.
            if (isValidEmail)
            {
                // True here means the domain conversion failed.
                return false;
            }

            // Return true if strIn is in valid e-mail format.
            try
            {
                // The local part is either a quoted string or alphanumeric-bounded characters with
                // no consecutive dots. The domain is either a bracketed IPv4 address or dotted
                // labels ending in a 2 to 24 character top-level label. A timeout counts as
                // invalid.
                return Regex.IsMatch(strIn, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                                RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Email domains mapper.
        /// </summary>
        /// <returns>String with email domains mapped.</returns>
        /// <param name="match">Match object.</param>
        private static string EmailDomainMapper(Match match)
        {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();
            // Group 1 is the "@" and group 2 is everything after it.
            string domainName = match.Groups[2].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                isValidEmail = true;
            }
            // If conversion failed, the domain is returned unchanged.
            return match.Groups[1].Value + domainName;
        }
    }
}
