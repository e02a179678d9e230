/*
 * Declares the COM interface for a quality control slip: load it by number, open, save, close or
 * delete the record, and manage its lines and each line's measurements. Lines are reached by one
 * integer index, and measurements by a line index plus a measurement index, so a measurement is
 * always addressed through its line. Success comes back as a bool, but a failing HRESULT is turned
 * into a COMException instead, so callers have to handle both.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1040), Guid("0DB1CC98-A0D8-4FD0-886D-B310283CA060")]
    public interface IKaliteKontrol
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1aa)]
        void FisYukle([In, MarshalAs(UnmanagedType.BStr)] string KaliteKontrolNo);
        [DispId(0x1ab), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0x1ac), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KaydiSil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1ad)]
        bool KayitAc();
        /// <summary>
        /// The id 430 is 0x1ae written in decimal, which continues the 0x1aa to 0x1ad run of the
        /// record methods.
        /// </summary>
        [DispId(430), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KayitKapat([In] TKapatmaTipi KapatmaTipi);
        /// <summary>
        /// Returned lines and measurements arrive as runtime callable wrappers, which keep the COM
        /// object alive until they are released or collected.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        KaliteKontrolHareket YeniHareket();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] [return: MarshalAs(UnmanagedType.Interface)]
        KaliteKontrolHareket HareketGetir([In] int Index);
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)]
        int HareketCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        bool HareketKaydet();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool HareketSil();
        /// <summary>
        /// YeniOlcum takes the owning line's index and a measurement code. OlcumGetir takes two
        /// indexes, and OlcumCount(HareketIndex) tells how many measurements that line holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)] [return: MarshalAs(UnmanagedType.Interface)]
        KaliteKontrolOlcum YeniOlcum([In] int HareketIndex, [In, MarshalAs(UnmanagedType.BStr)] string OlcumKodu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] [return: MarshalAs(UnmanagedType.Interface)]
        KaliteKontrolOlcum OlcumGetir([In] int HareketIndex, [In] int OlcumIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)] [return: MarshalAs(UnmanagedType.I4)]
        int OlcumCount([In] int HareketIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        bool OlcumKaydet();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        bool OlcumSil();
    }
}
