/*
 * Declares COM interface types, each tied to a server interface only by its Guid, so that runtime
 * callable wrappers for server objects can carry a C# type. Casting a wrapper to one of these
 * types makes the runtime ask the COM object for that Guid through QueryInterface, and the cast
 * throws if the object does not answer it. IMrp, IMuPlan and IMustahsilKalem take or return
 * several of these types as interface pointers, so an object returned by one call can be handed
 * straight to another.
 */
namespace NetOpenX50
{
    using System.Runtime.InteropServices;

    // Objects that the interfaces here create, take or hand back but whose classes are not
    // declared. The first three carry their declared interface; the others are only passed
    // along by the code here and its callers, so they declare no members.

    [ComImport, Guid("5AD19059-748F-455A-A24B-E107CFE41711")]
    public interface DekCekSen : IDekCekSen
    {
    }

    /// <summary>
    /// The empty body adds no members, so everything callable on Fatura is declared by IFatura.
    /// </summary>
    [ComImport, Guid("A4AD0D6B-DED2-4B34-B185-175397AB6ABE")]
    public interface Fatura : IFatura
    {
    }

    [ComImport, Guid("7D2864DF-719F-4D4B-A47B-27BD379140A0")]
    public interface FisAnaDetay : IFisAnaDetay
    {
    }

    /// <summary>
    /// With no members, an object typed this way can only be held and passed back to the server.
    /// </summary>
    [ComImport, Guid("0C009D57-2D1A-4AC7-9525-A0D74C3FE556")]
    public interface AccountRecord
    {
    }

    [ComImport, Guid("29406EAF-D1B9-4101-8C63-2778F464F5BE")]
    public interface BankaHesTra
    {
    }

    [ComImport, Guid("580D6AD2-D0E5-4A07-9105-DA719FD96768")]
    public interface BarkodBilgi
    {
    }

    [ComImport, Guid("8CB3C1CC-56CD-4AE0-BE98-EB2C0E35DECA")]
    public interface BelgeKilitlemeSeciliKullanici
    {
    }

    [ComImport, Guid("3089AA0C-45FC-4E59-AA15-2C99262D66C3")]
    public interface CRMAnketCevaplar
    {
    }

    [ComImport, Guid("F53B20B4-9AE7-48A5-B752-706E88B3BE56")]
    public interface CariRiskBilgi
    {
    }

    [ComImport, Guid("184D9CDD-E9C7-4657-9A71-42E54FD6102C")]
    public interface EIrsEkBilgi
    {
    }

    [ComImport, Guid("7FBAF396-B291-4A9D-B8FC-70E592BA0C2A")]
    public interface FatKalem
    {
    }

    [ComImport, Guid("06896B48-ACE4-4D6A-A26C-95CDDAFA2156")]
    public interface FatKosulDetay
    {
    }

    [ComImport, Guid("57F37048-9BB1-4C92-8AB7-5749873980D5")]
    public interface FatParametre
    {
    }

    [ComImport, Guid("E0B8C152-1854-40CD-B548-6971AE9B31B8")]
    public interface FatUst
    {
    }

    [ComImport, Guid("56C264B7-9B4E-47BE-A357-533D176E5B44")]
    public interface FireDetay
    {
    }

    [ComImport, Guid("F998994B-4132-4788-BFF0-96907201435C")]
    public interface FisAnaDetayEk
    {
    }

    [ComImport, Guid("62622674-3CB0-4CB3-86ED-1675CE464DEE")]
    public interface HalFaturasiEkBilgiler
    {
    }

    [ComImport, Guid("AFF82C02-701F-4A77-967C-85F653F35141")]
    public interface HizliTahsilat
    {
    }

    /// <summary>
    /// IMrp.IsEmirleriniDengele and IMrp.IsEmriDengelemeListesiHazirla both take this object as an
    /// interface pointer, so the same parameter object can be passed to either call.
    /// </summary>
    [ComImport, Guid("010BBE0D-F54A-45D1-A415-53A5A58B5693")]
    public interface IsEmriDengelemePrm
    {
    }

    /// <summary>
    /// IMrp returns objects of this type by index from IsEmriDengelemeSonucGetir and
    /// get_IsEmriDengelemeListGetir, and IsEmriDengelemeSonucCount reports how many exist.
    /// </summary>
    [ComImport, Guid("5948FBB5-17F5-43E7-A3DA-06CD8C392081")]
    public interface IsEmriDengelemeSonuc
    {
    }

    [ComImport, Guid("DDB88CE0-25BE-489C-A8A0-5999156379AE")]
    public interface IupCizelgelenemeyenIs
    {
    }

    [ComImport, Guid("89E9A8FC-8C7F-4972-A179-F8F2B9932F36")]
    public interface IupCizelgelenenIs
    {
    }

    [ComImport, Guid("6407A6F1-C9C2-4400-A1C0-E47BFFD39344")]
    public interface IupIsemri
    {
    }

    [ComImport, Guid("138FA136-D537-4ACF-B731-0554E8BBCDF2")]
    public interface IupModel
    {
    }

    /// <summary>
    /// IMustahsilKalem.SeriOku returns one of these for the serial row at the given index.
    /// </summary>
    [ComImport, Guid("0CB91318-CB76-4380-82BF-498A4D07B8D5")]
    public interface KalemSeri
    {
    }

    [ComImport, Guid("8B65BB06-5ECC-4695-B503-A8990B9AA49C")]
    public interface KaliteKontrolHareket
    {
    }

    [ComImport, Guid("BDA5FC46-F8C8-4C77-B4EE-6D60015EE07B")]
    public interface KaliteKontrolOlcum
    {
    }

    [ComImport, Guid("465FB1B2-9B2E-43DF-8E3C-0C405BEAC736")]
    public interface KasaBakiye
    {
    }

    [ComImport, Guid("78F3DDE6-8FFE-44F9-B946-210D14C3C75D")]
    public interface KasaKdv
    {
    }

    [ComImport, Guid("5DECB7F5-A717-42DD-9B62-F94BD3BF3CE8")]
    public interface Kefil
    {
    }

    [ComImport, Guid("F98315E9-879F-4A3E-A402-7E1B3C8C4A7D")]
    public interface MamulParcalamaKalem
    {
    }

    [ComImport, Guid("DE87BE89-C99B-4BE4-91F6-E6E4E9FC0666")]
    public interface MamulRezervasyonuDeposu
    {
    }

    [ComImport, Guid("56D0B019-8E63-41F7-961E-37A768768778")]
    public interface MamulRezervasyonuOlusanBelge
    {
    }

    [ComImport, Guid("0FFD66C4-61DC-4FB0-8701-7BB4D1504A48")]
    public interface MamulRezervasyonuSiparisSecim
    {
    }

    /// <summary>
    /// IMrp.GereksinimPlanlamaOlustur takes this object as its only argument.
    /// </summary>
    [ComImport, Guid("D189E40D-9798-47C8-A367-76E9C3DA5B5B")]
    public interface MrpGereksinimPlanOlusturPrm
    {
    }

    /// <summary>
    /// IMuPlan.EkBilgi returns the server's object as this type, and it is not a copy.
    /// </summary>
    [ComImport, Guid("5E9F5D73-71BB-416A-B5AB-48B381CE7EA8")]
    public interface MuplanEkBilgi
    {
    }

    [ComImport, Guid("200D8658-9CAE-4EFC-BE61-2F63B01CA758")]
    public interface OtonomBakimIslemi
    {
    }

    [ComImport, Guid("792B0406-1F68-4E48-A52C-F8497B56A7B0")]
    public interface ProsesKontrolOlcum
    {
    }

    [ComImport, Guid("E87C621C-0220-4BEF-AF98-57537475B3C8")]
    public interface Recete
    {
    }

    [ComImport, Guid("35986719-A6AC-4159-8DBB-7988ADC3A860")]
    public interface RecetedenIsemriSecim
    {
    }

    [ComImport, Guid("E6C155BE-3F5B-44D2-87F4-81F88847A80C")]
    public interface SerbestUSKKalem
    {
    }

    /// <summary>
    /// IMrp.SiparisleriDengele and IMrp.SiparisDengelemeListesiHazirla both take this object.
    /// </summary>
    [ComImport, Guid("C5573A89-9D78-4387-A9F8-AB9C47E8F437")]
    public interface SiparisDengelemePrm
    {
    }

    /// <summary>
    /// IMrp returns these by index through SiparisDengelemeSonucGetir, and
    /// SiparisDengelemeSonucCount gives their number.
    /// </summary>
    [ComImport, Guid("5F92765A-1936-41A8-9A78-07B407130083")]
    public interface SiparisDengelemeSonuc
    {
    }

    [ComImport, Guid("9A30240C-580B-4995-B4E6-BAB8DF0088CB")]
    public interface Sirket
    {
    }

    /// <summary>
    /// Passed to IMrp.TalepleriDengele and IMrp.TalepDengelemeListesiHazirla.
    /// </summary>
    [ComImport, Guid("51786063-45A8-4511-8BD6-26FE91A7E2EC")]
    public interface TalepDengelemePrm
    {
    }

    /// <summary>
    /// IMrp returns these by index from TalepDengelemeSonucGetir and get_TalepDengelemeListGetir,
    /// and TalepDengelemeSonucCount gives their number.
    /// </summary>
    [ComImport, Guid("1133B57A-63AC-4242-88E4-1D5AD4714037")]
    public interface TalepDengelemeSonuc
    {
    }

    [ComImport, Guid("9F1E35C3-8CA7-4C9B-A48E-B7975E2F5A69")]
    public interface TersUSKKalem
    {
    }

    [ComImport, Guid("73A3E74A-66AD-4343-ABE6-C82DE4359044")]
    public interface UAKKaynak
    {
    }

    [ComImport, Guid("CEDF1A6B-C1B8-4F3F-9C08-6B8233112142")]
    public interface UretKaynak
    {
    }

    [ComImport, Guid("27CEB8D7-F882-41CA-88CB-EE62220802B6")]
    public interface UretSonEnteg
    {
    }

    [ComImport, Guid("8EA3B342-5853-4AEC-B790-39E9D75E9152")]
    public interface UretimSonuKayitPrm
    {
    }

    /// <summary>
    /// Using this object for anything beyond passing it along needs a cast to an interface that
    /// declares members, and that cast succeeds only if the object answers the matching Guid.
    /// </summary>
    [ComImport, Guid("6773A303-9141-4160-94FA-56409F8E6970")]
    public interface UretimSonuKayitSonuc
    {
    }
}
