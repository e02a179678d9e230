/*
 * Declares the cash desk COM interface, derived from IData. It combines record calls (create,
 * edit, delete, read with an optional filter, transaction and log) with cash calls: operations,
 * latest balance, payment, HTML printing and a new VAT line. Calls that return objects give back
 * wrappers around separate COM objects.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Early-bound calls rely on the slot order of the members declared here, so reordering them
    /// would route those calls to the wrong methods.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1050), Guid("1DBEC6AD-CF76-4CE5-B6E8-BE8D946E6BF0")]
    public interface IKasa : IData
    {
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x41)]
        void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        /// <summary>
        /// Kisit has a C# default value, so callers can leave it out. The bool result reports how
        /// the read went, while a failing HRESULT throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x133)] [return: MarshalAs(UnmanagedType.I4)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// The id 310 is 0x136 written in decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        void EndIPSBlockData();
        /// <summary>
        /// KasaIslem and Islem have the same signature but different dispatch ids, 0x1b7 and 0x1a2,
        /// so late-bound callers reach two distinct members.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b7)]
        bool KasaIslem([In] TKasaIslem IslemTipi);
        [DispId(0x1a2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Islem([In] TKasaIslem IslemTipi);
        /// <summary>
        /// The id 440 is 0x1b8, which puts KasaSonBakiye between KasaIslem (0x1b7) and CSKOdeme
        /// (0x1b9) in id order.
        /// </summary>
        [DispId(440), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        KasaBakiye KasaSonBakiye();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b9)]
        bool CSKOdeme([In] TCekSenType Tip);
        /// <summary>
        /// The returned BSTR is copied into a managed string and the native one is freed, so the
        /// HTML no longer depends on the COM object.
        /// </summary>
        [DispId(0x1c8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string KasaHTML([In] int DizaynID, [In] TKasaBasimTipi KasaBasimTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1ca)] [return: MarshalAs(UnmanagedType.Interface)]
        KasaKdv KasaKalemYeni();
        string KsMas_Kod { [DispId(0x191)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x191)] set; }
        string IO { [DispId(0x192)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x192)] set; }
        string Tip { [DispId(0x193)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x193)] set; }
        string Kod { [DispId(0x194)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x194)] set; }
        double Tutar { [DispId(0x195)] get; [DispId(0x195)] set; }
        string Fisno { [DispId(0x196)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x196)] set; }
        short DovizTipi { [DispId(0x197)] get; [DispId(0x197)] set; }
        double DovizTut { [DispId(0x198)] get; [DispId(0x198)] set; }
        double Kur { [DispId(0x199)] get; [DispId(0x199)] set; }
        string Plasiyer_Kodu { [DispId(0x19a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19a)] set; }
        string Proje_Kodu { [DispId(0x19b)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19b)] set; }
        string ReferansKodu { [DispId(0x19c)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19c)] set; }
        string Aciklama { [DispId(0x19d)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19d)] set; }
        string BankaAciklama { [DispId(0x19e)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19e)] set; }
        DateTime Tarih { [DispId(0x19f)] get; [DispId(0x19f)] set; }
    }
}
