/*
 * Declares C# views of dual COM interfaces so managed code can call an external COM server, either
 * early bound through vtable slots or late bound through IDispatch by DispId. The methods have no
 * managed body: InternalCall with MethodCodeType.Runtime makes the runtime forward each call to
 * the COM object behind the reference. The runtime marshals string arguments as BSTRs and wraps
 * returned interface pointers in runtime callable wrappers. Several interfaces derive from IData
 * and repeat IData's members with new ahead of their own, because a ComImport interface does not
 * take its base's vtable slots. Objects returned by methods such as Copy, YeniKalem, SeriOku and
 * UAKKaynakListAdd are further COM objects reached through the same mechanism.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the IID the COM server accepts in QueryInterface. If it differs, casting
    /// a COM object to this interface throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("D7FEE252-EC2D-46C0-ABBF-68D85E34CA71"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IStokSayimIsleme : IData
    {
        /// <summary>
        /// A ComImport interface does not inherit its base interface's vtable slots. Every IData
        /// member is therefore redeclared here with new, in the base's order, before this
        /// interface's own members. Reordering or dropping one shifts every later slot, so
        /// early-bound calls land on the wrong native method. FRestricted and FHidden keep HataVer
        /// out of type library browsing and scripting use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        new void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        /// <summary>
        /// The order of attributes inside the brackets varies from member to member and has no
        /// effect. Only the member order and the DispId values matter for binding.
        /// </summary>
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        new void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitSil();
        /// <summary>
        /// Kisit is optional: a caller that omits it passes an empty string, supplied by
        /// DefaultParameterValue and marshaled as a BSTR like the other string arguments.
        /// </summary>
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        new void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x136)]
        new void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        new void EndIPSBlockData();
        /// <summary>
        /// From here on come this interface's own members, with consecutive DispIds from 0x1b1
        /// (Kaydet) to 0x1b5 (SayimIslemeYukle). Each returns the server's bool reply.
        /// </summary>
        [DispId(0x1b1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0x1b2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Sil();
        [DispId(0x1b3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SayimiIsle();
        [DispId(0x1b4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SayimIslemeIptali();
        [DispId(0x1b5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SayimIslemeYukle([MarshalAs(UnmanagedType.BStr), In] string IslemNo);
    }

    /// <summary>
    /// Only HataVer is redeclared from IMerkez. It keeps DispId 0xcc and the hidden, restricted
    /// flags it has in the IData-based interfaces.
    /// </summary>
    [ComImport, Guid("A4B818ED-7391-47DF-BE9C-F71CA2381633"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IStokTemelBilgi : IMerkez
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(0xcc)]
        new void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }

    /// <summary>
    /// This interface has no base interface, so after the IDispatch slots its vtable holds just
    /// these three members in declaration order. Two take an int index and one returns an
    /// interface.
    /// </summary>
    [ComImport, Guid("C24C633B-D0F3-4505-99BF-637E68B434D6"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ISubIsEmri
    {
        [DispId(0xec), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubIsEmriKaynakListRemove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xed)]
        void SubIsEmriKaynakListCopy([In] int Index);
        /// <summary>
        /// The result arrives as a COM interface pointer that the runtime wraps. A caller can
        /// release it early with Marshal.ReleaseComObject instead of waiting for finalization.
        /// </summary>
        [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SubIsEmri Copy();
    }

    [ComImport, Guid("2C4B2EFB-CAB3-4B30-9879-7F887C7F1508"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ISubIsEmriAna
    {
        /// <summary>
        /// Every member here returns void, so the interface itself reports no result; failures can
        /// only surface as COM exceptions raised by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        void SubIsEmirleriniDoldur([MarshalAs(UnmanagedType.BStr), In] string IsEmriNo);
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubIsEmriListRemove([In] int Index);
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubIsEmirleriniUAKAktar();
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubIsEmirleriniKaydet();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        void SubIsEmriListCopy([In] int Index);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SubIsEmirleriniTaslaktanDoldur([In, MarshalAs(UnmanagedType.BStr)] string TaslakKodu);
    }

    /// <summary>
    /// This interface's single member, Copy, sits at DispId 0xcb and returns a wrapped interface
    /// pointer in the same way as ISubIsEmri.Copy.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("E7F84841-54FA-43E0-A6AC-5B555E4F34A5"), ComImport]
    public interface ISubIsEmriKaynak
    {
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SubIsEmriKaynak Copy();
    }

    /// <summary>
    /// SayiEkle takes a string and a double, Goster takes nothing, and GetBitMap returns a VARIANT.
    /// None of them depends on the others' signatures.
    /// </summary>
    [Guid("62E2768E-8578-4398-A774-D8C560FCB8CF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface ITRHarita
    {
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SayiEkle([MarshalAs(UnmanagedType.BStr), In] string TRSehirAdi, [In] double Deger);
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Goster();
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT. The result arrives as
        /// whatever managed type the VARIANT's contents map to, so callers must check its runtime
        /// type before casting.
        /// </summary>
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBitMap();
    }

    /// <summary>
    /// This interface has the same IData prefix as IStokSayimIsleme, with identical DispIds 0xcc
    /// and 0x12d through 0x137. Both prefixes have to stay in step with IData's member order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("2BC38754-202F-409D-94FD-C8B5C89F36F0"), ComImport]
    public interface ITalepTeklifIslem : IData
    {
        [DispId(0xcc), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        new void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12f)]
        new void kayitSil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130)]
        new bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        new void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// DispId 310 in decimal is 0x136, the same id BeginIPSBlockData has in IStokSayimIsleme,
        /// so late-bound calls reach the same member.
        /// </summary>
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        new void EndIPSBlockData();
        /// <summary>
        /// This interface's own members start at 0x191. Siparislestir and Tekliflestir take no
        /// arguments and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x191)]
        void Siparislestir();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x192)]
        void Tekliflestir();
        [DispId(0x193), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void kalemYeni([In, MarshalAs(UnmanagedType.BStr)] string BelgeNo, [MarshalAs(UnmanagedType.BStr), In] string CariKodu, [In] int KalemSira);
        /// <summary>
        /// Both the Seri argument and the result are BSTRs. The marshaler converts the returned
        /// BSTR into a managed string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string YeniNumara([In, MarshalAs(UnmanagedType.BStr)] string Seri);
    }

    /// <summary>
    /// Items are reached by an int index, and each item's serial entries by an item index plus a
    /// serial index. KalemCount and KalemSeriCount return ints alongside these lookups.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("D4545021-237E-48E3-9AB9-8E026BA11C72"), ComImport]
    public interface ITersUSK : IData
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitDuzelt();
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitSil();
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void BeginIPSBlockData();
        [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void EndIPSBlockData();
        /// <summary>
        /// DispIds here do not follow declaration order: 0x219 and 0x21a are declared later than
        /// 0x21b. Late binding uses the ids, while vtable binding uses declaration order, so moving
        /// a member keeps its id but changes its slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SonFisNumarasi([In, MarshalAs(UnmanagedType.BStr)] string Seri);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21c)]
        void IsEmrindenGetir([MarshalAs(UnmanagedType.BStr), In] string IsEmriNo);
        /// <summary>
        /// SeriEkle takes two string pairs and a double and returns an int. It uses no item index,
        /// unlike KalemSeriEkle further down.
        /// </summary>
        [DispId(0x219), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [MarshalAs(UnmanagedType.BStr), In] string Aciklama2, [In] double Miktar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        KalemSeri SeriOku([In] int Index);
        /// <summary>
        /// YeniKalem takes a string and returns an interface pointer, while KalemGetir fetches one
        /// by int index. Both results come back wrapped by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x224)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TersUSKKalem YeniKalem([In, MarshalAs(UnmanagedType.BStr)] string StokKodu);
        [DispId(0x225), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TersUSKKalem KalemGetir([In] int Index);
        [DispId(0x22b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemCount();
        /// <summary>
        /// KalemSeriEkle, KalemSeriSil, KalemSeriDuzelt, KalemSeriGetir and KalemSeriCount all take
        /// the item index as their first argument. Each therefore addresses serial entries under a
        /// single item.
        /// </summary>
        [DispId(0x22c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemSeriEkle([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string Seri1, [In, MarshalAs(UnmanagedType.BStr)] string Seri2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [MarshalAs(UnmanagedType.BStr), In] string Aciklama2, [In] double Miktar);
        /// <summary>
        /// KalemSeriSil returns a bool, as do KalemSeriDuzelt and kalemSil. Only the COM server
        /// decides the value.
        /// </summary>
        [DispId(0x22d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KalemSeriSil([In] int KalemIndex, [In] int SeriIndex);
        [DispId(0x22e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KalemSeriDuzelt([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [MarshalAs(UnmanagedType.BStr), In] string Aciklama2, [In] double Miktar);
        [DispId(0x22f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        KalemSeri KalemSeriGetir([In] int KalemIndex, [In] int SeriIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x230)]
        int KalemSeriCount([In] int KalemIndex);
        /// <summary>
        /// kalemSil takes only the item index and returns a bool, while the serial-entry methods
        /// above need both an item index and a serial index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21a)]
        bool kalemSil([In] int Index);
        /// <summary>
        /// FisYukle takes a string and returns nothing, so its outcome shows only through later
        /// reads on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x222)]
        void FisYukle([MarshalAs(UnmanagedType.BStr), In] string Fisno);
        /// <summary>
        /// This DispId lies in a different numeric range from the other ids in this interface. A
        /// late-bound caller must use exactly this value, while early binding depends only on the
        /// slot position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60000052)]
        bool Kaydet();
        /// <summary>
        /// FisUret returns a bool and MamulFireHesapla returns nothing. Their ids, 0x196 and 0x19b,
        /// sit below the 0x219 to 0x230 range used above.
        /// </summary>
        [DispId(0x196), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FisUret();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19b)]
        void MamulFireHesapla();
    }

    /// <summary>
    /// Both members take at most one string, return nothing and sit at DispIds 0xe5 and 0xe8.
    /// </summary>
    [ComImport, Guid("91B1AD02-04AA-41B6-955F-99A072F566AC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITopluFatura
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe5)]
        void IrsaliyeleriFaturalastir();
        [DispId(0xe8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HaricTutulacakBelgeNoEkle([MarshalAs(UnmanagedType.BStr), In] string Irsaliyeno);
    }

    /// <summary>
    /// UAKKaynakListAdd takes no arguments and returns an interface, and UAKKaynakListRemove takes
    /// an index. The FireDetay members add (returning an int), count, fetch, remove and edit
    /// entries by int index.
    /// </summary>
    [Guid("E60CB81C-1FF6-4D87-AD65-653CF66BA985"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface IUAK
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xec)]
        void UAKKaynakListRemove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xed)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UAKKaynak UAKKaynakListAdd();
        /// <summary>
        /// UAKOku takes two strings, and UAKYeniKayit takes one string and returns a wrapped
        /// interface pointer. UAKSil and UAKKaydet take no arguments.
        /// </summary>
        [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UAKOku([In, MarshalAs(UnmanagedType.BStr)] string IsEmriNo, [MarshalAs(UnmanagedType.BStr), In] string Sira);
        [DispId(0xef), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UAKSil();
        /// <summary>
        /// DispId 240 in decimal is 0xf0, which fills the gap between UAKSil at 0xef and
        /// UAKYeniKayit at 0xf1.
        /// </summary>
        [DispId(240), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UAKKaydet();
        [DispId(0xf1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UAK UAKYeniKayit([MarshalAs(UnmanagedType.BStr), In] string IsEmriNo);
        /// <summary>
        /// FireDetayEkle takes a string code and a double quantity and returns an int.
        /// FireDetayDuzelt takes the same pair plus an index and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf4)]
        int FireDetayEkle([MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf5)]
        int FireDetayCount();
        [DispId(0xf6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FireDetay FireDetayGetir([In] int Index);
        /// <summary>
        /// FireDetaySil and FireDetayDuzelt return the server's bool reply. They take the same kind
        /// of int index as FireDetayGetir, which returns a wrapped interface pointer.
        /// </summary>
        [DispId(0xf7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FireDetaySil([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf8)]
        bool FireDetayDuzelt([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string FireKodu, [In] double Miktar);
    }
}
