/*
 * Wraps a COM list object with the same two DispIds as MamulRezervasyonuDepoListClass, 202 and
 * 203. Here Get returns a MamulRezervasyonuSiparisSecim at an Int32 index.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("24F7E4F4-3740-4935-B6AA-3993730E645D")]
    [System.Runtime.InteropServices.CoClass(typeof(MamulRezervasyonuSiparisSecimListClass))]
    public interface MamulRezervasyonuSiparisSecimList : IMamulRezervasyonuSiparisSecimList
    {
    }

    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("24F7E4F4-3740-4935-B6AA-3993730E645D")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    public class MamulRezervasyonuSiparisSecimListClass : IMamulRezervasyonuSiparisSecimList, MamulRezervasyonuSiparisSecimList
    {
        [System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MamulRezervasyonuSiparisSecim Get(System.Int32 Index);

        /// <summary>
        /// Sec is passed unchanged, so a single call covers the whole list instead of one Get per
        /// element.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        public virtual extern void TumunuSecVeyaKaldir(System.Boolean Sec);
    }
}
