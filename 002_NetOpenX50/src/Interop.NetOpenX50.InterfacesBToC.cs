/*
 * Declares .NET views of COM dual interfaces so managed code can call into an external type
 * library through these types. Each Guid binds an interface to its COM interface identifier. Each
 * DispId is the dispatch ID used when a call goes through IDispatch. The order of declarations
 * gives the vtable slot order used for early-bound calls. Most interfaces extend IMerkez, IData or
 * IData2 and redeclare HataVer with new, which hides the inherited member. Strings cross as BSTRs
 * and object parameters as COM interface pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace NetOpenX50
{

    /// <summary>
    /// FDispatchable with FDual exposes the interface both through IDispatch and through its
    /// vtable. So moving, adding or removing a method between existing ones shifts the vtable slots
    /// of every later method, even when its DispId stays the same.
    /// </summary>
    [ComImport()]
    [Guid("8D20DEA3-ACB5-4A40-84BA-90F7438E555A")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface IBasim
        : IMerkez
    {
        /// <summary>
        /// The flag 65 combines TypeLibFuncFlags.FRestricted (1) and FHidden (64). Every
        /// redeclaration of HataVer in this file carries DispId 204 and the same three parameters.
        /// </summary>
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        /// <summary>
        /// In a COM interface, a bool return is marshaled as VARIANT_BOOL and turned into a .NET
        /// bool when the call returns.
        /// </summary>
        [DispId(301)]
        bool FaturaBasim([In] TFaturaTip FaturaTipi, [In, MarshalAs(UnmanagedType.BStr)] string FatNo, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu);
        [DispId(302)]
        bool FaturaBasimDizaynNo([In] TFaturaTip FaturaTipi, [In, MarshalAs(UnmanagedType.BStr)] string FaturaNo, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu, [In] int DizaynNo);
        [DispId(303)]
        bool KantarBasim([In] int TartimNumarasi);
        [DispId(304)]
        void MustahsilBasim([In, MarshalAs(UnmanagedType.BStr)] string BelgeNo);
        /// <summary>
        /// ResStream is an out BSTR. The COM side allocates it, and the marshaler converts it to a
        /// string and frees the BSTR. It holds a value only after the call has returned.
        /// </summary>
        [DispId(305)]
        bool NetBasimDizaynNo([In] TFaturaTip FaturaTipi, [In, MarshalAs(UnmanagedType.BStr)] string FaturaNo, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu, [In] int DizaynNo, [MarshalAs(UnmanagedType.BStr)] out string ResStream);
        [DispId(306)]
        void CekSenetBasim([In] TCekSenType BelgeTipi, [In, MarshalAs(UnmanagedType.BStr)] string BelgeNo);
        [DispId(307)]
        void BordroBasim([In] TCekSenType BelgeTipi, [In, MarshalAs(UnmanagedType.BStr)] string BelgeNo);
        [DispId(308)]
        void CekSenetBasimDizaynNo([In] TCekSenType BelgeTipi, [In, MarshalAs(UnmanagedType.BStr)] string BelgeNo, [In] int DizaynNo);
        /// <summary>
        /// Fatura is marshaled as a COM interface pointer, so it must be an object that exposes a
        /// COM interface. BasimAdeti is passed on as a plain int.
        /// </summary>
        [DispId(309)]
        void IrsFatBarkodBas([In, MarshalAs(UnmanagedType.Interface)] Fatura Fatura, [In, MarshalAs(UnmanagedType.BStr)] string DizaynKodu, [In] int BasimAdeti);
        [DispId(310)]
        void StokBarkodBas([In, MarshalAs(UnmanagedType.Interface)] BarkodBilgi EtiketBilgi);
        [DispId(311)]
        void IrsFatBarkodKalemBas([In, MarshalAs(UnmanagedType.Interface)] Fatura Fatura, [In] int KalemNo, [In, MarshalAs(UnmanagedType.BStr)] string DizaynKodu, [In] int BasimAdedi);
        [DispId(312)]
        void KasaBasim([In, MarshalAs(UnmanagedType.Interface)] Kasa Kasa, [In] int DizaynNo, [In] TKasaBasimTipi BasimTip);
        [DispId(313)]
        void FiyatListesiBarkodBas([In, MarshalAs(UnmanagedType.Interface)] BarkodBilgi EtiketBilgi);
        [DispId(314)]
        void DekontBasimDizaynNo([In] int DizaynNo, [In, MarshalAs(UnmanagedType.BStr)] string SeriNo, [In] int DekontNo, [In, MarshalAs(UnmanagedType.BStr)] string Hazirlayan, [In, MarshalAs(UnmanagedType.BStr)] string Onaylayan, [In, MarshalAs(UnmanagedType.BStr)] string KontrolEden);
        /// <summary>
        /// C# compiles the default YilKodu = 0 into every call site that omits it. The COM side
        /// therefore always receives an explicit 0 and never a missing argument.
        /// </summary>
        [DispId(315)]
        void YevmiyeFisBasim([In, MarshalAs(UnmanagedType.BStr)] string Fisno, [In] int AyKodu, [In] int YilKodu = 0);
        /// <summary>
        /// DizaynNo comes before YilKodu because C# requires optional parameters to come after the
        /// required ones.
        /// </summary>
        [DispId(318)]
        void YevmiyeFisBasimDizaynNo([In, MarshalAs(UnmanagedType.BStr)] string Fisno, [In] int AyKodu, [In] int DizaynNo, [In] int YilKodu = 0);
    }

    /// <summary>
    /// This interface extends no other interface shown here. Its DispIds are not in declaration
    /// order (205, 206, 203, 207…). Late binding goes by the DispIds, but the vtable follows the
    /// order written here, so do not sort these members by DispId.
    /// </summary>
    [ComImport()]
    [Guid("9EC4183D-E237-42EC-94B7-948C6F507300")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface IBelgeKilitleme
    {
        /// <summary>
        /// The returned interface pointer is wrapped by the runtime in a runtime-callable wrapper.
        /// Index is sent to the COM side as it is, with no range check in this declaration.
        /// </summary>
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        [DispId(206)]
        int SeciliKullaniciEkle([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        [DispId(203)]
        bool Kaydet();
        [DispId(207)]
        void KayitGetir();
        [DispId(208)]
        void SeciliKullaniciSil([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        /// <summary>
        /// Removal can go either by name, through the member above, or by Index.
        /// </summary>
        [DispId(209)]
        void SeciliKullaniciSilByIndex([In] int Index);
    }

    /// <summary>
    /// Only these two methods and HataVer are declared. OlcumCiz takes its two codes as BSTRs, and
    /// ModelCiz takes no arguments and returns nothing.
    /// </summary>
    [ComImport()]
    [Guid("1FD32C79-DB32-419F-B6E3-3A701ED1B0D1")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface IBscGrafikRapor
        : IMerkez
    {
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [DispId(301)]
        void OlcumCiz([In, MarshalAs(UnmanagedType.BStr)] string PerspektifKodu, [In, MarshalAs(UnmanagedType.BStr)] string OlcumKodu);
        [DispId(303)]
        void ModelCiz();
    }

    [ComImport()]
    [Guid("A0A77F33-7670-4672-BFFF-B8FC6094F70D")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface IBscTabloRapor
        : IMerkez
    {
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [DispId(301)]
        void RaporHazirla();
    }

    /// <summary>
    /// The BSTR returned for Index is copied into a managed string, and the marshaler frees the
    /// BSTR.
    /// </summary>
    [ComImport()]
    [Guid("D6952EF1-0D5F-472D-B9EF-4CC9E59CD56E")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface ICRMCustomFields
    {
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AlanItem([In] int Index);
    }

    /// <summary>
    /// The attribute order here differs from the other interfaces, which has no effect. ICari
    /// extends IData, while most interfaces in this file extend IMerkez.
    /// </summary>
    [ComImport()]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [Guid("8E6281F5-3312-4770-80EA-7F149A328389")]
    public interface ICari
        : IData
    {
        [DispId(204)]
        [TypeLibFunc((short) 65)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [DispId(301)]
        void kayitYeni();
        [DispId(302)]
        void kayitDuzelt();
        [DispId(303)]
        void kayitSil();
        /// <summary>
        /// Because of Optional together with DefaultParameterValue, callers may leave out Kisit,
        /// and the declared default is then passed to the COM side.
        /// </summary>
        [DispId(304)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Kisit);
        [DispId(305)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(306)]
        void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [DispId(307)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(310)]
        void BeginIPSBlockData();
        [DispId(311)]
        void EndIPSBlockData();
        /// <summary>
        /// TemelBilgi and EkBilgi take no arguments and return COM interface pointers, which the
        /// runtime wraps for managed use.
        /// </summary>
        [DispId(401)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CariTemelBilgi TemelBilgi();
        [DispId(402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CariEkBilgi EkBilgi();
        /// <summary>
        /// Tarih crosses as an OLE Automation DATE. BelgeTipi and BelgeNo are optional here, while
        /// RiskBilgiGetir below requires all of its arguments.
        /// </summary>
        [DispId(403)]
        double RiskBul([In] bool OrtakGruplarKumule, [In] TCariRiskTipi RiskTipi, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu, [In] DateTime Tarih, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string BelgeTipi, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string BelgeNo);
        [DispId(404)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CariRiskBilgi RiskBilgiGetir([In] bool OrtakGruplarKumule, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu, [In] DateTime Tarih, [In, MarshalAs(UnmanagedType.BStr)] string BelgeTipi, [In, MarshalAs(UnmanagedType.BStr)] string BelgeNo);
    }

    /// <summary>
    /// ICariEkBilgi, ICariTemelBilgi and ICekSenet declare nothing beyond the redeclared HataVer.
    /// </summary>
    [ComImport()]
    [Guid("43A37B62-FE47-4327-BFA6-F1C677D21F64")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface ICariEkBilgi
        : IMerkez
    {
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }

    /// <summary>
    /// ICariHareket repeats ICari's members 301–311 with identical DispIds and signatures. It
    /// differs by extending IData2 and by adding SahalariTemizle at DispId 401.
    /// </summary>
    [ComImport()]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [Guid("56107E19-5A6C-4202-9444-32A6B261D2FA")]
    public interface ICariHareket
        : IData2
    {
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [DispId(301)]
        void kayitYeni();
        [DispId(302)]
        void kayitDuzelt();
        [DispId(303)]
        void kayitSil();
        /// <summary>
        /// Kisit is optional in the same way as in ICari.kayitOku.
        /// </summary>
        [DispId(304)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Kisit);
        [DispId(305)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(306)]
        void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [DispId(307)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(310)]
        void BeginIPSBlockData();
        [DispId(311)]
        void EndIPSBlockData();
        /// <summary>
        /// Only ICariHareket declares SahalariTemizle, which takes no arguments and returns
        /// nothing.
        /// </summary>
        [DispId(401)]
        void SahalariTemizle();
    }

    [ComImport()]
    [Guid("2952D15C-CEB4-4AA3-88BE-1B1F81DAAA70")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface ICariTemelBilgi
        : IMerkez
    {
        [TypeLibFunc((short) 65)]
        [DispId(204)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }

    [ComImport()]
    [Guid("F98A346E-9B8B-47C9-928F-6CC3121063BC")]
    [TypeLibType((short) ((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface ICekSenet
        : IMerkez
    {
        [DispId(204)]
        [TypeLibFunc((short) 65)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }
}
