/*
 * Builds the query string for a list request from paging, expand, sort, field, filter and extra
 * parameters. ToString picks one paging mode and appends each optional part that is set. GetFields
 * and GetSort join their list items with commas.
 */
using System.Collections.Generic;

using System.Web;
using NetOpenX.Rest.Client.Helper;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class SelectFilter
    {
        public int Limit { get; set; }
        public int Offset { get; set; }
        public string ExpandLevel { get; set; }
        public List<SortParam> Sort { get; set; }
        public List<string> Fields { get; set; }
        public string Filter { get; set; }
        public bool First { get; set; }
        public bool Last { get; set; }
        public List<string> CustomParam { get; set; } 

        public override string ToString()
        {
            string result = "";

            // First wins over Last, and either one replaces limit and offset; one of the three
            // branches always runs, so the result always starts with a question mark.
            if (First)
                result += string.Format("?first={0}", "true");
            else if (Last)
                result += string.Format("?last={0}", "true");
            else
            {
                // A Limit of zero or less becomes 10, so Limit 0 with Offset 20 yields
                // ?limit=10&offset=20.
                result += string.Format("?limit={0}", Limit <= 0 ? 10 : Limit);
                result += string.Format("&offset={0}", this.Offset);

            }

            if (UtiliyExtentions.isAssigned(ExpandLevel))
                result += string.Format("&expand={0}", ExpandLevel);
            if (UtiliyExtentions.HasItems(Sort))
                result += string.Format("&sort={0}", GetSort());
            if (UtiliyExtentions.HasItems(Fields))
                result += string.Format("&fields={0}", GetFields());
            // Only the filter is URL-encoded, so a filter of a b becomes &q=a+b, while expand,
            // sort, fields and custom items go in exactly as given.
            if (UtiliyExtentions.isAssigned(Filter))
                result += string.Format("&q={0}", HttpUtility.UrlEncode(Filter));
            if (UtiliyExtentions.HasItems(CustomParam))
                foreach (string item in CustomParam)
                    result += "&" + item;

            return result;
        }

        /// <summary>
        /// Joins Fields with commas and no spaces, so A and B give A,B; an empty list gives an
        /// empty string.
        /// </summary>
        public string GetFields()
        {
            string result = "";
            bool first = true;
            foreach (string field in Fields)
            {
                if (first)
                    first = false;
                else
                    result += ",";

                result += field;
            }
            return result;
        }

        /// <summary>
        /// Joins the text of each SortParam with commas, keeping list order.
        /// </summary>
        public string GetSort()
        {
            string result = "";
            bool first = true;
            foreach (var srt in Sort)
            {
                if (first)
                    first = false;
                else
                    result += ",";

                result += srt.ToString();
            }
            return result;
        }
    }
}
