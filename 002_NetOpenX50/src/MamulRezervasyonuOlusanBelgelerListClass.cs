/*
 * Wraps a read-only COM list: its one method, Get, returns the MamulRezervasyonuOlusanBelge at an
 * Int32 index.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("DC50D517-6F26-4885-A713-CA7E3FD5C56F")]
    [System.Runtime.InteropServices.CoClass(typeof(MamulRezervasyonuOlusanBelgelerListClass))]
    public interface MamulRezervasyonuOlusanBelgelerList : IMamulRezervasyonuOlusanBelgelerList
    {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.Guid("DC50D517-6F26-4885-A713-CA7E3FD5C56F")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    public class MamulRezervasyonuOlusanBelgelerListClass : IMamulRezervasyonuOlusanBelgelerList, MamulRezervasyonuOlusanBelgelerList
    {
        /// <summary>
        /// The element comes back as an interface pointer, which the runtime wraps so that its
        /// members are also forwarded to the server; the list has no count or edit members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MamulRezervasyonuOlusanBelge Get(System.Int32 Index);
    }
}
