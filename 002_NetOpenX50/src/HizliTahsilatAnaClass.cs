/*
 * Binds the HizliTahsilatAna interface to the COM class HizliTahsilatAnaClass, so new
 * HizliTahsilatAna() creates the COM object, and each member is an extern that the runtime
 * forwards to it. Besides the record, transaction, log and block members it shares with other
 * types by DispId, it reads by BelgeNo, CariKod and IslemTarihi through Oku. It returns a double
 * from BaglantiAcikTutar for a given BaglantiNo, and hands out HizliTahsilat objects from
 * tahsilatYeni as COM interface pointers.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Has no members of its own and exists so that the CoClass attribute can route construction to
    /// HizliTahsilatAnaClass.
    /// </summary>
    [ComImport]
    [Guid("0C7A9FB9-BD8E-4670-8939-4FBFC83D9491")]
    [CoClass(typeof(HizliTahsilatAnaClass))]
    public interface HizliTahsilatAna : IHizliTahsilatAna
    {
    }

    [ClassInterface(ClassInterfaceType.None), Guid("0C7A9FB9-BD8E-4670-8939-4FBFC83D9491"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class HizliTahsilatAnaClass : IHizliTahsilatAna, HizliTahsilatAna
    {
        /// <summary>
        /// TypeLibFunc 0x41 is FRestricted plus FHidden, so this member is hidden from type-library
        /// tools but can still be called directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc), TypeLibFunc((short) 0x41)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Kisit);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitYeni();
        /// <summary>
        /// IslemTarihi is a DateTime, which interop marshals as an OLE Automation DATE by default,
        /// while BelgeNo and CariKod go across as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x198)]
        public virtual extern void Oku([In, MarshalAs(UnmanagedType.BStr)] string BelgeNo, [MarshalAs(UnmanagedType.BStr), In] string CariKod, [In] DateTime IslemTarihi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        /// <summary>
        /// The double is computed entirely by the COM object from BaglantiNo, and nothing in this
        /// declaration limits the range of the number.
        /// </summary>
        [DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double BaglantiAcikTutar([In] int BaglantiNo);
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitSil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x133)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// HizliTahsilat, so the caller can use its members without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x199)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HizliTahsilat tahsilatYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        public virtual extern void EndIPSBlockData();
    }
}
