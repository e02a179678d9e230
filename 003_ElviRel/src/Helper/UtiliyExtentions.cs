/*
 * Null-and-emptiness checks, exception text and enum-to-label helpers written as extension
 * methods. Because they are extensions, the checks can be called on a null reference without
 * throwing.
 */
using System;
using System.Collections;
using System.Data;
namespace ElviRel.Helper
{
    public static class UtiliyExtentions
    {
        /// <summary>
        /// Returns false for null, empty or whitespace-only text; for example, "   " gives false
        /// and " a " gives true.
        /// </summary>
        public static bool isAssigned(this string tmp)
        {
            if (tmp == null || string.Empty == tmp || tmp.Trim().Length == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Treats DBNull like null, so database cell values test the same way. String arguments
        /// bind to the string overload instead, and the short-circuit in HasItems keeps a null
        /// table from reaching Rows.
        /// </summary>
        public static bool isAssigned(this object tmp)
        {
            if (tmp == null || tmp is System.DBNull)
                return false;
            return true;
        }

        public static bool HasItems(this DataTable dt)
        {
            return dt.isAssigned() && dt.Rows.Count > 0;
        }
        public static bool isNotAssigned(this string tmp)
        {
            if (tmp == null || string.Empty == tmp || tmp.Trim().Length == 0)
                return true;
            return false;
        }
        public static bool isNotAssigned(this object tmp)
        {
            if (tmp == null || tmp is System.DBNull)
                return true;
            return false;
        }

        public static string GetError(this Exception ex, bool includeSource = true, bool includeInner = false)
        {
            // Example with includeInner true: "Timeout | App | Closed | Lib". The inner part is
            // added only when an inner exception exists.
            return ex.Message + (includeSource ? " | " + ex.Source : "") + (includeInner && ex.InnerException.isAssigned() ? " | " + ex.InnerException.Message + " | " + ex.InnerException.Source : "");
        }

        public static bool HasItems(this IList list)
        {
            if (list.isAssigned() && list.Count > 0) return true;
            return false;
        }

        public static string ConvertToTr(this string txt)
        {
            // Chained Replace calls, each a full pass over the string; a null argument throws.
            return txt.Replace('Ð', 'Ğ').Replace('Þ', 'Ş').Replace('Ý', 'İ').Replace('ð', 'ğ').Replace('ü', 'ü').Replace('þ', 'ş').Replace('ý', 'ı');
        }

        public static string FrequencyTypeToStr(this Models.FrequencyType pFrequencyType)
        {
            // Any value outside the three enum members falls to the default label, including an
            // integer cast to FrequencyType.
            switch (pFrequencyType)
            {
                case Models.FrequencyType.ftMinutes:
                    return "Dakika";
                case Models.FrequencyType.ftHour:
                    return "Saat";
                case Models.FrequencyType.ftDay:
                    return "Gün";
                default:
                    return "Saniye";
            }
        }


    }
}
