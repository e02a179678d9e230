/*
 * Holds one item record as a flat set of optional values that Newtonsoft.Json maps to and from a
 * JSON object. Every property is nullable (a string, Meta, int?, double? or DateTime?) and carries
 * NullValueHandling.Ignore, so a property left null is omitted from the JSON that is written, and
 * a JSON null leaves the property at its default null. No JsonProperty sets a PropertyName, so
 * each JSON key is the C# property name spelled exactly as declared. The class has no logic or
 * shared state: callers may set or read properties in any order, and a new instance with nothing
 * set serializes to {}.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Keeps the type hidden from COM even if the assembly is marked COM-visible; .NET callers and
    /// JSON serialization are not affected.
    /// </summary>
    [ComVisible(false)]
    public class ItemsPrimInfo
    {
        /// <summary>
        /// The nested object is serialized by its own type's rules; when it is null, the "Meta" key
        /// is left out entirely rather than written as "Meta": null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        
        /// <summary>
        /// Only null is skipped, so an empty string "" is still written as "Name": "".
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        
        /// <summary>
        /// On read, Newtonsoft first looks for an exact key match and then a case-insensitive one,
        /// so "stok_kodu" also binds here, but on write the key always comes out as "Stok_Kodu". No
        /// two properties in this class differ only by case, so each incoming key binds to at most
        /// one of them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Stok_Kodu { get; set; }
        
        /// <summary>
        /// Zero is not null and is written: Sube_Kodu = 0 produces "Sube_Kodu":0, while leaving it
        /// unset produces no key at all. A JSON number outside the Int32 range makes
        /// deserialization fail instead of being clipped.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sube_Kodu { get; set; }
        
        /// <summary>
        /// The all-capitals spelling is the exact key written, so mixed casing across properties
        /// appears as-is in the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ISLETME_KODU { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Stok_Adi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Uretici_Kodu { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Grup_Kodu { get; set; }
        
        /// <summary>
        /// Kod_1 to Kod_5 are five independent slots with no link between them; setting only Kod_3
        /// writes only the "Kod_3" key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kod_1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kod_2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kod_3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kod_4 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kod_5 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Satici_Kodu { get; set; }
        
        /// <summary>
        /// Olcu_Br1, Olcu_Br2 and Olcu_Br3 are independent strings, and nothing here checks them
        /// against the Pay and Payda values.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Olcu_Br1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Olcu_Br2 { get; set; }
        
        /// <summary>
        /// The key is "Pay_1" with an underscore, while the later pair is declared as Pay2 and
        /// Payda2 without one. Renaming either pair to match the other would change the JSON key,
        /// and data sent under the old key would no longer bind.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Pay_1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Payda_1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Olcu_Br3 { get; set; }
        
        /// <summary>
        /// Written as "Pay2", which is a different key from "Pay_1".
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Pay2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Payda2 { get; set; }
        
        /// <summary>
        /// The lower-case b is kept in the written key "Fiat_birimi", although reading
        /// "Fiat_Birimi" still binds through the case-insensitive fallback.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Fiat_birimi { get; set; }
        
        /// <summary>
        /// A JSON integer such as 5 reads into this double? without trouble. Writing it back gives
        /// 5.0, because Newtonsoft always prints whole doubles with a fractional part.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Azami_Stok { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Asgari_Stok { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Temin_Suresi { get; set; }
        
        /// <summary>
        /// Like the other double? fields, this holds a binary floating value; a value such as 0.1
        /// read from JSON is stored as the nearest double, not as an exact decimal.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Kul_Mik { get; set; }
        
        /// <summary>
        /// Unlike the double? quantities around it, this is an int?, so its JSON value must fit in
        /// an Int32.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Risk_Suresi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Zaman_Birimi { get; set; }
        
        /// <summary>
        /// Satis_Fiat1 to Satis_Fiat4 are parallel double? slots; setting one does not fill or
        /// clear the others.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Satis_Fiat1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Satis_Fiat2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Satis_Fiat3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Satis_Fiat4 { get; set; }
        
        /// <summary>
        /// Sat_Dov_Tip, and later Alis_Dov_Tip and DOV_TUR, are plain int? values; no enum or range
        /// check limits what is stored.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sat_Dov_Tip { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Dov_Alis_Fiat { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Dov_Satis_Fiat { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Dov_Mal_Fiat { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Muh_DetayKodu { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Birim_Agirlik { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Nakliyet_Tut { get; set; }
        
        /// <summary>
        /// Stored as sent; no scaling or bounds are applied here, so 18 and 0.18 are kept as two
        /// different numbers.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? KDV_Orani { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Alis_Dov_Tip { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DEPO_KODU { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DOV_TUR { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Uret_Olcu_Br { get; set; }
        
        /// <summary>
        /// Bilesenmi and Mamulmu are strings, so any text the JSON holds is accepted; nothing
        /// restricts them to a fixed set of values.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Bilesenmi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Mamulmu { get; set; }
        
        /// <summary>
        /// Formul_Toplami is not computed from other properties; it only carries whatever value is
        /// assigned or deserialized.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Formul_Toplami { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Update_Kodu { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Max_Iskonto { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Eczaci_Kari { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Mal_Fazlasi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Kdv_Tenzil_Oran { get; set; }
        
        /// <summary>
        /// Kilit, like the other lock-named strings further down, holds free text and has no effect
        /// on the setters of this class.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kilit { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Onceki_Kod { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Sonraki_Kod { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Barkod1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Barkod2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Barkod3 { get; set; }
        
        /// <summary>
        /// Typed double? rather than int?, unlike most of the …Kodu properties, so a fractional
        /// JSON number such as 1.5 is stored here without error.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Alis_Kdv_Kodu { get; set; }
        
        /// <summary>
        /// Alis_Fiat1 to Alis_Fiat4 mirror the four Satis_Fiat slots in shape, but they are
        /// separate keys with separate values.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Alis_Fiat1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Alis_Fiat2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Alis_Fiat3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Alis_Fiat4 { get; set; }
        
        /// <summary>
        /// Lot_Size and LOT_SIZECUSTOMER are different keys even when compared without case, so
        /// each binds only to its own property.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Lot_Size { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Min_Sip_Miktar { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sabit_Sip_Aralik { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Sip_Politikasi { get; set; }
        
        /// <summary>
        /// Ozellik_Kodu1 to Ozellik_Kodu5 are independent int? slots; leaving some of them null
        /// omits only those keys.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Ozellik_Kodu1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Ozellik_Kodu2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Ozellik_Kodu3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Ozellik_Kodu4 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Ozellik_Kodu5 { get; set; }
        
        /// <summary>
        /// Opsiyon_Kodu1 to Opsiyon_Kodu5 follow the same pattern as the Ozellik_Kodu group.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Opsiyon_Kodu1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Opsiyon_Kodu2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Opsiyon_Kodu3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Opsiyon_Kodu4 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Opsiyon_Kodu5 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Bilesen_Op_Kodu { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sip_Ver_Mal { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Elde_Bul_Mal { get; set; }
        
        /// <summary>
        /// Yil_Tah_Kul_Mik and Ekon_Sip_Miktar are stored independently; nothing here derives one
        /// from the other.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Yil_Tah_Kul_Mik { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Ekon_Sip_Miktar { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Eski_Recete { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Otomatik_Uretim { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Alfkod { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SafKod { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Kodturu { get; set; }
        
        /// <summary>
        /// The Yedek slots use mixed types: S_ and C_ are strings, F_ are double?, and B_, I_ and
        /// L_ are int?. The type, not the prefix, decides what JSON value can bind.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek1 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek2 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek3 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek4 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string C_Yedek5 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string C_Yedek6 { get; set; }
        
        /// <summary>
        /// Because B_Yedek7 is an int?, a JSON value must be a number in the Int32 range to bind.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? B_Yedek7 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? I_Yedek8 { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? L_Yedek9 { get; set; }
        
        /// <summary>
        /// The only date-typed property. With Newtonsoft's default settings it is written as an ISO
        /// 8601 string, and a parsed value keeps the kind or offset it was given in, so its time
        /// zone depends on the serializer settings the caller uses.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? D_YEDEK10 { get; set; }
        
        /// <summary>
        /// Giris_Seri to Seri_Baslangic are all strings, including Seri_Mik, so numeric-looking
        /// text is kept as text and not converted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Giris_Seri { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Cikis_Seri { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_Bak { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_Mik { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_Gir_Ot { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_Cik_Ot { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_Baslangic { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FiyatKodu { get; set; }
        
        /// <summary>
        /// FiyatSirasi is an int?, while FiyatKodu just above it is a string; both are optional and
        /// are written only when set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? FiyatSirasi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PLANLANACAK { get; set; }
        
        /// <summary>
        /// The all-capitals key "LOT_SIZECUSTOMER" is written exactly as declared.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? LOT_SIZECUSTOMER { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? MIN_SIP_MIKTARCUSTOMER { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string GUMRUKTARIFEKODU { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ABCKODU { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PERFORMANSKODU { get; set; }
        
        /// <summary>
        /// SATICISIPKILIT, MUSTERISIPKILIT, SATINALMAKILIT and SatisKilit are four separate string
        /// keys whose casing differs in the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SATICISIPKILIT { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MUSTERISIPKILIT { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SATINALMAKILIT { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SatisKilit { get; set; }
        
        /// <summary>
        /// EN, BOY and GENISLIK are independent double? values; the class does not combine them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? EN { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BOY { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? GENISLIK { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SIPLIMITVAR { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SONSTOKKODU { get; set; }
        
        /// <summary>
        /// OnayTipi is a string and OnayNum an int?, and either can be sent without the other.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OnayTipi { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? OnayNum { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FIKTIF_MAM { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YAPILANDIR { get; set; }
        
        /// <summary>
        /// SBOMVARMI is a free-text string like the other flag-like properties here.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SBOMVARMI { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BAGLISTOKKOD { get; set; }
        
        /// <summary>
        /// The last property follows the same rule as all the others: when it is null, the "YapKod"
        /// key is left out of the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YapKod { get; set; }
    }
}
