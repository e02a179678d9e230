/*
 * Declares .NET wrappers for a set of COM classes. Each one is an empty interface carrying
 * [CoClass], so C# code can write `new BakimEmri()`, paired with a [ComImport] class whose extern
 * methods have no managed bodies; the runtime forwards each call to the COM object. Five of the
 * classes (BaglantiAnaClass, BakimTalebiClass, BankaHavaleEftVirmanClass, BankaHesSabitClass,
 * BankaHesTraAnaClass) repeat one block of members with dispatch ids 204 and 301 to 311, and some
 * add their own members with ids of 401 and above. Child objects cross back only as interface
 * pointers returned by members such as YeniBakimEmriIslemi, and strings cross as BSTRs. None of
 * the classes holds managed state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// The body is empty because every member comes from IBaglantiAna. [CoClass] makes `new
    /// BaglantiAna()` compile into creating BaglantiAnaClass, using the Guid on that class as the
    /// CLSID. Each interface with [CoClass] below follows the same pattern.
    /// </summary>
    [ComImport]
    [Guid("B4308B22-32A1-4786-B62F-D5B76A38980B")]
    [CoClass(typeof(BaglantiAnaClass))]
    public interface BaglantiAna : IBaglantiAna
    {
    }

    /// <summary>
    /// ClassInterfaceType.None means no extra class interface is generated, so the object is
    /// reached only through the interfaces listed here. FCanCreate marks the class as creatable
    /// from the type library.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B4308B22-32A1-4786-B62F-D5B76A38980B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BaglantiAnaClass : IBaglantiAna, BaglantiAna
    {
        /// <summary>
        /// FRestricted and FHidden keep HataVer out of type-library browsers and away from macro
        /// languages. The same three-argument signature with DispId 204 recurs in the other four
        /// classes that share this block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

        /// <summary>
        /// InternalCall on a member of a [ComImport] class makes the runtime route the call to the
        /// COM object. A failing HRESULT from the server surfaces as a .NET exception rather than a
        /// return value. Each DispId has to match the server's type library, because late-bound
        /// clients find members by these numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        public virtual extern void kayitSil();

        /// <summary>
        /// Kisit is optional. C# compiles the default into each call site, so a change to it here
        /// reaches only callers that are recompiled against this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        /// <summary>
        /// For the length of the call the runtime passes Aciklama as a freshly allocated BSTR copy
        /// and frees it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

        /// <summary>
        /// The int result comes straight from the server; nothing on this side checks its range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        /// <summary>
        /// BeginIPSBlockData and EndIPSBlockData take no arguments and return nothing, so a failure
        /// shows up only as an exception from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// DispId 402 means Oku here, BelgeYukle in BakimTalebiClass and Evrak in
        /// BankaHavaleEftVirmanClass. Ids are only unique within one class, not across this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(402)]
        public virtual extern void Oku([In][MarshalAs(UnmanagedType.BStr)] string CariKod);
    }

    [ComImport]
    [Guid("86B1BECE-685D-44CB-A971-81ADCE8619B8")]
    [CoClass(typeof(BakimEmriClass))]
    public interface BakimEmri : IBakimEmri
    {
    }

    /// <summary>
    /// BakimEmriClass is the top of a chain: it hands out BakimEmriIslemi children, which in turn
    /// hand out stock and personnel children.
    /// </summary>
    [ComImport, Guid("86B1BECE-685D-44CB-A971-81ADCE8619B8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BakimEmriClass : IBakimEmri, BakimEmri
    {
        /// <summary>
        /// Unlike the void Kaydet and Sil of BakimTalebiClass, these return bool, so the outcome
        /// can arrive as a false result as well as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(218)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(219)]
        public virtual extern bool Sil();

        /// <summary>
        /// BelgeNo is declared ref, matching a by-reference BSTR parameter; a caller must pass a
        /// variable, not a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        public virtual extern bool BelgeYukle([In][MarshalAs(UnmanagedType.BStr)] ref string BelgeNo);

        /// <summary>
        /// The returned interface pointer is wrapped as BakimEmriIslemi, whose own [CoClass] links
        /// it to BakimEmriIslemiClass. The child is therefore used through the same wrapper types
        /// as an object made with new.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(221)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemi YeniBakimEmriIslemi();

        /// <summary>
        /// Index is passed through unchanged, so its base and valid range are whatever the server
        /// uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(223)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemi GetBakimIslemi([In] int Index);
    }

    [ComImport]
    [Guid("D5DA2CF9-CB80-422B-A93D-1461B46050F1")]
    [CoClass(typeof(BakimEmriIslemPersoneliClass))]
    public interface BakimEmriIslemPersoneli : IBakimEmriIslemPersoneli
    {
    }

    /// <summary>
    /// BakimEmriIslemPersoneliClass exposes only Kaydet and Sil, each returning bool. Instances can
    /// come from new or from the Yeni and Get members of BakimEmriIslemiClass.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D5DA2CF9-CB80-422B-A93D-1461B46050F1")]
    public class BakimEmriIslemPersoneliClass : IBakimEmriIslemPersoneli, BakimEmriIslemPersoneli
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        public virtual extern bool Sil();
    }

    [ComImport]
    [Guid("D99A4C64-7852-4736-B5FD-0E46B5811582")]
    [CoClass(typeof(BakimEmriIslemStoguClass))]
    public interface BakimEmriIslemStogu : IBakimEmriIslemStogu
    {
    }

    /// <summary>
    /// This class numbers its members from 206, so its Kaydet has DispId 206 while Kaydet is 204 in
    /// BakimEmriIslemPersoneliClass and 207 in BakimEmriIslemiClass. A late-bound lookup by id
    /// depends on which class the object is.
    /// </summary>
    [ComImport, Guid("D99A4C64-7852-4736-B5FD-0E46B5811582"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BakimEmriIslemStoguClass : IBakimEmriIslemStogu, BakimEmriIslemStogu
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        public virtual extern bool Sil();

        /// <summary>
        /// SatinAlmaTalebiAc and StokHareketKaydiOlustur take no arguments and report their outcome
        /// only through the bool result or an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        public virtual extern bool SatinAlmaTalebiAc();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
        public virtual extern bool StokHareketKaydiOlustur();
    }

    [ComImport]
    [Guid("B249300D-660D-4CE7-9DAC-188CC9D582AF")]
    [CoClass(typeof(BakimEmriIslemiClass))]
    public interface BakimEmriIslemi : IBakimEmriIslemi
    {
    }

    /// <summary>
    /// BakimEmriIslemiClass is the middle level of the chain: BakimEmriClass creates or fetches it,
    /// and it creates or fetches BakimEmriIslemStogu and BakimEmriIslemPersoneli children.
    /// </summary>
    [ComImport, Guid("B249300D-660D-4CE7-9DAC-188CC9D582AF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BakimEmriIslemiClass : IBakimEmriIslemi, BakimEmriIslemi
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        public virtual extern bool Sil();

        /// <summary>
        /// Both Yeni members return interface pointers wrapped as their [CoClass] interfaces, just
        /// as YeniBakimEmriIslemi does one level up.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemStogu YeniBakimEmriIslemStogu();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemPersoneli YeniBakimEmriIslemPersoneli();

        /// <summary>
        /// The index getters are the read counterparts of the Yeni members at 209 and 210. Their
        /// Index argument follows the server's numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(213)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemStogu GetBakimEmriIslemStogu([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(214)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BakimEmriIslemPersoneli GetBakimEmriIslemPersoneli([In] int Index);
    }

    [ComImport]
    [Guid("AF44C1D1-8DE8-46E8-8F3A-2B9028A4C665")]
    [CoClass(typeof(BakimEmriKilitlemeClass))]
    public interface BakimEmriKilitleme : IBakimEmriKilitleme
    {
    }

    /// <summary>
    /// The members are not listed in DispId order (Kaydet is 203 but appears third); late-bound
    /// callers identify each member by its DispId, not by its position here.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("AF44C1D1-8DE8-46E8-8F3A-2B9028A4C665")]
    public class BakimEmriKilitlemeClass : IBakimEmriKilitleme, BakimEmriKilitleme
    {
        /// <summary>
        /// Returns the selected-user entry at Index, wrapped as a BelgeKilitlemeSeciliKullanici
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);

        /// <summary>
        /// SeciliKullaniciEkle takes a user name and returns an int from the server. Entries can
        /// later be removed either by name or by position, through SeciliKullaniciSilByIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        public virtual extern int SeciliKullaniciEkle([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        public virtual extern void KayitGetir();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        public virtual extern void SeciliKullaniciSil([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        /// <summary>
        /// Passes Index through unchanged, using the same numbering as SeciliKullaniciGetir.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
        public virtual extern void SeciliKullaniciSilByIndex([In] int Index);
    }

    [ComImport]
    [Guid("01691DE4-FC9E-4049-BDC0-475EC39749B7")]
    [CoClass(typeof(BakimTalebiClass))]
    public interface BakimTalebi : IBakimTalebi
    {
    }

    /// <summary>
    /// BakimTalebiClass combines the shared 204 and 301–311 block with its own members at 401–404,
    /// 417 and 418.
    /// </summary>
    [ComImport, Guid("01691DE4-FC9E-4049-BDC0-475EC39749B7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BakimTalebiClass : IBakimTalebi, BakimTalebi
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(204)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// The BSTR returned by the server is converted to a managed string and freed by the
        /// marshaller, so the caller receives an ordinary .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string YeniFisNo([In][MarshalAs(UnmanagedType.BStr)] string SeriNo);

        /// <summary>
        /// Fisno is declared ref, like BelgeNo in BakimEmriClass, so callers must pass a string
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(402)]
        public virtual extern bool BelgeYukle([In][MarshalAs(UnmanagedType.BStr)] ref string Fisno);

        /// <summary>
        /// Kaydet and Sil here return void, so a failure reaches the caller only as an exception
        /// from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(403)]
        public virtual extern void Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(404)]
        public virtual extern void Sil();

        /// <summary>
        /// Onayla and Reddet return bool, which gives the server a second way to report the outcome
        /// besides an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(417)]
        public virtual extern bool Onayla();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(418)]
        public virtual extern bool Reddet();
    }

    [ComImport]
    [Guid("3C404350-A21D-4603-9123-9B217E454FCC")]
    [CoClass(typeof(BankaHavaleEftVirmanClass))]
    public interface BankaHavaleEftVirman : IBankaHavaleEftVirman
    {
    }

    /// <summary>
    /// BankaHavaleEftVirmanClass adds three members to the shared block, and they mirror the
    /// Hareket members of BankaHesTraAnaClass: read by index, create, save.
    /// </summary>
    [ComImport, Guid("3C404350-A21D-4603-9123-9B217E454FCC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BankaHavaleEftVirmanClass : IBankaHavaleEftVirman, BankaHavaleEftVirman
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// Evrak returns the BankaLogTra entry at Index as an interface wrapper; the server decides
        /// the valid range of Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankaLogTra Evrak([In] int Index);

        /// <summary>
        /// EvrakYeni has DispId 404, whereas the matching HareketYeni in BankaHesTraAnaClass has
        /// 403. Members that look alike do not share ids between these two classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(404)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankaLogTra EvrakYeni();

        /// <summary>
        /// EvrakKaydet reports its outcome as a bool result as well as through a possible
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(405)]
        public virtual extern bool EvrakKaydet();
    }

    [ComImport]
    [Guid("5118129F-DDEC-4078-9679-2E64D269A0F1")]
    [CoClass(typeof(BankaHesSabitClass))]
    public interface BankaHesSabit : IBankaHesSabit
    {
    }

    /// <summary>
    /// BankaHesSabitClass declares only the shared 204 and 301–311 block, with no members of its
    /// own.
    /// </summary>
    [ComImport, Guid("5118129F-DDEC-4078-9679-2E64D269A0F1"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class BankaHesSabitClass : IBankaHesSabit, BankaHesSabit
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(204)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311)]
        public virtual extern void EndIPSBlockData();
    }

    [ComImport]
    [Guid("B182A6CF-77CE-407D-BB05-F88A06856947")]
    [CoClass(typeof(BankaHesTraAnaClass))]
    public interface BankaHesTraAna : IBankaHesTraAna
    {
    }

    /// <summary>
    /// BankaHesTraAnaClass pairs the shared block with Hareket, HareketYeni and HareketKaydet at
    /// ids 402 to 404.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B182A6CF-77CE-407D-BB05-F88A06856947"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class BankaHesTraAnaClass : IBankaHesTraAna, BankaHesTraAna
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// Hareket returns the BankaHesTra entry at Index as an interface wrapper; Index is passed
        /// unchanged to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankaHesTra Hareket([In] int Index);

        /// <summary>
        /// HareketYeni returns a new BankaHesTra wrapper from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(403)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankaHesTra HareketYeni();

        /// <summary>
        /// HareketKaydet reports its outcome as a bool result; a failing HRESULT still surfaces as
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(404)]
        public virtual extern bool HareketKaydet();
    }
}
