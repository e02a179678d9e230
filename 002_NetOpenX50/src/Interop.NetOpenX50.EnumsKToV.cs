/*
 * Declares COM-visible enumerations and two creatable COM class wrappers so .NET code can pass
 * option codes to an external COM component and call into it. None of the enums set explicit
 * values, so their members are numbered 0, 1, 2 and so on in declaration order, and the integer
 * sent across COM depends on that order. The Guid on each type identifies it to COM. TRHarita and
 * TalepTeklifIslem are interfaces whose CoClass attribute lets callers write new on them, which
 * creates TRHaritaClass or TalepTeklifIslemClass. Those classes have no managed bodies and forward
 * each extern call to the COM object by its DispId, with TOkumaTipi, TTransactionTipi and TNDSTip
 * serving as argument types.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	/// <summary>
	/// Members map to 0 through 4 in order, so inserting or reordering one shifts the value that
	/// every later member sends to COM.
	/// </summary>
	[Guid("5393BD73-8545-48C6-9D6D-88A2AAA6ADA0")]
	public enum TKapatmaTipi
	{
		ktHepsiKabul,
		ktHepsiRed,
		ktHepsiSartliKabul,
		ktGirilenMiktarlar,
		ktOnerilenMiktarlar
	}

	[Guid("7CBD3879-88B5-4266-9F4E-AA8B6664F6EE")]
	public enum TKasaBasimTipi
	{
		kbMCek,
		kbMSen,
		kbBCek,
		kbBSen,
		kbDiger
	}

	/// <summary>
	/// tkCariOdeme is 0 and tkBankaHareket is 5; the tk prefix recurs in TKayitTipi and TTurKisit,
	/// but each enum scopes its own member names, so they don't clash.
	/// </summary>
	[Guid("420D212E-858F-49A3-8A70-142492E71B4D")]
	public enum TKasaIslem
	{
		tkCariOdeme,
		tkFaturaKayit,
		tkMuhtelif,
		tkKasaTransfer,
		tkKasaIptal,
		tkBankaHareket
	}

	[Guid("2E6D1732-8C87-4F22-9B9E-EB4695BD2614")]
	public enum TKayitTipi
	{
		tkCari,
		tkKullanici,
		tkTumu
	}

	[Guid("E2F9E458-AE05-4321-A900-DA1F62D6D7EE")]
	public enum TKilitlenecekIslemTipi
	{
		kitTumu,
		kitGuncelleme,
		kitSilme
	}

	[Guid("BC33DD92-7360-4D0F-9DD5-487188642366")]
	public enum TKisitKapsami
	{
		kkTumKullanicilar,
		kkGrup,
		kkKullanici
	}

	/// <summary>
	/// KurHepsi is 0 and therefore the default of an unassigned TKurFarkiTipi; Avukat is 8.
	/// </summary>
	[Guid("2D70C3D7-8322-4C36-A831-F363A07666EB")]
	public enum TKurFarkiTipi
	{
		KurHepsi,
		Alici,
		Satici,
		Kefil,
		Toptanci,
		Mustahsil,
		Diger,
		IhrIthKomisyon,
		Avukat
	}

	[Guid("08E43C5F-D069-4219-B50E-8258520FD3D3")]
	public enum TMaliyetTipi
	{
		mtStokMaliyet,
		mtMaliyetMuhasebesi,
		mtAmbFisMuhasebelestir,
		mtDepTransMuhasebelestir,
		mtDagitimFisiOlusturma,
		mtStokDovEnfCevir,
		mtUrunMalzemeMaliyet
	}

	[Guid("2B173E5F-4DAE-4DC9-ACBC-A0DA2C8C3FC8")]
	public enum TMamulOlcuBirimi
	{
		mobOlcuBirimi1,
		mobOlcuBirimi2,
		mobOlcuBirimi3
	}

	[Guid("377A9B28-58BA-4B09-8F19-5F1B1C18C31D")]
	public enum TMamulRezervasyonuIslemTipi
	{
		mritMusteriSiparisineMamRez,
		mritMamulRezervasyonIptali
	}

	[Guid("CD211DEA-037A-477D-9DB5-87C884967C4C")]
	public enum TMrpPlanlamaTipi
	{
		mptGunluk,
		mptBazTarihi
	}

	/// <summary>
	/// The thirteen members run from 0 to 12, so mrtsHicbiri is 0, mrtsEkAlan2 is 2 and
	/// mrtsSatirAcik10 is 12.
	/// </summary>
	[Guid("59D67F4A-92E1-4BF8-AE9E-BAD882BD03FD")]
	public enum TMrpRevizyonTutSaha
	{
		mrtsHicbiri,
		mrtsEkAlan1,
		mrtsEkAlan2,
		mrtsSatirAcik1,
		mrtsSatirAcik2,
		mrtsSatirAcik3,
		mrtsSatirAcik4,
		mrtsSatirAcik5,
		mrtsSatirAcik6,
		mrtsSatirAcik7,
		mrtsSatirAcik8,
		mrtsSatirAcik9,
		mrtsSatirAcik10
	}

	[Guid("0E9452CC-5BFB-4C65-B2FF-CF9784324D3E")]
	public enum TMrpSiparis
	{
		msPlanlanan,
		msKesinlesen,
		msHepsi
	}

	[Guid("715B00BD-4F7A-479B-BE3C-D5F927B9B67F")]
	public enum TMrpUrunTipi
	{
		mutTumMamuller,
		mutSiparisBakiye,
		mutTumMamulSipBakiye,
		mutAUP
	}

	[Guid("B50C1794-511E-434A-938E-CBDD641DD8B4")]
	public enum TMuhAktTuru
	{
		atBorc,
		atAlacak,
		atHepsi
	}

	[Guid("6A970B58-C4FC-4C91-876B-2124EB316CA7")]
	public enum TMuhasebelesTipi
	{
		mhDetayli,
		mhKumule
	}

	/// <summary>
	/// ndsNone is 0, so default(TNDSTip) is ndsNone; the rest count up to ndsDovFiyat at 8.
	/// </summary>
	[Guid("8D261F1A-D6DD-49DA-A570-E5C78B7A6B18")]
	public enum TNDSTip
	{
		ndsNone,
		ndsMiktar,
		ndsOran,
		ndsTutar,
		ndsDovtutar,
		ndsFirmaDovTut,
		ndsFiyat,
		ndsKur,
		ndsDovFiyat
	}

	[Guid("C5A18909-BA75-4C2F-A112-046F3C752C6C")]
	public enum TNXCRMAnketControlType
	{
		actMemo,
		actRadio,
		actChBox,
		actNone
	}

	[Guid("00BD64BA-FA4C-4B75-A6C7-6401FA320376")]
	public enum TNXCRMCustomControl
	{
		cccCombo,
		cccEdit,
		cccCheckBox,
		cccRadio,
		cccMemo
	}

	[Guid("BFA83908-32D3-4134-98F2-F31EBEF4DCD6")]
	public enum TNXCRMCustomFields
	{
		ccfChar,
		ccfString,
		ccfInteger,
		ccfFloat,
		ccfByte,
		ccfDate
	}

	[Guid("719A0093-1850-450C-B5CC-B7908D951E01")]
	public enum TNXHakTipi
	{
		htKayit,
		htDuzelt,
		htIptal,
		htIzle,
		htHakVarMi,
		htHepsi
	}

	/// <summary>
	/// lrOK is 0, so an unassigned TNXLoginResult reads as lrOK; the 23 members run from 0 to 22,
	/// ending with lrSsoAppRestricted.
	/// </summary>
	[Guid("B9AF4177-60E2-4DEE-ABFA-98293A3153EE")]
	public enum TNXLoginResult
	{
		lrOK,
		lrDBFailed,
		lrInvalidUser,
		lrInvalidPassword,
		lrLoginExpire,
		lrBlocked,
		lrBlocking,
		lrChangePassword,
		lrNullPassword,
		lrBlockedOfChange,
		lrInvalidPINCode,
		lrPINCodeRequired,
		lrLocalUserNotMappedtoSso,
		lrSsoError,
		lrSsoBranchAccessFailed,
		lrSsoAppAccessError,
		lrSsoDisabledUser,
		lrSsoRemoteSessionViolation,
		lrSsoLoggedinFromDifferentUid,
		lrSsoMaxUserCountExceeded,
		lrPasswordCannotBeEmpty,
		lrSsoActivationExpired,
		lrSsoAppRestricted
	}

	[Guid("D0A60048-FBB9-4074-A406-A7010ED84195")]
	public enum TNXNDSOndalikTipi
	{
		notTamGoster,
		notSifirlariGosterme
	}

	[Guid("E8B01704-4CAC-4A77-88E2-8618CF752E8D")]
	public enum TNakliyeTipi
	{
		ntBelirtilmemis,
		ntDeniz,
		ntDemiryolu,
		ntKara,
		ntHava,
		ntPosta,
		ntCokAracli,
		ntSabitTasimaTesisati,
		ntIcSular,
		ntUygulanamaz
	}

	[Guid("B809F4E4-5B60-4A10-9549-BAA8DB10FDB5")]
	public enum TNetKurulumTip
	{
		nktTekKurulum,
		nktCokKurulum
	}

	/// <summary>
	/// The same four editions appear in TDorlevelAnaSurum in a different order, so an integer cast
	/// between the two enums mismatches them: npEntegre (0) becomes nasFusion (0), not nasEntegre
	/// (2).
	/// </summary>
	[Guid("5EE36304-AF02-4952-9C68-F182B45FAECE")]
	public enum TNetProductVersion
	{
		npEntegre,
		npFusionSt,
		npFusion,
		npNetLite
	}

	[Guid("F7584737-C7E3-4DBB-BA25-16247ABC0587")]
	public enum TDorlevelAltSurum
	{
		naltNone,
		naltDorlevelII,
		naltDorlevelIII,
		naltMuhPak,
		naltGenMuh
	}

	[Guid("A8035DDD-4C6B-47B7-A039-B2C98FEFD9C7")]
	public enum TDorlevelAnaSurum
	{
		nasFusion,
		nasFusionSt,
		nasEntegre,
		nasNetLite
	}

	/// <summary>
	/// This is the read-type argument of TalepTeklifIslemClass.kayitOku, where otIlk crosses as 0
	/// and otAc as 4.
	/// </summary>
	[Guid("D812DBDB-109B-46FF-8318-2F68AE08FB63")]
	public enum TOkumaTipi
	{
		otIlk,
		otSonraki,
		otOnceki,
		otSon,
		otAc
	}

	[Guid("742A19E2-7AF3-411E-92EE-667626E9B907")]
	public enum TOlcuBr
	{
		Olcu_Br1,
		Olcu_Br2,
		Olcu_Br3
	}

	/// <summary>
	/// otEquals, not otNone, is 0 and therefore the default; otNone sits last at 9.
	/// </summary>
	[Guid("70D48582-6C7D-468D-9F30-0B7B1C196BEF")]
	public enum TOperatorType
	{
		otEquals,
		otLess,
		otLessEqual,
		otGreater,
		otGreaterEqual,
		otLike,
		otBetween,
		otIn,
		otNotEquals,
		otNone
	}

	[Guid("068031B5-80E2-465C-841F-D0EEB0EB6738")]
	public enum TPariteTarihiTipi
	{
		ptBorcTarihi,
		ptAlacakTarihi,
		ptGununTarihi
	}

	[Guid("817CBAD9-4A06-4BFF-8B75-89BE2F8DB82E")]
	public enum TPosTipi
	{
		ptIBMGenius,
		ptIBMSPS,
		ptInterpos,
		ptIBMPos,
		ptNCR7400,
		ptSiemensMarket,
		ptSiemensTera,
		ptEscortPos,
		ptBBCPos
	}

	[Guid("263476A0-8927-4178-B3BB-8ADE1D0F30C6")]
	public enum TProsesKontrolTanimTipi
	{
		pkIstasyon,
		pkMakine,
		pkKaynak,
		pkGenel
	}

	/// <summary>
	/// The CoClass attribute lets new TRHarita() compile and create a TRHaritaClass. The interface
	/// adds no members beyond ITRHarita.
	/// </summary>
	[ComImport]
	[Guid("5C9B1518-72D8-48E1-9056-9E59B917DE4D")]
	[CoClass(typeof(TRHaritaClass))]
	public interface TRHarita : ITRHarita
	{
	}

	/// <summary>
	/// ComImport uses this Guid as the class identifier, so constructing the class asks COM to
	/// create the native object. ClassInterface None means no class interface is generated, so
	/// calls go through ITRHarita.
	/// </summary>
	[Guid("5C9B1518-72D8-48E1-9056-9E59B917DE4D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TRHaritaClass : ITRHarita, TRHarita
	{
		/// <summary>
		/// The string is marshalled as a BSTR and the double passes by value; 201 is the dispatch
		/// identifier that COM uses for this member.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SayiEkle([In][MarshalAs(UnmanagedType.BStr)] string TRSehirAdi, [In] double Deger);

		[DispId(203)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Goster();

		/// <summary>
		/// The result is marshalled as a VARIANT and arrives as a boxed object whose runtime type
		/// depends on what the COM side stores in it.
		/// </summary>
		[DispId(204)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBitMap();
	}

	[Guid("E00D5105-0315-4E36-8464-F25C6A8F4208")]
	public enum TRaporSonucuCiktiTipi
	{
		rsctExcel,
		rsctPdf,
		rsctNavigatorWeb
	}

	[Guid("DF5A420E-D7CC-450E-B635-0352C224A49D")]
	public enum TRezervasyonDurumu
	{
		rdYeni,
		rdMamulAmbarinaRezerve,
		rdMalzemeAmbarinaRezerve,
		rdUretimHattinaRezerve,
		rdYayimlandi
	}

	[Guid("BB7D239C-F365-4E62-AF3B-D60DE9EB29D0")]
	public enum TSaticiKoduBosIhtiyaclar
	{
		biGetirilmesin,
		biGetirilsin,
		biBosOlanGetirilsin
	}

	/// <summary>
	/// sdOK is 0, so an unassigned TSifreDegisimSonuc reads as sdOK; the sixteen members run from 0
	/// to 15.
	/// </summary>
	[Guid("F71DE4AE-CB3C-4F57-A81E-AE64BD8F483B")]
	public enum TSifreDegisimSonuc
	{
		sdOK,
		sdEskiSifre,
		sdBirOncekiSifre,
		sdMinUzunluk,
		sdYanlisOnaySifre,
		sdYanlisEskiSifre,
		sdBoslukVar,
		sdIsimVar,
		sdSoyadVar,
		sdKullaniciAdiVar,
		sdTekrarlayan,
		sdBaslangicIsaret,
		sdTekrarlayanKul,
		sdRakamHarfYok,
		sdOzelKarakterYok,
		sdBuyukKucukHarfYok
	}

	[Guid("444D8307-45AF-4993-8A4D-A1E217C4107B")]
	public enum TSifrelemeTipi
	{
		tsSifrele,
		tsSifreCoz
	}

	[Guid("E39546B1-F2DB-42B8-906C-325D19E1C7AA")]
	public enum TStokMevzuatTipi
	{
		smNone,
		smBinekAlimGider,
		smBinekAlimMaliyet,
		smBinekKira,
		smBinekMasraf,
		smGEKAPStok
	}

	[Guid("FEC4C84F-1FBE-4A80-81D4-1182C07F297B")]
	public enum TStokPlanlamaKayitTip
	{
		tpStok,
		tpCari,
		tpMusteriSatici
	}

	[Guid("7C74BE97-7DA3-460C-A39F-0B5842E803F0")]
	public enum TSubIsEmriStateType
	{
		sistBitti,
		sistBasladiBitmedi,
		sistBaslamadi
	}

	[Guid("1DD46D82-A3EA-463C-B4C1-D3240CCACF3D")]
	public enum TTahsilatTipi
	{
		ttNakit,
		ttKrediKarti,
		ttMCek,
		ttMSen
	}

	[Guid("3AAB5261-90B0-418B-9826-1BBA25E179BA")]
	public enum TTarihAraligi
	{
		TKayit,
		TVade
	}

	[Guid("A54C1FC2-5CA8-4D9F-8C6D-1A59FE91C45C")]
	public enum TTransactionTipi
	{
		ttBaslat,
		ttBitir,
		ttGeriAl
	}

	[Guid("49797E59-62BC-4C1B-A1DA-3942F3A1DE2E")]
	public enum TTurKisit
	{
		tkHamAmbTicMal,
		tkMamYarMamYarUr,
		tkHepsi
	}

	[Guid("EA5BB7C3-BDF2-4B5D-A1BD-7BE0AF6E2E3B")]
	public enum TUAKDepoOncelik
	{
		dponHicbiri,
		dponStokDepo,
		dponIsEmriDepo,
		dponUAKDepo,
		dponUretDepo
	}

	[Guid("C6E453A7-69B7-4FB0-A516-62696F42F07A")]
	public enum TUpdateKodu
	{
		ukHepsi,
		ukDegisenler
	}

	[Guid("6E007E1D-8B54-4643-B81B-16BDB2DE9550")]
	public enum TUretSonDepo
	{
		usdAktif,
		usdTum
	}

	/// <summary>
	/// Both this enum and TUskSonucDurum number their members from 0, so uskYeni and usdHicbiri are
	/// each the default of their own type.
	/// </summary>
	[Guid("B29701CE-2D36-4F02-97B1-2C0C4B3D8C0C")]
	public enum TUskDurumu
	{
		uskYeni,
		uskBasladi,
		uskDurduruldu,
		uskTamamlandi,
		uskIptalEdildi
	}

	/// <summary>
	/// The usd prefix is also used by TUretSonDepo; member names are scoped per enum, so usdHicbiri
	/// and usdAktif, both 0, do not collide.
	/// </summary>
	[Guid("831AF1B8-B59D-4615-89B8-F52A5E5CA6EC")]
	public enum TUskSonucDurum
	{
		usdHicbiri,
		usdOnceHata,
		usdUretim,
		usdUretimHata,
		usdOnemsizHata
	}

	/// <summary>
	/// vtReserved holds the value 1, which keeps vtOracle at 2 and vtAS400 at 3.
	/// </summary>
	[Guid("FAFD95A7-4246-4D15-B94B-28CB22D89895")]
	public enum TVTTipi
	{
		vtMSSQL,
		vtReserved,
		vtOracle,
		vtAS400
	}

	[ComImport]
	[Guid("C9F9D498-9505-4DA6-ACBF-F4F1F10263A8")]
	[CoClass(typeof(TalepTeklifIslemClass))]
	public interface TalepTeklifIslem : ITalepTeklifIslem
	{
	}

	/// <summary>
	/// This class follows the same pattern as TRHaritaClass, creating the native object from this
	/// Guid and exposing its calls only through ITalepTeklifIslem.
	/// </summary>
	[Guid("C9F9D498-9505-4DA6-ACBF-F4F1F10263A8")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TalepTeklifIslemClass : ITalepTeklifIslem, TalepTeklifIslem
	{
		/// <summary>
		/// TypeLibFunc 65 is the sum of the restricted (1) and hidden (64) TypeLibFuncFlags values,
		/// so type-library browsers treat this member as hidden and restricted.
		/// </summary>
		[DispId(204)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

		[DispId(301)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void kayitYeni();

		[DispId(302)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void kayitDuzelt();

		[DispId(303)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void kayitSil();

		/// <summary>
		/// The COM side returns a bool. Kisit is optional, so callers may pass only the read type.
		/// </summary>
		[DispId(304)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

		/// <summary>
		/// The TTransactionTipi value crosses as 0, 1 or 2, in the order ttBaslat, ttBitir,
		/// ttGeriAl.
		/// </summary>
		[DispId(305)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

		[DispId(306)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

		/// <summary>
		/// The TNDSTip argument crosses as its integer value, so ndsKur is sent as 7, and the COM
		/// side returns an int.
		/// </summary>
		[DispId(307)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

		[DispId(310)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginIPSBlockData();

		[DispId(311)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EndIPSBlockData();

		[DispId(401)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Siparislestir();

		[DispId(402)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Tekliflestir();

		/// <summary>
		/// BelgeNo and CariKodu are marshalled as BSTRs, and KalemSira passes by value as a 32-bit
		/// int.
		/// </summary>
		[DispId(403)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void kalemYeni([In][MarshalAs(UnmanagedType.BStr)] string BelgeNo, [In][MarshalAs(UnmanagedType.BStr)] string CariKodu, [In] int KalemSira);

		/// <summary>
		/// Both the Seri argument and the returned string are marshalled as BSTRs.
		/// </summary>
		[DispId(413)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string YeniNumara([In][MarshalAs(UnmanagedType.BStr)] string Seri);
	}
}
