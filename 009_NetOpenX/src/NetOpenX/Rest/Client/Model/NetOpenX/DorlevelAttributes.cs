/*
 * Defines three plain data classes that Newtonsoft.Json writes to and reads from JSON. None of
 * them holds logic, so each object is only a set of optional fields filled by a caller or by the
 * deserializer. Every property is a string, a Meta object or a nullable value type, and each
 * carries NullValueHandling.Ignore. A property left null is therefore left out of the written
 * JSON, and a key missing from incoming JSON leaves the property null. All three classes are
 * hidden from COM and share Meta, Name, CARI_KOD and a matching block of S_, F_, C_, B_, I_ and L_
 * properties with the same types.
 */
using System;
using System.Runtime.InteropServices;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using Newtonsoft.Json;
using System.Xml.Serialization;
using NetOpenX.Rest.Client.Model.NetOpenX;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Müşteri Bilgileri
    /// </summary>
    [ComVisible(false)]
    public class ARPsPrimInfo
    {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// No PropertyName is given, so the JSON key is the property name spelled exactly as here,
        /// unless the serializer settings in use apply a naming strategy. Renaming a property
        /// therefore changes the key on the wire. When reading, Newtonsoft also accepts a key that
        /// differs only in letter case.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// The type is nullable so that an unset value can be told apart from zero. Null drops the
        /// key entirely, while 0 is written as "Sube_Kodu":0 and reaches the other side as a real
        /// value.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? Sube_Kodu { get; set; }

        /// <summary>
        /// A JSON number outside the Int32 range, such as 3000000000, cannot be read into this
        /// int?. Deserialization then fails with an exception rather than truncating the value.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? ISLETME_KODU { get; set; }

        /// <summary>
        /// This has the same name and type as CARI_KOD in the other two classes, so a JSON object
        /// carrying this key fills the property in whichever of them it is read into.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_KOD { get; set; }

        /// <summary>
        /// For strings, an empty string is not null, so it is still written as "CARI_TEL":"". Only
        /// null removes the key.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_TEL { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_IL { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ULKE_KODU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_ISIM { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_TIP { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Grup_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string RAPOR_KODU1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Rapor_Kodu2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string RAPOR_KODU3 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string RAPOR_KODU4 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string RAPOR_KODU5 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_ADRES { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_ILCE { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string VERGI_DAIRESI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string VERGI_NUMARASI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string FAX { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string POSTAKODU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? DETAY_KODU { get; set; }

        /// <summary>
        /// The value is a binary double, so a decimal such as 0.1 is held as the nearest double.
        /// Newtonsoft writes text that reads back to that same double.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? NAKLIYE_KATSAYISI { get; set; }

        /// <summary>
        /// This and the risk and total fields down to CM_ALACT are each set and read on their own.
        /// Nothing in the class derives one from another or checks ranges, so negative or zero
        /// values pass through unchanged.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? RISK_SINIRI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? TEMINATI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? CARISK { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? CCRISK { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? SARISK { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? SCRISK { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? CM_BORCT { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? CM_ALACT { get; set; }

        /// <summary>
        /// By default Newtonsoft writes a DateTime in ISO 8601 form. The value's DateTimeKind
        /// decides whether a Z or an offset suffix is added, and the serializer settings in use can
        /// change both.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? CM_RAP_TARIH { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string KOSULKODU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? ISKONTO_ORANI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? VADE_GUNU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? LISTE_FIATI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ACIK1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ACIK2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ACIK3 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string M_KOD { get; set; }

        /// <summary>
        /// DOVIZ_TIPI and DOVIZ_TURU are separate int? values. Nothing here ties one to the other
        /// or checks that they agree.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? DOVIZ_TIPI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? DOVIZ_TURU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string HESAPTUTMASEKLI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string DOVIZLIMI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Update_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Plasiyer_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? LOKALDEPO { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string EMAIL { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string WEB { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string KURFARKIBORC { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string KURFARKIALAC { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek2 { get; set; }

        /// <summary>
        /// Across the shared spare block, the F_ properties are double?, the S_ and C_ properties
        /// are strings, and the B_, I_ and L_ properties are int?. Incoming JSON has to match these
        /// types.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? B_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? I_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? L_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string FIYATGRUBU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string KayitYapanKul { get; set; }

        /// <summary>
        /// KayitTarihi and DuzeltmeTarihi are ordinary settable properties. Nothing here fills them
        /// automatically, so they stay null unless a caller or incoming JSON sets them.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? KayitTarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string DuzeltmeYapanKul { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? DuzeltmeTarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? ODEMETIPI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string OnayTipi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? OnayNum { get; set; }

        /// <summary>
        /// This is a string rather than a number, so any text, including an empty one, is carried
        /// without conversion.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string MUSTERIBAZIKDV { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? AGIRLIK_ISK { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_TEL2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_TEL3 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string FAX2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string GSM1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string GSM2 { get; set; }
    }
    
    /// <summary>
    /// Müşteri Bilgileri
    /// </summary>
    [ComVisible(false)]
    public class ARPsSuppInfo
    {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// Name here is independent of Name in ARPsPrimInfo. Filling one object does not fill the
        /// other, even when both share the same CARI_KOD.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_KOD { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? KayitTarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string KayitYapanKul { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? DuzeltmeTarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string DuzeltmeYapanKul { get; set; }

        /// <summary>
        /// The eight N-suffixed properties are double? and the eight S-suffixed ones are strings.
        /// No code links a numbered N property to the S property with the same number.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull1N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull2N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull3N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull4N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull5N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull6N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull7N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kull8N { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull1S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull2S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull3S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull4S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull5S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull6S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull7S { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Kull8S { get; set; }

        /// <summary>
        /// SALES_VOLUME and PRIM are separate doubles. Nothing here computes one from the other.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? SALES_VOLUME { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? PRIM { get; set; }

        /// <summary>
        /// Unlike KayitTarihi and DuzeltmeTarihi, this property is a string. The type applies no
        /// DateTime conversion or format check, so the caller supplies the exact text to send.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CIRO_TARIHI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ESKI_YENI { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? B_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? I_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? L_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string ODEKOD { get; set; }

        /// <summary>
        /// Because this is kept as a string, leading zeros in the text survive, which an integer
        /// type would drop.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string TcKimlikNo { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARIALIAS { get; set; }
    }
    
    /// <summary>
    /// This class shares Sube_Kodu, Plasiyer_Kodu, Update_Kodu, DOVIZ_TURU, Rapor_Kodu2,
    /// DuzeltmeTarihi, OnayTipi and OnayNum with ARPsPrimInfo under the same types, so copying a
    /// value across needs no conversion. Its SonKayitNoAl is bool?, so leaving it null omits the
    /// key, which differs from sending an explicit false.
    /// </summary>
    [ComVisible(false)]
    public class ARPTransactions
    {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// When only Name and CARI_KOD are set, the other properties are null and dropped, so the
        /// written JSON carries just those two keys plus any non-null Meta.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// Silme işleminde silinmek istenen kaydı belirlemek için gerekli indekslenmiş sahaları gönderin
        /// </summary>
        /// <value>Silme işleminde silinmek istenen kaydı belirlemek için gerekli indekslenmiş sahaları gönderin</value>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string SilmeIcinGerekliSahalar { get; set; }

        /// <summary>
        /// True olarak gönderdiğinde kaydın iç numarasını geri döner.
        /// </summary>
        /// <value>True olarak gönderdiğinde kaydın iç numarasını geri döner.</value>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public bool? SonKayitNoAl { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? Sube_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string CARI_KOD { get; set; }

        /// <summary>
        /// Tarih and Vade_Tarihi are independent DateTime? values. Nothing here requires
        /// Vade_Tarihi to fall on or after Tarih.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? Tarih { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? Vade_Tarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Belge_No { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Aciklama { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Hka { get; set; }

        /// <summary>
        /// No code here computes Bakiye from Borc and Alacak, so all three go out exactly as set.
        /// For example, Borc 100 and Alacak 40 with Bakiye left null writes only the Borc and
        /// Alacak keys.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Borc { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Alacak { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Bakiye { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? DOVIZ_TURU { get; set; }

        /// <summary>
        /// Doviz_Tutar is not checked against DOVIZ_TURU. A caller can set one without the other,
        /// and each is written or omitted on its own.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Doviz_Tutar { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string RAPOR_KODU { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string F9sc { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Hareket_Turu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Miktar { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Ilave_Rapor_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Update_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Kapatilmis_Tutar { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? Odeme_Gunu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? Firma_Doviz_Tipi { get; set; }

        /// <summary>
        /// Firma_Doviz_Tutari and Firma_Doviz_Tipi are likewise separate from Doviz_Tutar and
        /// DOVIZ_TURU. No conversion between them happens in this class.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? Firma_Doviz_Tutari { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Plasiyer_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Ent_Ref_Key { get; set; }

        /// <summary>
        /// This is int?, so a JSON value above Int32 range makes deserialization of the whole
        /// object fail.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? Inc_Key_Number { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Rapor_Kodu2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? DuzeltmeTarihi { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string S_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public double? F_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string C_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? B_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? I_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? L_Yedek1 { get; set; }

        /// <summary>
        /// Of the three classes, only this one has D_Yedek1. It follows the same null-omitting rule
        /// as the other DateTime? properties.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public DateTime? D_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string Proje_Kodu { get; set; }

        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public string OnayTipi { get; set; }

        /// <summary>
        /// Null handling is set on each property, not on the class. A property added later needs
        /// its own JsonProperty attribute with NullValueHandling.Ignore to keep the omit-when-null
        /// behavior; without it, a null would be written as an explicit null unless the serializer
        /// settings ignore nulls.
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
        public int? OnayNum { get; set; }
    }
}
