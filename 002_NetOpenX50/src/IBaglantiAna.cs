/*
 * Declares the dual COM interface IBaglantiAna, derived from IData, with the shared record,
 * transaction, log and block members and an Oku that takes only a CariKod. Calls go straight to
 * the COM server through the runtime, and the interface adds no managed logic, state or checks.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 0x1040 combines FDual and FDispatchable from TypeLibTypeFlags, so the methods occupy vtable
    /// slots in declaration order and are also reachable through IDispatch by their DispIds.
    /// </summary>
    [TypeLibType((short) 0x1040), Guid("FCFE0317-47D5-427F-8762-68E51728B61E"), ComImport]
    public interface IBaglantiAna : IData
    {
        /// <summary>
        /// The flags 0x41 mark HataVer as hidden and restricted in the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(0xcc)]
        void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        /// <summary>
        /// The int is produced by the COM object for the given TNDSTip, and the declaration places
        /// no bound on it.
        /// </summary>
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        void BeginIPSBlockData();
        [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndIPSBlockData();
        /// <summary>
        /// This Oku uses DispId 0x192 and one argument, while HizliTahsilatAnaClass declares an Oku
        /// at 0x198 with three arguments, so the same name maps to different COM members on each
        /// type.
        /// </summary>
        [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Oku([In, MarshalAs(UnmanagedType.BStr)] string CariKod);
    }
}
