/*
 * Extension helpers: blank checks for strings and objects, a one-line exception summary and a
 * non-empty check for lists, where GetError and HasItems reuse the object check.
 */
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Helper
{
    [ComVisible(false)]
    public static class UtiliyExtentions
    {
        #region String extentions

        /// <summary>
        /// Whitespace-only text counts as unassigned, so null, "" and "  " all give false; a string
        /// held in an object variable binds to the object overload instead, which treats "" as
        /// assigned.
        /// </summary>
        public static bool isAssigned(this string tmp)
        {
            if (tmp == null || tmp == string.Empty || tmp.Trim().Length == 0) return false;
            else return true;
        }

        public static bool isAssigned(this object tmp)
        {
            if (tmp == null || tmp is DBNull) return false;
            else return true;
        }

        public static bool isNotAssigned(this string tmp)
        {
            if (tmp == null || tmp == string.Empty || tmp.Trim().Length == 0) return true;
            else return false;
        }

        public static bool isNotAssigned(this object tmp)
        {
            if (tmp == null || tmp is DBNull) return true;
            else return false;
        }

        #endregion String extentions

        #region Error extentions

        /// <summary>
        /// Joins the message and source with " | ", so message "Timeout" with source "Net" gives
        /// "Timeout | Net"; the inner exception's message and source are added only when
        /// includeInner is true and one exists.
        /// </summary>
        public static string GetError(this Exception ex, bool includeSource = true, bool includeInner = false) => ex.Message + (includeSource ? (" | " + ex.Source) : "") +
            (includeInner && isAssigned(ex.InnerException) ? " | " + ex.InnerException.Message + " | " + ex.InnerException.Source : "");

        #endregion Error extentions

        #region Collections extentions

        /// <summary>
        /// A null or DBNull list gives false, so a possibly missing list is tested in one call.
        /// </summary>
        public static bool HasItems(this System.Collections.IList list)
        {
            if (isAssigned(list) && list.Count > 0) return true;
            else return false;
        }

        #endregion Collections extentions

        #region Utiliy extentions

        //Bazı Türkçe Karakter Sorunlarını Gidermek İçin Yazılmıştır
        public static string ConvertToTr(this string txt) => txt.Replace('\xD0', '\x11E').Replace('\xDE', '\x15E').
                                                                Replace('\xDD', '\x130').Replace('\xF0', '\x11F').
                                                                Replace('\xFC', '\xFC').Replace('\xFE', '\x15F').Replace('\xFD', '\x131');

        #endregion Utiliy extentions
    }
}
