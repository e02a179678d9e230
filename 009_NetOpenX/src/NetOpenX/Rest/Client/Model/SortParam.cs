/*
 * One sort key. ToString gives the column, a space and the enum member name, and
 * SelectFilter.GetSort joins several keys with commas.
 */
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class SortParam
    {
        public string Column { get; set; }
        public SortParamType SortType { get; set; }

 
        public override string ToString()
        {
            return string.Format("{0} {1}", Column, SortType.ToString());
        }

    }
}
