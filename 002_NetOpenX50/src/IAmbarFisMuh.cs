/*
 * Declares a dual, dispatchable COM interface whose members all run in the COM server, so the
 * managed declaration only describes the shape of each call. It carries the record, transaction,
 * log and block members under the same DispIds as the other IData-derived types here, plus
 * Calistir at id 410.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface, the declaration order fixes the vtable slots that early-bound
    /// calls use. Inserting, removing or reordering members would therefore send calls to the wrong
    /// COM method, even though late-bound calls by DispId would still work.
    /// </summary>
    [ComImport, Guid("9A8B9092-27FC-4FAF-B81E-E16EA054889D"), TypeLibType((short) 0x1040)]
    public interface IAmbarFisMuh : IData
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc), TypeLibFunc((short) 0x41)]
        void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        /// <summary>
        /// Because PreserveSig is not set, a failing HRESULT from the COM method is thrown as an
        /// exception rather than returned, and the bool is the COM method's own result.
        /// </summary>
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x133)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        void BeginIPSBlockData();
        [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndIPSBlockData();
        /// <summary>
        /// Calistir takes no arguments and returns nothing, so the caller learns of a failure only
        /// through the exception raised for a failing HRESULT.
        /// </summary>
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Calistir();
    }
}
