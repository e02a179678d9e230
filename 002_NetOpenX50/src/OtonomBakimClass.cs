/*
 * Wraps a creatable COM object through four bool-returning calls (BelgeYukle, yeniFis, Kaydet,
 * Sil), a string lookup keyed by Seri and an indexed getter for OtonomBakimIslemi children. The
 * wrapper stores nothing, and every call is forwarded by dispatch ID. Kaydet and Sil take no
 * arguments, so they can only act on state the COM object already holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("07C25C3D-DB4F-45C0-9132-DD44B0BF2C2B")]
    [CoClass(typeof(OtonomBakimClass))]
    public interface OtonomBakim : IOtonomBakim
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("07C25C3D-DB4F-45C0-9132-DD44B0BF2C2B")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OtonomBakimClass : OtonomBakim, IOtonomBakim
    {
        /// <summary>
        /// False comes back as an ordinary result, while a failing HRESULT is thrown as an
        /// exception by the interop layer, so callers have to handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(207)]
        public virtual extern bool BelgeYukle([MarshalAs(UnmanagedType.BStr), In] string BelgeNo);
        /// <summary>
        /// TanimTipi crosses as the integer value of the TBkmEmriMakTip enum, and MakineKaynakId as
        /// a 32-bit int.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool yeniFis([In] TBkmEmriMakTip TanimTipi, [In] int MakineKaynakId);
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SonFisNumarasi([MarshalAs(UnmanagedType.BStr), In] string Seri);
        /// <summary>
        /// Index is passed through without a bounds check, and the result is a COM interface
        /// pointer wrapped as OtonomBakimIslemi.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OtonomBakimIslemi GetOtonomBakimIslemi([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(212)]
        public virtual extern bool Kaydet();
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Sil();
    }
}
