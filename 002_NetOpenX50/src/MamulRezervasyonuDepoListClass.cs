/*
 * Wraps a COM list object with two calls: Get returns the MamulRezervasyonuDeposu at an Int32
 * index, and TumunuSecVeyaKaldir applies one Boolean to the list.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("7A24A132-5512-480C-9297-D19190765B95")]
    [System.Runtime.InteropServices.CoClass(typeof(MamulRezervasyonuDepoListClass))]
    public interface MamulRezervasyonuDepoList : IMamulRezervasyonuDepoList
    {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.Guid("7A24A132-5512-480C-9297-D19190765B95")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    public class MamulRezervasyonuDepoListClass : IMamulRezervasyonuDepoList, MamulRezervasyonuDepoList
    {
        /// <summary>
        /// The result is an interface pointer wrapped for managed use; which index values are valid
        /// is decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MamulRezervasyonuDeposu Get(System.Int32 Index);

        /// <summary>
        /// The single Sec value goes to the server unchanged as a COM boolean.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        public virtual extern void TumunuSecVeyaKaldir(System.Boolean Sec);
    }
}
