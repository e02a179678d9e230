/*
 * Declares COM interop contracts for an external server: record-card interfaces built on IData,
 * plus standalone ones for POS sales, process control, recipe locking, recipe-to-work-order
 * selection and a REST service. Interfaces extending IData redeclare the inherited members with
 * new and the same DispIds, because a ComImport interface must list its base methods itself, in
 * vtable order, for early-bound calls to reach the right slot. IReceteAna is paired with
 * IReceteAnaClass through CoClass, so C# code can write new IReceteAna() to create the COM object.
 * Object results are marshaled as interface pointers, strings as BSTR and enums as 32-bit
 * integers.
 */
using System;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// PlanBilDeg nesne tipidir. Plan Bildirim kartı işlemlerini gerçekleştirir.
    /// </summary>
    [ComImport, Guid("E1426B05-E102-47FD-9EC0-571B52E4F146"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPlanBilDeg : IData
    {
        /// <summary>
        /// Hata verir.
        /// </summary>
        /// <param name="Kod">Hata Kodu</param>
        /// <param name="Hata">Kısa Açıklama</param>
        /// <param name="Detay">Uzun Açıklama.</param>
        [DispId(204)]
        [TypeLibFunc((short)0x41)]
        new void HataVer([In, MarshalAs(UnmanagedType.I4)] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        /// <summary>
        /// Yeni bir kayıt geçmek için kullanılır.
        /// </summary>
        [DispId(301)]
        new void kayitYeni();

        /// <summary>
        /// Açık halen kayıt üzerindeki değişiklikleri kabul eder.
        /// </summary>
        [DispId(302)]
        new void kayitDuzelt();

        /// <summary>
        /// Mevcut kaydı siler.
        /// </summary>
        [DispId(303)]
        new void kayitSil();
        
        /// <summary>
        /// Position in the declaration, not the DispId, fixes the vtable slot, so this block must
        /// keep the inherited order. Reordering it would send early-bound calls to the wrong
        /// method, while late-bound IDispatch calls by DispId would still work. C# callers may omit
        /// Kisit.
        /// </summary>
        [DispId(304)]
        new bool kayitOku([In, MarshalAs(UnmanagedType.I4)] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        /// <summary>
        /// The transaction step is chosen by the TTransactionTipi value, which crosses as a 32-bit
        /// integer.
        /// </summary>
        [DispId(305)]
        new void DorlevelTransaction([In, MarshalAs(UnmanagedType.I4)] TTransactionTipi TransactionTipi);
       
        /// <summary>
        /// Aciklama is passed as a BSTR, and nothing is returned to confirm the entry.
        /// </summary>
        [DispId(306)]
        new void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        /// <summary>
        /// Returns the server's int for the given TNDSTip; what the number means is decided on the
        /// COM side.
        /// </summary>
        [DispId(307)]
        new int getirAktifNDS([In, MarshalAs(UnmanagedType.I4)] TNDSTip NDSTip);
        
        /// <summary>
        /// Begin and End take no arguments and return nothing, so any state linking the two calls
        /// is held by the COM object.
        /// </summary>
        [DispId(310)]
        new void BeginIPSBlockData();

        [DispId(311)]
        new void EndIPSBlockData();

        /// <summary>
        /// Members from here on belong to IPlanBilDeg alone and sit after the inherited slots. The
        /// bool has no MarshalAs, so COM interop uses its default VARIANT_BOOL form.
        /// </summary>
        [DispId(401)]
        void PlanaYansit([In, MarshalAs(UnmanagedType.BStr)] string RevizyonNo, [In] bool SadeceMamullereYansitilsin);

        /// <summary>
        /// Like PlanaYansit, this takes a revision number as a BSTR plus a flag and returns
        /// nothing. The caller gets no success flag; a failing HRESULT is raised as an exception by
        /// interop.
        /// </summary>
        [DispId(402)]
        void ReceteyeYansit([In, MarshalAs(UnmanagedType.BStr)] string RevizyonNo, [In] bool YansitilmamisKayitlardaDevamEdilsin);
    }

    /// <summary>
    /// Bildirim Kartları için
    /// </summary>
    [ComImport, Guid("49EC6D23-1DD7-4F26-8CD0-DDE85E8D0A9A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPlanlamaKayitlari : IData
    {
        /// <summary>
        /// The flag value 0x41 combines FRestricted and FHidden, which hides HataVer from
        /// type-library browsers and scripting. It keeps DispId 204, like the copies in the other
        /// interfaces.
        /// </summary>
        [TypeLibFunc((short)0x41), DispId(204)]
        new void HataVer([In, MarshalAs(UnmanagedType.I4)] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [DispId(301)]
        new void kayitYeni();

        [DispId(302)]
        new void kayitDuzelt();

        [DispId(303)]
        new void kayitSil();

        /// <summary>
        /// Of the four record operations redeclared here, only this read returns a value, a bool.
        /// </summary>
        [DispId(304)]
        new bool kayitOku([In, MarshalAs(UnmanagedType.I4)] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [DispId(305)]
        new void DorlevelTransaction([In, MarshalAs(UnmanagedType.I4)] TTransactionTipi TransactionTipi);

        [DispId(306)]
        new void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [DispId(307)]
        new int getirAktifNDS([In, MarshalAs(UnmanagedType.I4)] TNDSTip NDSTip);

        [DispId(310)]
        new void BeginIPSBlockData();

        /// <summary>
        /// The inherited IData slots end here. PlanlamaKayitGetir follows as the interface's own
        /// member, taking three BSTR keys and a DateTime.
        /// </summary>
        [DispId(311)]
        new void EndIPSBlockData();

        /// <summary>
        /// Kayıt olmayıp olmadiğına bakmadan bir acckeyi get et.
        /// </summary>
        /// <param name="Cari_Kodu"></param>
        /// <param name="Stok_Kodu"></param>
        /// <param name="YapKod"></param>
        /// <param name="BASTAR"></param>
        [DispId(482)]
        void PlanlamaKayitGetir([In, MarshalAs(UnmanagedType.BStr)] string Cari_Kodu, [In, MarshalAs(UnmanagedType.BStr)] string Stok_Kodu, [In, MarshalAs(UnmanagedType.BStr)] string YapKod, [In] System.DateTime BASTAR);
    }

    /// <summary>
    /// Hız Pos İşlemleri
    /// </summary>
    [ComImport, Guid("BE3B9859-0BCC-45EE-965F-C3FD805E0857"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPosAna
    {
        /// <summary>
        /// Hızlı Satış İşlemi
        /// </summary>
        /// <param name="SonAktarim"></param>
        [DispId(201)]
        void PosIsle([In, MarshalAs(UnmanagedType.VariantBool)] bool SonAktarim);
    }

    /// <summary>
    /// Proje Kayıtlarını işler
    /// </summary>
    [ComImport, Guid("D1CACFE0-CB54-4D91-AFC3-069937BC1563"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProje : IData
    {
        /// <summary>
        /// IProje adds nothing to IData, but it still redeclares each inherited member so that its
        /// vtable matches the COM definition.
        /// </summary>
        [TypeLibFunc((short)0x41), DispId(204)]
        new void HataVer([In, MarshalAs(UnmanagedType.I4)] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [DispId(301)]
        new void kayitYeni();

        [DispId(302)]
        new void kayitDuzelt();

        [DispId(303)]
        new void kayitSil();

        /// <summary>
        /// Kisit is optional here too, and it crosses as a BSTR.
        /// </summary>
        [DispId(304)]
        new bool kayitOku([In, MarshalAs(UnmanagedType.I4)] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [DispId(305)]
        new void DorlevelTransaction([In, MarshalAs(UnmanagedType.I4)] TTransactionTipi TransactionTipi);

        [DispId(306)]
        new void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [DispId(307)]
        new int getirAktifNDS([In, MarshalAs(UnmanagedType.I4)] TNDSTip NDSTip);

        [DispId(310)]
        new void BeginIPSBlockData();

        [DispId(311)]
        new void EndIPSBlockData();
    }

    /// <summary>
    /// Veri Toplamadaki Kontrol
    /// </summary>
    [ComImport, Guid("F8A0FBA2-F1F7-493B-9EBE-A5946E448B6F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProsesKontrol
    {
        /// <summary>
        /// Kontrol No'yu üretir.
        /// </summary>
        /// <returns></returns>
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string YeniKontrolNoUret();

        /// <summary>
        /// Kontrol modelini getirir.
        /// </summary>
        /// <param name="KontrolNo"></param>
        [DispId(210)]
        void BelgeGetir([In, MarshalAs(UnmanagedType.BStr)] string KontrolNo);

        /// <summary>
        /// kontrol modelini siler.
        /// </summary>
        [DispId(211)]
        void BelgeSil();

        /// <summary>
        /// Kontrol modelini kaydeder.
        /// </summary>
        [DispId(212)]
        void BelgeKaydet();

        /// <summary>
        /// Kontrol'de yeni bir ölçüm oluşturur.
        /// </summary>
        /// <param name="OlcumKodu"></param>
        /// <returns></returns>
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProsesKontrolOlcum OlcumYeni([In, MarshalAs(UnmanagedType.BStr)] string OlcumKodu);

        /// <summary>
        /// Index' e göre ölçümleri getirir.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        [DispId(214)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProsesKontrolOlcum OlcumGetir([In] int Index);

        /// <summary>
        /// Index'e göre ölçümleri siler.
        /// </summary>
        /// <param name="Index"></param>
        [DispId(215)]
        void OlcumSil([In] int Index);
    }

    /// <summary>
    /// This interface is empty and only carries CoClass, so new IReceteAna() in C# creates an
    /// IReceteAnaClass instance through COM. All of its callable members come from IIReceteAna.
    /// </summary>
    [ComImport]
    [Guid("67DF3850-BA11-40A7-B536-74817DC2044F")]
    [CoClass(typeof(IReceteAnaClass))]
    public interface IReceteAna : IIReceteAna
    {
    }

    /// <summary>
    /// Reçete
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("67DF3850-BA11-40A7-B536-74817DC2044F"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IReceteAnaClass : IIReceteAna, IReceteAna
    {
        /// <summary>
        /// These members are extern and have no body; the runtime callable wrapper forwards each
        /// call to the COM object. Being public virtual, they serve as the implementation for both
        /// interfaces the class lists.
        /// </summary>
        [TypeLibFunc((short)0x41), DispId(204)]
        public virtual extern void HataVer([In, MarshalAs(UnmanagedType.I4)] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [DispId(301)]
        public virtual extern void kayitYeni();

        [DispId(302)]
        public virtual extern void kayitDuzelt();

        [DispId(303)]
        public virtual extern void kayitSil();

        [DispId(304)]
        public virtual extern bool kayitOku([In, MarshalAs(UnmanagedType.I4)] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [DispId(305)]
        public virtual extern void DorlevelTransaction([In, MarshalAs(UnmanagedType.I4)] TTransactionTipi TransactionTipi);

        [DispId(306)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [DispId(307)]
        public virtual extern int getirAktifNDS([In, MarshalAs(UnmanagedType.I4)] TNDSTip NDSTip);

        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// Returns a Recete, picked by Index, as a COM interface pointer.
        /// </summary>
        [DispId(408)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recete okuRecete([In] int Index);

        /// <summary>
        /// Takes no input and returns nothing, so any list state it builds is held by the COM
        /// object.
        /// </summary>
        [DispId(409)]
        public virtual extern void hazirlaReceteListe();

        /// <summary>
        /// MAM_KODU is sent as a BSTR, and the new Recete comes back as an interface pointer.
        /// </summary>
        [DispId(405)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recete YeniRecete([In, MarshalAs(UnmanagedType.BStr)] string MAM_KODU);

        /// <summary>
        /// Removal is by position, and nothing is returned to report whether the index matched an
        /// entry.
        /// </summary>
        [DispId(414)]
        public virtual extern void SilRecete([In] int Index);
    }

    /// <summary>
    /// Reçete Kaydı İşlemlerinde Kilitleme İçin Kullanılır
    /// </summary>
    [ComImport, Guid("78072ECB-95DA-405D-A30E-B982CA672388"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IReceteKaydiKilitleme : IBelgeKilitleme
    {
        /// <summary>
        /// The DispIds here run out of numeric order (205, 206, then 203). Late-bound calls use the
        /// DispId, but early-bound calls use the declaration order, so these lines must keep their
        /// sequence.
        /// </summary>
        [DispId(205)][return: MarshalAs(UnmanagedType.Interface)]
        BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);

        /// <summary>
        /// Returns an int from the server after the user name is added; these signatures do not
        /// define what the number means.
        /// </summary>
        [DispId(206)]
        int SeciliKullaniciEkle([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        /// <summary>
        /// Kaydet reports its result as a bool rather than through an exception alone.
        /// </summary>
        [DispId(203)]
        bool Kaydet();

        [DispId(207)]
        void KayitGetir();

        /// <summary>
        /// A user can be removed by name here, or by position with SeciliKullaniciSilByIndex.
        /// </summary>
        [DispId(208)]
        void SeciliKullaniciSil([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        [DispId(209)]
        void SeciliKullaniciSilByIndex([In] int Index);
    }

    /// <summary>
    /// İş Emrini Kontrol Eder.
    /// </summary>
    [ComImport, Guid("FAB3142F-A3D5-4741-95D6-337362E7F270"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRecetedenIsemri
    {
        /// <summary>
        /// Returns the selection list as a COM interface pointer, which IRecetedenIsemriSecimList
        /// reads through.
        /// </summary>
        [DispId(207)][return: MarshalAs(UnmanagedType.Interface)]
        RecetedenIsemriSecimList IsemriSecimListHazirla();

        /// <summary>
        /// Takes no argument, so the selection it acts on is held by the COM object rather than
        /// passed in.
        /// </summary>
        [DispId(208)]
        void IsemriSecimListtenIsemirleriniOlustur();
    }

    /// <summary>
    /// İş Emri Seçim Listesi'dir.
    /// </summary>
    [ComImport, Guid("A3CB7EFB-FEBB-4C48-B494-40CEB930FB84"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRecetedenIsemriSecimList
    {
        /// <summary>
        /// Entries are read one at a time by Index; nothing in this signature bounds the valid
        /// range.
        /// </summary>
        [DispId(202)][return: MarshalAs(UnmanagedType.Interface)]
        RecetedenIsemriSecim Get([In] int Index);
    }

    /// <summary>
    /// Rest Service For Basit WCF KOllmayan Şirketler Web Servis Kullanmak Zorunda Kalmasın Diye Hazılandı
    /// </summary>
    [ComImport, Guid("7AB13511-897E-4DE1-A590-766CC3E65DDC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRestServiceManager
    {
        /// <summary>
        /// Servisi Çalıştırır.
        /// </summary>
        [DispId(201)]
        bool StartService();
        
        /// <summary>
        /// Çalıştırılan Servisi Keser.
        /// </summary>
        [DispId(202)]
        void KillService();

        /// <summary>
        /// Çalışan Servis Adresini Getirir.
        /// </summary>
        [DispId(204)]
        [return:MarshalAs(UnmanagedType.BStr)]
        string GetServiceAddress();
    }
}
