/*
 * Lists currency codes with Turkish display names held in DescriptionAttribute, which can be read
 * through reflection to show a label for a value. Members carry explicit numbers running without
 * gaps from 0 (TL) to 36 (QAR), so a stored integer maps straight back to a member.
 */
namespace fenmeLia.LogoApp.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Values are given explicitly, so adding or reordering members leaves existing numbers intact;
    /// renumbering one would change the meaning of any integer already stored.
    /// </summary>
    public enum CurrencyType
    {
        [Description("TÜRK LİRASI")]
        TL = 0,
        [Description("ABD DOLARI")]
        USD = 1,
        [Description("KANADA DOLARI")]
        CAD = 2,
        [Description("ÖZEL ÇEKME HAKKI(SDR)")]
        SDR = 3,
        [Description("AVUSTURYA ŞİLİNİ")]
        ATS = 4,
        [Description("BELÇİKA FRANGI")]
        BEF = 5,
        [Description("DANİMARKA KRONU")]
        DKK = 6,
        [Description("ALMAN MARKI")]
        DEM = 7,
        [Description("FRANSIZ FRANGI")]
        FRF = 8,
        [Description("HOLLANDA FLORİNİ")]
        NLG = 9,
        [Description("İRLANDA LİRASI")]
        IEP = 10,
        [Description("İSVEC KRONU")]
        SEK = 11,
        [Description("İSVİCRE FRANGI")]
        CHF = 12,
        [Description("100 İTALYAN LİRETİ")]
        ITL = 13,
        [Description("LÜKSEMBURG FRANGI")]
        LUF = 14,
        [Description("NORVEÇ KRONU")]
        NOK = 15,
        /// <summary>
        /// From here some values are written in hex: 0x10 is 16, continuing from NOK's 15, and 0x24
        /// at the end is 36.
        /// </summary>
        [Description("JAPON YENİ")]
        JPY = 0x10,
        [Description("SUUDİ ARABİSTAN RİYALİ")]
        SAR = 0x11,
        [Description("KUVEYT DİNARI")]
        KWD = 0x12,
        [Description("AVUSTRALYA DOLARI")]
        AUD = 0x13,
        [Description("EURO")]
        EUR = 20,
        [Description("İNGİLİZ STERLİNİ")]
        GBP = 0x15,
        [Description("FİN MARKKASI")]
        FIM = 0x16,
        [Description("İSPANYOL PEZETASI")]
        ESP = 0x17,
        [Description("PORTEKİZ ESKUDOSU")]
        PTE = 0x18,
        [Description("İRAN RİYALI")]
        IRR = 0x19,
        [Description("YUNAN DRAHMİSİ")]
        GRD = 0x1a,
        [Description("SURIYE LİRASI")]
        FYP = 0x1b,
        [Description("ÜRDÜN DİNARI")]
        JOD = 0x1c,
        [Description("BULGAR LEVASI")]
        BGN = 0x1d,
        [Description("ROMEN LEYİ")]
        RON = 30,
        [Description("YENİ ISRAIL ŞEKELİ")]
        ILS = 0x1f,
        /// <summary>
        /// AYL's description names a monthly inflation rate, not a currency, so not every member is
        /// a unit of money.
        /// </summary>
        [Description("AYLIK ENFLASYON ORANI")]
        AYL = 0x20,
        [Description("RUS RUBLESİ")]
        RUB = 0x21,
        [Description("ÇİN YUANI")]
        CNY = 0x22,
        [Description("PAKİSTAN RUPİSi")]
        PKR = 0x23,
        [Description("KATAR RİYALİ")]
        QAR = 0x24
    }
}
