/*
 * Checks phone numbers and email addresses with regular expressions; the email pattern is compiled
 * once into a static field, while the phone patterns are built on each call.
 */
using System.Text.RegularExpressions;

namespace PELNOTOR.Mobile
{
    public static class Validator
    {
        static Regex ValidEmailRegex = CreateValidEmailRegex();
    
        private static Regex CreateValidEmailRegex()
        {
            string validEmailPattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|"
                + @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)"
                + @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";

            return new Regex(validEmailPattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// "+4512345678" and "004512345678" pass; "12345" fails.
        /// </summary>
        public static bool PhoneIsValid(string phoneNumber)
        {
            Regex regex1 = new Regex(@"^\+\d+$", RegexOptions.IgnoreCase);
            Regex regex2 = new Regex(@"^00\d+$", RegexOptions.IgnoreCase);
            return (regex1.IsMatch(phoneNumber) || regex2.IsMatch(phoneNumber));
        }

        internal static bool EmailIsValid(string emailAddress)
        {
            return ValidEmailRegex.IsMatch(emailAddress);
        }
    }
}
