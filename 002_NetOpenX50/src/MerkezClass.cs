/*
 * Wraps the Merkez COM class, whose only member, HataVer at DispId 204, is forwarded to the COM
 * object like its counterparts in the other classes.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("468A9900-22D4-425F-BEC6-A2B1E07DB661")]
    [System.Runtime.InteropServices.CoClass(typeof(MerkezClass))]
    public interface Merkez : IMerkez
    {
    }

    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("468A9900-22D4-425F-BEC6-A2B1E07DB661")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(16)))]
    public class MerkezClass : IMerkez, Merkez
    {
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(65)))]
        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern void HataVer(System.Int32 Kod, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Hata, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Detay);
    }
}
