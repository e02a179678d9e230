using System.Linq;
using System.Text.RegularExpressions;

namespace welriDor.Common.Utility
{
    /// <summary>
    /// Text checks that 001 runs on statement lines before it matches or writes IBANs, account
    /// numbers and descriptions.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// True for a Turkish IBAN as the banks send it: "TR", two check digits and 22 digits,
        /// spaces allowed between groups.
        /// </summary>
        public static bool IsIbanMatch(string iban)
        {
            if (string.IsNullOrEmpty(iban))
                return false;
            return Regex.IsMatch(iban.Replace(" ", ""), "^TR[0-9]{24}$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// True when the text holds only zeros (spaces aside), as banks send an unknown account
        /// number.
        /// </summary>
        public static bool IsAllCharactersZero(string value)
        {
            string trimmed = value?.Replace(" ", "") ?? string.Empty;
            return trimmed.Length > 0 && trimmed.All(c => c == '0');
        }

        /// <summary>
        /// Replaces the Turkish letters with their plain Latin forms, so texts written with and
        /// without them compare equal.
        /// </summary>
        public static string ToEng(string text)
        {
            if (text == null)
                return null;
            return text.Replace('ç', 'c').Replace('Ç', 'C').Replace('ğ', 'g').Replace('Ğ', 'G')
                       .Replace('ı', 'i').Replace('İ', 'I').Replace('ö', 'o').Replace('Ö', 'O')
                       .Replace('ş', 's').Replace('Ş', 'S').Replace('ü', 'u').Replace('Ü', 'U');
        }
    }
}
