/*
 * Declares COM interop contracts through which managed code calls a native COM library; no logic
 * runs here, and the runtime routes each call to the COM object behind the reference. IUretim,
 * IUrunMalzemeMaliyet and IWorkFlowTra share one block of record, transaction and logging members
 * with the same dispatch ids. The other interfaces expose a single action, a build-count-get
 * result list or a user list for document locking. Calls are matched by DispId and, for calls
 * through the vtable, by declaration order. IUrunMalzemeMaliyetEvents describes an OnInfo callback
 * that has a matching delegate type for managed handlers.
 */
namespace NetOpenX50 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pairs a build call with a count-and-index reader. Nothing in this declaration checks Index,
    /// so callers should keep it within what UretimSonuKayitCount reports.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("5E558F28-E930-4AB5-9F9C-20F555B873BB")]
    public interface IUakToUsk {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        bool UretimSonuKayitlariOlustur([In][MarshalAs(UnmanagedType.Interface)] UretimSonuKayitPrm UretimSonuKayitPrm);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UretimSonuKayitSonuc UretimSonuKayitGetir([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        int UretimSonuKayitCount();
    }

    [ComImport]
    [TypeLibType(4160)]
    [Guid("B3A280A6-3FBC-4FAA-9A1E-94EB2FA70F3D")]
    public interface IUretim : IData2 {
        /// <summary>
        /// Repeated with new because IData2 declares the same member. For a ComImport interface,
        /// inherited members have to be redeclared in their slot positions ahead of this
        /// interface's own members, so this block's order must not be changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(0x41)]
        new void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        void kayitYeni();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void kayitDuzelt();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        void kayitSil();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        /// <summary>
        /// DorlevelTransaction, DorlevelLog and getirAktifNDS are also redeclared with new. Their
        /// ids 305 to 307 match the same members in the other record interfaces here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        new void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        void BeginIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        void EndIPSBlockData();
        
        /// <summary>
        /// The ids jump from 311 to 401 and then to 535. Dispatch ids only have to match the COM
        /// type's own ids, so gaps are normal and must not be renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        void SahalariTemizle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(535)]
        void kayitUretimSonu([In] TUretSonDepo UretSonDepo, [In] bool YariMamuldeStokKullan, [In] bool MaliyetlerCarpilsin);
        
        /// <summary>
        /// Takes the same three trailing arguments as kayitUretimSonu and adds an explicit number
        /// string in front of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536)]
        void kayitFisNoIleUretimSonu([In][MarshalAs(UnmanagedType.BStr)] string Fisno, [In] TUretSonDepo UretSonDepo, [In] bool YariMamuldeStokKullan, [In] bool MaliyetlerCarpilsin);
        
        /// <summary>
        /// Returns a BSTR that the marshaler converts into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SonFisNumarasi([In][MarshalAs(UnmanagedType.BStr)] string Seri);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(538)]
        void IsEmrindenGetir([In][MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(539)]
        void UretimSonuEntegre([In][MarshalAs(UnmanagedType.Interface)] UretSonEnteg UretSonEntegParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(546)]
        void MamulFireHesapla();
        
        /// <summary>
        /// FireDetayEkle returns an int, while the later members address entries by Index, bounded
        /// by FireDetayCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(547)]
        int FireDetayEkle([In][MarshalAs(UnmanagedType.BStr)] string FireKodu, [In] double Miktar);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(548)]
        int FireDetayCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(549)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FireDetay FireDetayGetir([In] int Index);
        
        /// <summary>
        /// FireDetaySil and FireDetayDuzelt report their outcome as a bool returned by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(550)]
        bool FireDetaySil([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(551)]
        bool FireDetayDuzelt([In] int Index, [In][MarshalAs(UnmanagedType.BStr)] string FireKodu, [In] double Miktar);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(554)]
        void KaynakListRemove([In] int Index);
        
        /// <summary>
        /// Gets the new element back as an UretKaynak interface reference instead of taking one as
        /// an argument. KaynakListRemove addresses elements by Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(555)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UretKaynak KaynakListAdd();
    }

    /// <summary>
    /// Repeats IUretim's common record block but derives from IData instead of IData2. Its only
    /// extra member is Calistir, with id 414.
    /// </summary>
    [ComImport]
    [Guid("B63617F8-13DA-41DA-8979-4F722B7A43E2")]
    [TypeLibType(4160)]
    public interface IUrunMalzemeMaliyet : IData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(0x41)]
        new void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        void kayitYeni();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void kayitDuzelt();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        void kayitSil();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        new void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        void BeginIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        void EndIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(414)]
        void Calistir();
    }

    /// <summary>
    /// Describes callbacks raised by the COM side. A managed handler is wired through the delegate
    /// type declared below it.
    /// </summary>
    [ComImport]
    [TypeLibType(0x1000)]
    [Guid("9E076D8A-88F3-4029-9BE5-5EE5D6B3BD31")]
    [InterfaceType(2)]
    public interface IUrunMalzemeMaliyetEvents {
        /// <summary>
        /// All three parameters are passed by reference, so values the receiving side assigns flow
        /// back to the COM caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void OnInfo([MarshalAs(UnmanagedType.BStr)] ref string SubeKodu, [MarshalAs(UnmanagedType.BStr)] ref string StokKodu, ref int Safha);
    }

    /// <summary>
    /// This signature must mirror OnInfo parameter for parameter, with out where OnInfo has ref
    /// (the sink hands its ref parameters on as out). ComVisible(false) keeps the
    /// delegate out of any COM export. All three parameters are out, so every handler must assign
    /// each one before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void IUrunMalzemeMaliyetEvents_OnInfoEventHandler([MarshalAs(UnmanagedType.BStr)] out string SubeKodu, [MarshalAs(UnmanagedType.BStr)] out string StokKodu, out int Safha);

    /// <summary>
    /// Has no base interface and a single member, so its vtable holds only that one slot after the
    /// standard COM ones.
    /// </summary>
    [ComImport]
    [TypeLibType(0x1050)]
    [Guid("2E1367BC-E4A5-4A14-82F2-D98E64499B4B")]
    public interface IVTGuvenlik {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        void SatirBaziGuvenlikEkle();
    }

    /// <summary>
    /// Its Calistir uses id 417, while IUrunMalzemeMaliyet's uses 414. Dispatch ids belong to each
    /// interface and cannot be copied between interfaces that share a member name.
    /// </summary>
    [ComImport]
    [Guid("B01A49FA-574F-432D-8B53-58C2AEC1B3AC")]
    [TypeLibType(0x1040)]
    public interface IWorkFlowTra : IData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(0x41)]
        new void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        void kayitYeni();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void kayitDuzelt();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        void kayitSil();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        new void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        void BeginIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        void EndIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(417)]
        void Calistir();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(418)]
        void IsAkistanSil();
    }

    /// <summary>
    /// Exposes one action and no base interface. Its Calistir id of 203 is different again from the
    /// record interfaces' ids.
    /// </summary>
    [ComImport]
    [TypeLibType(0x1040)]
    [Guid("E77BC2D9-D08E-4E42-88DC-C752F297896D")]
    public interface IYaslandirma {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        void Calistir();
    }

    /// <summary>
    /// Redeclares every member of IBelgeKilitleme with new and adds none of its own, so it serves
    /// as a distinctly identified copy of that locking contract.
    /// </summary>
    [ComImport]
    [Guid("9AC6B1E1-8F72-4AC1-A3FD-76E87B99B561")]
    [TypeLibType(0x1040)]
    public interface IYevmiyeFisiKilitleme : IBelgeKilitleme {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        new int SeciliKullaniciEkle([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        
        /// <summary>
        /// Kaydet (203) comes after ids 205 and 206. Declaration order, not id order, fixes the
        /// vtable slots, so the members must not be sorted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        new bool Kaydet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        new void KayitGetir();
        
        /// <summary>
        /// Removes by user name, while SeciliKullaniciSilByIndex removes by position.
        /// SeciliKullaniciGetir reads by that same position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        new void SeciliKullaniciSil([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        new void SeciliKullaniciSilByIndex([In] int Index);
    }
}
