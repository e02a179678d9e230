/*
 * Models a single document record as a flat set of nullable JSON fields with no logic of its own;
 * Newtonsoft.Json maps each public property to a key of the same name. CheckAndPNotesMain carries
 * these records both as a list in Evraklar and as a single OkunanCS. Every property is marked to
 * be skipped when null, so a partly filled record serializes only the fields that were set, and a
 * null in incoming JSON leaves the field unchanged.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]

    public class CheckAndPNotes 
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sube_Kodu { get; set; }
        /// <summary>
        /// Keys keep the exact casing of the property names (SC_NO, Sube_Kodu, Aciklama1,
        /// ACIKLAMA3), so renaming or recasing a property changes the JSON key unless the
        /// serializer's contract resolver renames keys.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_NO { get; set; }
        /// <summary>
        /// Date fields are DateTime?; their text form in JSON follows the serializer's date
        /// settings, and null means the key is absent.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? SC_GIRTRH { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? VADETRH { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? SC_CIKTRH { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? SC_ODETRH { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_VERENK { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_ABORCLU { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AS_C { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_VERILENK { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_VERYCM { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_BANKNO { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_SONDUR { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_YERI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RAPOR_KODU { get; set; }
        /// <summary>
        /// Tutar and KURFARKI are double?, so amounts are carried as binary floating-point numbers;
        /// null leaves them out, while 0 is sent as an actual zero.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Tutar { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? KURFARKI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_ALB_NO { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SC_VERB_NO { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YERI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string C_NUMARA { get; set; } // Ödeme planının referans numarası 
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Update_Kodu { get; set; } // Kayıt eylemi yapılan kişinin kodu
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DOVTIP { get; set; } // Dövizli senet girişlerinde, girilen senet tutarının hangi dövizcinisinde olduğunun kodu
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? DOVTUT { get; set; } // Fiili tutar
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? GIRILDIGIYER { get; set; } // Kayda giriş yapıldığı yer
        /// <summary>
        /// Firmadovtut and Firmadovtip are independent nullable values; nothing in the class
        /// requires one to be set when the other is.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Firmadovtut { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Firmadovtip { get; set; } // Firma dövüz kodu
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CEKSERI { get; set; } // Evrak Serisi
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Plasiyer_Kodu { get; set; } // Cari Hesabın Plasiyer Kodu
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? PLASIYER_TARIH { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RAP_KOD { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string GIRIS_BORDRO { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CIKIS_BORDRO { get; set; }
        /// <summary>
        /// The Yedek1 to Yedek10 slots have mixed types (string, double?, int?, DateTime?), so
        /// incoming JSON must match each slot; for example, non-numeric text for Yedek3 or Yedek7
        /// makes deserialization throw.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Yedek3 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Yedek4 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek5 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek6 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Yedek8 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Yedek7 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Yedek9 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Yedek10 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Proje_Kodu { get; set; }
        /// <summary>
        /// KayitYapanKul, KayitTarihi, DuzeltmeYapanKul and DuzeltmeTarihi are plain settable
        /// values; the class never fills them in itself.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KayitYapanKul { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? KayitTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DuzeltmeYapanKul { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DuzeltmeTarihi { get; set; }
        /// <summary>
        /// OnayTipi is a string while OnayNum is an int?, and VONAYTIPI/VONAYNUM follow the same
        /// split; a null in either leaves only that key out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OnayTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? OnayNum { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? VONAYNUM { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VONAYTIPI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KasaKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CEK_SUBE { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CEK_IL { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CEK_ILCE { get; set; }
        /// <summary>
        /// IBANNO is held as free text; the class does not check its format or length.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IBANNO { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? YEDEK11 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama2  { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ACIKLAMA3 { get; set; }
    }
}
