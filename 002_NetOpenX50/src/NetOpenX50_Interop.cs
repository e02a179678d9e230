/*
 * Declares managed COM interop wrappers for an external COM component, in matched pairs of a
 * ComImport interface and a ComImport class. Each interface carries a CoClass attribute naming its
 * class, so client code can write new Kasa() and get a KasaClass. The runtime then activates the
 * COM object registered under that class's Guid. Every class member is virtual extern with
 * InternalCall, so no managed body exists and each call is forwarded to the COM object. Several
 * methods hand back other wrapper interfaces, so work that starts from Iup or KaliteKontrol moves
 * on through the returned list, model and line objects.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Empty by design: its members come from IIup, and the CoClass attribute is what lets new
    /// Iup() compile and create an IupClass.
    /// </summary>
    [ComImport]
    [Guid("B845FC76-0805-4369-B4D5-3AAF8840DEDC")]
    [CoClass(typeof(IupClass))]
    public interface Iup : IIup
    {
    }

    /// <summary>
    /// TypeLibType 2 is TypeLibTypeFlags.FCanCreate, and ClassInterface 0 is
    /// ClassInterfaceType.None, so no extra class interface is generated. The members must stay
    /// virtual extern because the runtime supplies their bodies.
    /// </summary>
    [TypeLibType((short) 2), Guid("B845FC76-0805-4369-B4D5-3AAF8840DEDC"), ClassInterface((short) 0), ComImport]
    public class IupClass : IIup, Iup
    {
        /// <summary>
        /// The DispId here is written in decimal: 210 is 0xD2. The IDs in this class are therefore
        /// 0xcd, 0xd2, 0xd3, 0xd5, 0xd6 and 0xd7, each one distinct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupModelList CizelgelemeModelleriniGetir();
        /// <summary>
        /// If the caller leaves out the bool argument, the compiler supplies false. The result
        /// comes back as a BSTR and arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CizelgeleVeTaslakKaydet([In] bool MRPSonuclariGuncellensin = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd6)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupCizelgelenenIsList CizelgelenenIsleriGetir();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupCizelgelenemeyenIsList CizelgelenemeyenIsleriGetir();
        /// <summary>
        /// Optional with no default value means a call that omits the argument passes the enum's
        /// zero value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupIsemriList IsemriListesiGetir([In, Optional] TIupIsEmriKaynagiTipi IsEmriGetirmeKaynakTipi);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd7)]
        public virtual extern void TaslakYukle([In, MarshalAs(UnmanagedType.BStr)] string Taslak);
    }

    /// <summary>
    /// The same interface and CoClass pairing is used here, so new IupIsemriList() creates an
    /// IupIsemriListClass.
    /// </summary>
    [ComImport]
    [Guid("4BFF655A-31AC-4C7C-A350-13B8A5A7E862")]
    [CoClass(typeof(IupIsemriListClass))]
    public interface IupIsemriList : IIupIsemriList
    {
    }

    [TypeLibType((short) 2), Guid("4BFF655A-31AC-4C7C-A350-13B8A5A7E862"), ClassInterface((short) 0), ComImport]
    public class IupIsemriListClass : IIupIsemriList, IupIsemriList
    {
        /// <summary>
        /// The item comes back as an IupIsemri wrapper interface rather than a raw pointer, because
        /// of UnmanagedType.Interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupIsemri GetIupIsemri([In] int Index);
    }

    [ComImport]
    [Guid("BD07C4E7-9C4D-4A9A-B62F-FAA2A4F3FE64")]
    [CoClass(typeof(IupModelListClass))]
    public interface IupModelList : IIupModelList
    {
    }

    /// <summary>
    /// The attribute order differs from the other classes but has no effect; the Guid matches its
    /// interface as in every pair here.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), Guid("BD07C4E7-9C4D-4A9A-B62F-FAA2A4F3FE64"), ComImport]
    public class IupModelListClass : IIupModelList, IupModelList
    {
        /// <summary>
        /// Two lookups share this list, one by int position and one by BSTR name at 0xcb. Both
        /// return the same IupModel wrapper type.
        /// </summary>
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupModel GetIupModel([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IupModel GetIupModelByModelAdi([In, MarshalAs(UnmanagedType.BStr)] string ModelAdi);
    }

    /// <summary>
    /// new KaliteKontrol() creates a KaliteKontrolClass through the CoClass attribute.
    /// </summary>
    [ComImport]
    [Guid("58FC4E82-70B9-4477-94EE-6E4D094919EF")]
    [CoClass(typeof(KaliteKontrolClass))]
    public interface KaliteKontrol : IKaliteKontrol
    {
    }

    [Guid("58FC4E82-70B9-4477-94EE-6E4D094919EF"), ComImport, ClassInterface((short) 0), TypeLibType((short) 2)]
    public class KaliteKontrolClass : IKaliteKontrol, KaliteKontrol
    {
        /// <summary>
        /// The string argument crosses as a BSTR.
        /// </summary>
        [DispId(0x1aa), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FisYukle([In, MarshalAs(UnmanagedType.BStr)] string KaliteKontrolNo);
        /// <summary>
        /// The count methods return plain ints. HareketGetir and OlcumCount/OlcumGetir take int
        /// indexes of the same kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        public virtual extern int HareketCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KaliteKontrolHareket HareketGetir([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)]
        public virtual extern bool HareketKaydet();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        public virtual extern bool HareketSil();
        [DispId(0x1ad), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KayitAc();
        [DispId(0x1ae), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KayitKapat([In] TKapatmaTipi KapatmaTipi);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1ab)]
        public virtual extern bool Kaydet();
        [DispId(0x1ac), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KaydiSil();
        /// <summary>
        /// Measurements are addressed under a line: OlcumCount takes a HareketIndex, and OlcumGetir
        /// takes that index plus an OlcumIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)]
        public virtual extern int OlcumCount([In] int HareketIndex);
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KaliteKontrolOlcum OlcumGetir([In] int HareketIndex, [In] int OlcumIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)]
        public virtual extern bool OlcumKaydet();
        [DispId(0xd2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OlcumSil();
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KaliteKontrolHareket YeniHareket();
        /// <summary>
        /// YeniOlcum takes the same HareketIndex as OlcumGetir, together with a BSTR code for the
        /// new measurement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KaliteKontrolOlcum YeniOlcum([In] int HareketIndex, [In, MarshalAs(UnmanagedType.BStr)] string OlcumKodu);
    }

    /// <summary>
    /// new Kasa() creates a KasaClass through the CoClass attribute.
    /// </summary>
    [ComImport]
    [Guid("C0014B64-F809-4DE9-8D5C-09A6E2FF71B4")]
    [CoClass(typeof(KasaClass))]
    public interface Kasa : IKasa
    {
    }

    [TypeLibType((short) 2), ClassInterface((short) 0), Guid("C0014B64-F809-4DE9-8D5C-09A6E2FF71B4"), ComImport]
    public class KasaClass : IKasa, Kasa
    {
        [DispId(0x1b8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KasaBakiye KasaSonBakiye();
        /// <summary>
        /// TypeLibFunc 0x41 is FHidden (0x40) combined with FRestricted (0x1), and 0x40 on
        /// KasaIslem is FHidden alone. Both are type-library metadata only and do not stop managed
        /// code from calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(0xcc)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a2)]
        public virtual extern bool Islem([In] TKasaIslem IslemTipi);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x1b7)]
        public virtual extern bool KasaIslem([In] TKasaIslem IslemTipi);
        /// <summary>
        /// The int and the enum pass by value, and the generated text comes back as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c8)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string KasaHTML([In] int DizaynID, [In] TKasaBasimTipi KasaBasimTipi);
        [DispId(0x1ca), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KasaKdv KasaKalemYeni();
        [DispId(0x1b9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CSKOdeme([In] TCekSenType Tip);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12e)]
        public virtual extern void kayitDuzelt();
        /// <summary>
        /// Kisit is optional, and the compiler inserts the declared default when it is left out.
        /// The lowercase kayit* names are kept exactly as declared.
        /// </summary>
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12f)]
        public virtual extern void kayitSil();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12d)]
        public virtual extern void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x132)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);
        /// <summary>
        /// Neither BeginIPSBlockData nor EndIPSBlockData takes arguments or returns a value, so
        /// nothing here links one call to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x136)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x137)]
        public virtual extern void EndIPSBlockData();
        /// <summary>
        /// An enum goes in and a plain int comes back.
        /// </summary>
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        [DispId(0x131), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        /// <summary>
        /// Each property uses one DispId for both get and set, and COM tells reading from writing
        /// by the invocation kind. The fifteen properties use the consecutive IDs 0x191 through
        /// 0x19f.
        /// </summary>
        public virtual extern string KsMas_Kod { [DispId(0x191)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x191)] set; }
        public virtual extern string IO { [DispId(0x192)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x192)] set; }
        public virtual extern string Tip { [DispId(0x193)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x193)] set; }
        public virtual extern string Kod { [DispId(0x194)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x194)] set; }
        /// <summary>
        /// Tutar, DovizTut and Kur are 64-bit doubles, so their values are held in binary floating
        /// point.
        /// </summary>
        public virtual extern double Tutar { [DispId(0x195)] get; [DispId(0x195)] set; }
        public virtual extern string Fisno { [DispId(0x196)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x196)] set; }
        /// <summary>
        /// DovizTipi is a 16-bit short, so values set from C# must fit in the range -32768 to
        /// 32767.
        /// </summary>
        public virtual extern short DovizTipi { [DispId(0x197)] get; [DispId(0x197)] set; }
        public virtual extern double DovizTut { [DispId(0x198)] get; [DispId(0x198)] set; }
        public virtual extern double Kur { [DispId(0x199)] get; [DispId(0x199)] set; }
        public virtual extern string Plasiyer_Kodu { [DispId(0x19a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19a)] set; }
        public virtual extern string Proje_Kodu { [DispId(0x19b)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19b)] set; }
        public virtual extern string ReferansKodu { [DispId(0x19c)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19c)] set; }
        public virtual extern string Aciklama { [DispId(0x19d)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19d)] set; }
        public virtual extern string BankaAciklama { [DispId(0x19e)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19e)] set; }
        /// <summary>
        /// Under default COM marshaling, a DateTime crosses as an OLE Automation DATE value.
        /// </summary>
        public virtual extern DateTime Tarih { [DispId(0x19f)] get; [DispId(0x19f)] set; }
    }
}
