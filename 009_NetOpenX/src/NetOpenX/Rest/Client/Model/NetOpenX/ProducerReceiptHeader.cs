#pragma warning disable CS1591

using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Header of a producer purchase receipt. Each property name is its JSON key, since no
    /// PropertyName is given. Tax number, cheque number and similar codes are strings, so leading
    /// zeros are kept. ODEMEGUNU is a short?, limited to -32768..32767. GirDepo, CikDepo and
    /// I_Yedek8 are int? values. Amounts such as BRUTTUTAR, Genel_Toplam and Pesinat are only
    /// carried here. None is computed from the others or from the lines, so any totals must be
    /// filled in by the caller. With default serializer settings, the DateTime? fields Tarih,
    /// Cek_Tarih and Son_Islem_Tar are written in ISO 8601 form. Every field is nullable. A null
    /// one is omitted from the JSON rather than sent as 0, false or an empty date.
    /// </summary>
    [ComVisible(false)]
	public class ProducerReceiptHeader
    {
        #region json-to-c#

        /// <summary>
        /// Left out of the JSON while null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        ///   Ust Sube Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sube_Kodu { get; set; }

        /// <summary>
        ///   Belge No (BELGENO)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String FATIRS_NO { get; set; }

        /// <summary>
        ///   Belge Tipi (BELGETIPI)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TIPI { get; set; }

        /// <summary>
        ///   Cari Ismi (CARI_ISIM)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CARI_ISIM { get; set; }

        /// <summary>
        ///   Cari Adres (ADRES1)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CARI_ADRES { get; set; }

        /// <summary>
        ///   Cari Il (IL)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CARI_IL { get; set; }

        /// <summary>
        ///   Cari Ilce (ILCE)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CARI_ILCE { get; set; }

        /// <summary>
        ///   Cari Vergi Daire (VDAIRE)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Cari_Vergi_Daire { get; set; }

        /// <summary>
        ///   Cari Vergi Kimlik Numarasi (VERGI_NO)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Cari_Vergi_No { get; set; }

        /// <summary>
        ///   Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Tarih { get; set; }

        /// <summary>
        ///   Cari Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Cari_Kodu { get; set; }

        /// <summary>
        ///   BRUTTUTAR
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BRUTTUTAR { get; set; }

        /// <summary>
        ///   Fon
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Fon { get; set; }

        /// <summary>
        ///   Stopaj
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Stopaj { get; set; }

        /// <summary>
        /// Has no summary. It is a nullable double like Fon and Stopaj above, so leaving it unset
        /// omits the key rather than sending 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Borsa { get; set; }

        /// <summary>
        ///   Avans Alacak
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Avans { get; set; }

        /// <summary>
        ///   Cek No (DEFKODNO)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Cek_No { get; set; }

        /// <summary>
        ///   Banka (ALICI)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Banka { get; set; }

        /// <summary>
        ///   Cek Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Cek_Tarih { get; set; }

        /// <summary>
        ///   Cek Tutar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Cek_Tutar { get; set; }

        /// <summary>
        ///   Bagkurno
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BagkurNo { get; set; }

        /// <summary>
        ///   Mera
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Mera { get; set; }

        /// <summary>
        ///   Odeme Gunu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short? ODEMEGUNU { get; set; }

        /// <summary>
        ///   Son Islem Tar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Son_Islem_Tar { get; set; }

        /// <summary>
        ///   Bagkur
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Bagkur { get; set; }

        /// <summary>
        ///   Baba Ismi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Baba_Adi { get; set; }

        /// <summary>
        ///   Dogum Yeri / Tarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String DogumYT { get; set; }

        /// <summary>
        ///   Miktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar { get; set; }

        /// <summary>
        ///   Urun Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Urun_Kodu { get; set; }

        /// <summary>
        ///   Urun Ismi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Urun_Ismi { get; set; }

        /// <summary>
        ///   Urun Fiyatı
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Urun_Fiati { get; set; }

        /// <summary>
        /// Has no summary. The name is written as the JSON key exactly as it stands, so its casing
        /// matters when serializing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String TesmNo { get; set; }

        /// <summary>
        ///   Kasa_Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Kasa_Kodu { get; set; }

        /// <summary>
        ///   Update_Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Update_Kodu { get; set; }

        /// <summary>
        ///   Genel_Toplam
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Genel_Toplam { get; set; }

        /// <summary>
        ///   Pesinat
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Pesinat { get; set; }

        /// <summary>
        ///   MurFiat
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? MurFiat { get; set; }

        /// <summary>
        ///   Giris Depo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? GirDepo { get; set; }

        /// <summary>
        ///   Cikis Depo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? CikDepo { get; set; }

        /// <summary>
        ///   Peşin Satış
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? Pesin_Satis { get; set; }

        /// <summary>
        ///   Proje Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Proje_Kodu { get; set; }

        /// <summary>
        ///   Zincir
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? I_Yedek8 { get; set; }

        #endregion
    }
}
