/*
 * Declares managed views of COM dual interfaces, so .NET code can call a native component through
 * vtable slots or late-bound through IDispatch by DispId. Every method is an InternalCall with
 * runtime code type and has no managed body; the runtime's COM wrapper forwards each call to the
 * native object. No method sets PreserveSig, so a failing HRESULT is thrown as an exception, and
 * each declared return value is the native [out, retval]. Four interfaces repeat the same block of
 * record members under matching DispIds. The four Iup list interfaces each expose an indexed
 * getter at DispId 0xca.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The GUID is the IID the runtime passes to QueryInterface. Because the interface is dual,
    /// declaration order must match the native vtable order, while DispIds matter only for
    /// late-bound calls. For a ComImport interface the runtime takes the slot layout from the
    /// members declared in this interface itself, not from IData, so moving or removing one member
    /// shifts every later slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("058D4C88-20F4-4529-B708-ED374AC2FBA5")]
    public interface IGostergeVeri : IData
    {
        /// <summary>
        /// The hidden and restricted flags keep this member out of type-library browsers and
        /// scripting clients, but it still occupies its vtable slot, so it must keep its position
        /// in the block. Both strings go out as BSTRs, and [In] means nothing is copied back.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12f)]
        void kayitSil();
        /// <summary>
        /// The bool result uses the COM default marshaling, VARIANT_BOOL. C# callers may omit
        /// Kisit, and the declared default is then passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x133)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// DispId 310 is written in decimal and equals 0x136, the value IIsEmri writes in hex, so
        /// the ids still match across interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310)]
        void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        void EndIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a3)]
        void DinamikVeriYukle([MarshalAs(UnmanagedType.BStr), In] string GostergeKodu);
    }

    /// <summary>
    /// Repeats the record block with the same DispIds as IGostergeVeri, then adds its own members
    /// from 0x198. DispIds are scoped to one interface, so 0x198 and 0x199 can name different
    /// methods in IIReceteAna without conflict.
    /// </summary>
    [ComImport, Guid("1DB45F5A-D9BA-42C9-AA20-A417935C102C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHizliTahsilatAna : IData
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        void EndIPSBlockData();
        /// <summary>
        /// IslemTarihi is marshaled by default as an OLE Automation DATE, which is a double, so any
        /// precision finer than a DATE can hold is lost on the way out.
        /// </summary>
        [DispId(0x198), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Oku([MarshalAs(UnmanagedType.BStr), In] string BelgeNo, [MarshalAs(UnmanagedType.BStr), In] string CariKod, [In] DateTime IslemTarihi);
        /// <summary>
        /// The returned pointer is marshaled as an interface and wrapped in a runtime callable
        /// wrapper. The native reference is held until that wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x199), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HizliTahsilat tahsilatYeni();
        /// <summary>
        /// The double comes straight from the native call. BaglantiNo reaches native code with no
        /// managed range check.
        /// </summary>
        [DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double BaglantiAcikTutar([In] int BaglantiNo);
    }

    /// <summary>
    /// Holds only the record block and nothing beyond EndIPSBlockData. Each member has the same
    /// DispId as its namesake in IGostergeVeri.
    /// </summary>
    [ComImport, Guid("986DA974-04BF-4A62-9BA1-FDADF59D664B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIsEmri : IData
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(0x136), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        void EndIPSBlockData();
    }

    /// <summary>
    /// Extends IBelgeKilitleme rather than IData. Its DispIds are not in declaration order: Kaydet
    /// is 0xcb yet is declared third. This does no harm, because vtable calls follow declaration
    /// order and late-bound calls follow DispId.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C2922416-FD42-482A-A85A-59F4D833BB68")]
    public interface IIsEmriKilitleme : IBelgeKilitleme
    {
        /// <summary>
        /// Index goes to native code unchecked. Any failure HRESULT for a bad index is thrown here
        /// as an exception.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SeciliKullaniciEkle([MarshalAs(UnmanagedType.BStr), In] string KullaniciAdi);
        /// <summary>
        /// A false result is an ordinary returned value and differs from a failed HRESULT, which
        /// throws instead of returning.
        /// </summary>
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KayitGetir();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        void SeciliKullaniciSil([MarshalAs(UnmanagedType.BStr), In] string KullaniciAdi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        void SeciliKullaniciSilByIndex([In] int Index);
    }

    /// <summary>
    /// Has no base interface and declares a single method at DispId 0xce. After the inherited
    /// IDispatch slots, its vtable holds only SeriEkle.
    /// </summary>
    [ComImport, Guid("947E8E7D-5CE4-40A9-9172-683552BCCC07"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHucreHareketKalem
    {
        /// <summary>
        /// Parameter order must match the native signature, since vtable calls and positional
        /// IDispatch calls both pass arguments by position. The four strings go out as BSTRs and
        /// Miktar as a double.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SeriEkle([MarshalAs(UnmanagedType.BStr), In] string SeriNo1, [MarshalAs(UnmanagedType.BStr), In] string SeriNo2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar);
    }

    /// <summary>
    /// Its getters return list objects as COM interface pointers wrapped by the runtime. The lists
    /// are then read one item at a time through their own indexed getters.
    /// </summary>
    [ComImport, Guid("D3BFB815-3833-4CF8-933F-EC3180D01C7E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIup
    {
        /// <summary>
        /// Calling with no argument passes false. The marshaler converts the returned BSTR to a
        /// managed string and frees the native copy.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CizelgeleVeTaslakKaydet([In] bool MRPSonuclariGuncellensin = false);
        /// <summary>
        /// DispId 210 is written in decimal and equals 0xd2, which places it between its
        /// hex-numbered neighbours 0xcd and 0xd3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupModelList CizelgelemeModelleriniGetir();
        /// <summary>
        /// The parameter carries [Optional] with no explicit default. A C# caller who omits it
        /// passes the enum's default value, zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupIsemriList IsemriListesiGetir([Optional, In] TIupIsEmriKaynagiTipi IsEmriGetirmeKaynakTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupCizelgelenemeyenIsList CizelgelenemeyenIsleriGetir();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupCizelgelenenIsList CizelgelenenIsleriGetir();
        [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TaslakYukle([MarshalAs(UnmanagedType.BStr), In] string Taslak);
    }

    /// <summary>
    /// Like the other Iup list interfaces, it exposes only an indexed getter at DispId 0xca. No
    /// count member is declared, so this interface does not reveal the valid range of Index.
    /// </summary>
    [ComImport, Guid("CBD9B098-5E78-4DDF-90D9-18A7FD7AABDB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIupCizelgelenemeyenIsList
    {
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupCizelgelenemeyenIs GetIupCizelgelenemeyenIs([In] int Index);
    }

    [ComImport, Guid("2EA3DCF7-F6FD-4FFB-8A93-C956C1DF55A5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIupCizelgelenenIsList
    {
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupCizelgelenenIs GetIupCizelgelenenIs([In] int Index);
    }

    [ComImport, Guid("8A152F38-AC74-4A0A-A1DC-F077F05D2A20"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIupIsemriList
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupIsemri GetIupIsemri([In] int Index);
    }

    /// <summary>
    /// Adds a second getter at 0xcb that finds a model by its name, passed as a BSTR, instead of by
    /// position.
    /// </summary>
    [ComImport, Guid("7F8C9E6A-99CC-47E2-BD0E-905039BDD03A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIupModelList
    {
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupModel GetIupModel([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IupModel GetIupModelByModelAdi([MarshalAs(UnmanagedType.BStr), In] string ModelAdi);
    }

    /// <summary>
    /// The record block comes first, then its own members at 0x195, 0x198, 0x199 and 0x19e. The
    /// vtable slots follow declaration order (okuRecete, hazirlaReceteListe, YeniRecete,
    /// SilRecete), not these ids.
    /// </summary>
    [ComImport, Guid("DD2CF93F-8E5B-4997-9095-14AF6165A067"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IIReceteAna : IData
    {
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kayitSil();
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x133)]
        int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginIPSBlockData();
        [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndIPSBlockData();
        /// <summary>
        /// Addresses an entry by int Index, with no managed range check before the native call. A
        /// failing HRESULT surfaces as an exception.
        /// </summary>
        [DispId(0x198), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recete okuRecete([In] int Index);
        [DispId(0x199), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void hazirlaReceteListe();
        /// <summary>
        /// MAM_KODU goes out as a BSTR. The new object comes back as an interface pointer inside a
        /// runtime callable wrapper.
        /// </summary>
        [DispId(0x195), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recete YeniRecete([In, MarshalAs(UnmanagedType.BStr)] string MAM_KODU);
        /// <summary>
        /// Uses the same int Index addressing as okuRecete, and a native failure is likewise thrown
        /// rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19e)]
        void SilRecete([In] int Index);
    }
}
