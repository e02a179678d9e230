using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System;
using System.Collections.Generic;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FinishedGoodsReceiptWChanges {
        /// <summary>
        /// Gets or Sets Kalem
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<FinishedGoodsReceiptWChangesLines> Kalem  { get; set; }

        /// <summary>
        /// Gets or Sets Seri
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ItemSlipLineSeries> Seri  { get; set; }

        /// <summary>
        /// Gets or Sets FisSeri
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FisSeri  { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_FisNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UretSon_FisNo  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? UretSon_Tarih  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_SipNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UretSon_SipNo  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_Depo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? UretSon_Depo  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_Mamul
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UretSon_Mamul  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_Miktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? UretSon_Miktar  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_MalY1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? UretSon_MalY1  { get; set; }

        /// <summary>
        /// Gets or Sets UretSon_Maly2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? UretSon_Maly2  { get; set; }

        /// <summary>
        /// Gets or Sets Sube_Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sube_Kodu  { get; set; }

        /// <summary>
        /// Gets or Sets IncKeyNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IncKeyNo  { get; set; }

        /// <summary>
        /// Gets or Sets D_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? D_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets D_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? D_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets S_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets S_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets S_Yedek3
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek3  { get; set; }

        /// <summary>
        /// Gets or Sets S_Yedek4
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek4  { get; set; }

        /// <summary>
        /// Gets or Sets F_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets F_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets I_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? I_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets I_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? I_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets B_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public sbyte? B_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets B_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public sbyte? B_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets C_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string C_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets C_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string C_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets Proje_Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Proje_Kodu  { get; set; }

        /// <summary>
        /// Gets or Sets Aciklama
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama  { get; set; }

        /// <summary>
        /// Gets or Sets Recete_Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Recete_Tarih  { get; set; }

        /// <summary>
        /// Gets or Sets SetNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SetNo  { get; set; }

        /// <summary>
        /// Gets or Sets Oncelik
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Oncelik  { get; set; }

        /// <summary>
        /// Gets or Sets KayitYapanKul
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KayitYapanKul  { get; set; }

        /// <summary>
        /// Gets or Sets KayitTarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? KayitTarihi  { get; set; }

        /// <summary>
        /// Gets or Sets DuzeltmeYapanKul
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DuzeltmeYapanKul  { get; set; }

        /// <summary>
        /// Gets or Sets DuzeltmeTarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DuzeltmeTarihi  { get; set; }

        /// <summary>
        /// Gets or Sets YapKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YapKod  { get; set; }

        /// <summary>
        /// Gets or Sets Mamul_Olcu_Birimi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTOlcuBr? Mamul_Olcu_Birimi  { get; set; }

        /// <summary>
        /// Gets or Sets StokDepoKullan
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? StokDepoKullan  { get; set; }

        /// <summary>
        /// Gets or Sets BAKIYE_DEPO
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public sbyte? BAKIYE_DEPO  { get; set; }

        /// <summary>
        /// Gets or Sets OTO_YMAM_STOK_KULLAN
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OTO_YMAM_STOK_KULLAN  { get; set; }

        /// <summary>
        /// Gets or Sets OTO_YMAM_GIRDI_CIKTI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OTO_YMAM_GIRDI_CIKTI  { get; set; }

        /// <summary>
        /// Gets or Sets SeriSayisi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SeriSayisi  { get; set; }

        /// <summary>
        /// Gets or Sets BelgeTipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTBelgeTipi? BelgeTipi  { get; set; }

        /// <summary>
        /// Gets or Sets DepoOnceligi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTDepoOnceligi? DepoOnceligi  { get; set; }

        /// <summary>
        /// Gets or Sets HataKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? HataKodu  { get; set; }

        /// <summary>
        /// Gets or Sets HataMesaji
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HataMesaji  { get; set; }

        /// <summary>
        /// Gets or Sets SeriVarMi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SeriVarMi  { get; set; }

        /// <summary>
        /// Gets or Sets AltRecNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? AltRecNo  { get; set; }

        /// <summary>
        /// Gets or Sets AltRecKullan
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? AltRecKullan  { get; set; }


    }
}
