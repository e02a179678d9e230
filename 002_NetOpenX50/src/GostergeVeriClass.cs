/*
 * Makes a COM object usable from C#: because the GostergeVeri interface carries CoClass metadata,
 * C# code can write new GostergeVeri() and the runtime creates GostergeVeriClass. The class has no
 * managed method bodies, so each call is forwarded by the runtime to the underlying COM object,
 * with strings passed as BSTRs. Late-bound callers reach each member by its DispId.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares no members of its own and inherits everything from IGostergeVeri, so it mainly
    /// exists for the CoClass attribute that points construction at GostergeVeriClass.
    /// </summary>
    [ComImport]
    [Guid("B36CB309-4A34-4E27-8DD0-935F89FA3F98")]
    [CoClass(typeof(GostergeVeriClass))]
    public interface GostergeVeri : IGostergeVeri
    {
    }

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients see only the
    /// implemented interfaces, and FCanCreate marks the type as creatable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("B36CB309-4A34-4E27-8DD0-935F89FA3F98"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class GostergeVeriClass : IGostergeVeri, GostergeVeri
    {
        /// <summary>
        /// TypeLibFunc 0x41 combines FRestricted and FHidden, so HataVer is hidden from
        /// type-library browsers and barred from macro languages while staying callable from C#.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc), TypeLibFunc((short) 0x41)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        /// <summary>
        /// The ids 0x12d to 0x137 on the record, transaction, log and block members are the same
        /// ids used for the same-named members in HizliTahsilatAnaClass and the IData-derived
        /// interfaces, so one late-bound call pattern fits each of these types.
        /// </summary>
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// Kisit is optional: a caller that leaves it out gets the value declared by
        /// DefaultParameterValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Kisit);
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitSil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        public virtual extern void kayitYeni();
        [DispId(0x1a3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DinamikVeriYukle([MarshalAs(UnmanagedType.BStr), In] string GostergeKodu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        public virtual extern void EndIPSBlockData();
    }
}
