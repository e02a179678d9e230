/*
 * Declares COM-imported interfaces through which managed code calls an external COM component,
 * either through each interface's vtable or, when late bound, through IDispatch by the DispId on
 * each member. IData holds a shared set of members, and IData2 extends it with SahalariTemizle.
 * Every other interface except IDagitimZiyaretBilgi derives from one of those two, lists the
 * inherited members again first in the same order and with the same DispIds, and then adds its
 * own. No member has a managed body, so all behaviour lives in the COM implementation, and this
 * code only fixes signatures, marshaling and slot order.
 */
namespace NetOpenX50
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// TypeLibType 4160 combines the FDispatchable and FDual flags of TypeLibTypeFlags, so the
	/// interface works both early bound and through IDispatch. The Guid must match an IID the COM
	/// object answers in QueryInterface, or a cast to this interface throws at run time.
	/// </summary>
	[Guid("DDC037E2-8952-4458-8A61-4EEA21CB3B27")]
	[TypeLibType(4160)]
	[ComImport]
	public interface ICekSenetAna : IData
	{
		/// <summary>
		/// The inherited members are declared again because a ComImport interface gets vtable slots
		/// only for the members it declares itself, in declaration order. Dropping or reordering
		/// these lines would shift the slots of Evrak and the later members and route calls to the
		/// wrong native method. TypeLibFunc 65 sets the FRestricted and FHidden flags on HataVer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		/// <summary>
		/// These methods take no arguments and return void, so whatever they act on must already be
		/// held by the COM object. A failing HRESULT reaches managed code as a COMException,
		/// because PreserveSig is not set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		/// <summary>
		/// Kisit is optional at C# call sites, but the default is compiled into each caller, so
		/// changing it here only affects code that is recompiled against this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper for CekSenet,
		/// which holds a reference on the native object until the wrapper is collected or released.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(402)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CekSenet Evrak([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(403)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CekSenet EvrakYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(405)]
		bool EvraklariKaydet([In] TCekSenetEvrakKaydetmeTipi KaydetmeTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(412)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Kefil Kefil([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(413)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Kefil yeniKefil();
	}

	/// <summary>
	/// The base is IData2, so the inherited list includes SahalariTemizle before AnketCevap and the
	/// members after it, and the slot order must follow the base chain exactly.
	/// </summary>
	[Guid("51A9EC3A-2FF5-4A2B-9530-AF54DB65AC20")]
	[TypeLibType(4160)]
	[ComImport]
	public interface ICrmAnketCevapSabit : IData2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(401)]
		void SahalariTemizle();
		/// <summary>
		/// DispIds only need to be unique within one interface, which is why 401 is SahalariTemizle
		/// here while IDekCekSen uses it for a property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(509)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRMAnketCevaplar AnketCevap([In] int Index);
		/// <summary>
		/// In these COM interface methods, bool parameters and return values marshal by default as
		/// VARIANT_BOOL, so true crosses as -1 and false as 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(511)]
		bool AnketCevapVarMi();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(512)]
		void AnketHazirla([In] bool Sifirla, [In, DefaultParameterValue(false)] bool GirisSifirla);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(513)]
		void AnketCevapEkle([In] int Index, [MarshalAs(UnmanagedType.BStr), In] string Cevap);
	}

	/// <summary>
	/// The layout follows the other IData2 descendants: inherited slots first, then EkSaha and
	/// YeniSikayetKodu.
	/// </summary>
	[Guid("492F49AA-9C0B-47AB-BF4D-89046B2C10D2")]
	[TypeLibType(4160)]
	[ComImport]
	public interface ICrmSkySabit : IData2
	{
		/// <summary>
		/// Here DispId comes before TypeLibFunc. Attribute order changes neither the slot nor the
		/// metadata, so this HataVer matches the others.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		[TypeLibFunc(65)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(401)]
		void SahalariTemizle();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(501)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRMCustomFields EkSaha([In] int Index);
		/// <summary>
		/// The returned BSTR is converted to a managed string and freed by the marshaler. IsForWEB
		/// and CariKodu are the only inputs sent from the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(504)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string YeniSikayetKodu([In] bool IsForWEB, [MarshalAs(UnmanagedType.BStr), In] string CariKodu);
	}

	/// <summary>
	/// Deriving from IData directly means there is no SahalariTemizle slot, and Calistir is the one
	/// member added after the inherited ones.
	/// </summary>
	[Guid("4280F406-C49B-4C91-864B-F9DD262744FF")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IDagFisOlus : IData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(410)]
		void Calistir();
	}

	/// <summary>
	/// No base interface is named, so under the default dual layout the vtable holds only the
	/// IUnknown and IDispatch methods, followed by ZiyaretBilgileriOlustur.
	/// </summary>
	[Guid("0D448EA2-FC0A-4D2A-8174-23B8448A4022")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IDagitimZiyaretBilgi
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		void ZiyaretBilgileriOlustur();
	}

	/// <summary>
	/// TypeLibType 4176 adds the FHidden flag to the dispatchable and dual flags used elsewhere.
	/// Every interface here that derives from IData repeats this member list in exactly this order,
	/// so any member inserted or moved here must be mirrored in each of them.
	/// </summary>
	[Guid("FE1B3734-790B-4D62-987B-D6496E752B6F")]
	[TypeLibType(4176)]
	[ComImport]
	public interface IData : IMerkez
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
	}

	/// <summary>
	/// IData2 keeps IData's list unchanged and appends SahalariTemizle at DispId 401, so its
	/// descendants carry one more inherited slot than IData's direct descendants.
	/// </summary>
	[Guid("C2F2D5C4-1782-4D7D-AFEB-A84312FBD3EE")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IData2 : IData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(401)]
		void SahalariTemizle();
	}

	/// <summary>
	/// The interface adds two methods and fifteen properties after the inherited IData slots.
	/// </summary>
	[Guid("985697D5-9D62-4D59-A533-A6399ECF001B")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IDekCekSen : IData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		[DispId(204)]
		void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		void kayitYeni();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		void kayitDuzelt();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		void kayitSil();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		int getirAktifNDS([In] TNDSTip NDSTip);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		void BeginIPSBlockData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		void EndIPSBlockData();
		/// <summary>
		/// CSDOdeme and BCSDOdeme take a TCekSenType argument and return bool. They occupy
		/// consecutive slots ahead of the property accessors and must stay before Proje_Kodu to
		/// keep those slots in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(421)]
		bool CSDOdeme([In] TCekSenType Tablo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(422)]
		bool BCSDOdeme([In] TCekSenType Tablo);
		/// <summary>
		/// Each property adds a get slot followed by a set slot. Both accessors share one DispId,
		/// and IDispatch tells them apart by the property-get or property-put flag. Strings cross
		/// as BSTRs in both directions under default COM marshaling.
		/// </summary>
		string Proje_Kodu { [DispId(401)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(401)] set; }
		string Plasiyer_Kodu { [DispId(402)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(402)] set; }
		string ReferansKodu { [DispId(403)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(403)] set; }
		/// <summary>
		/// Tutar and DovizKuru cross as 8-byte doubles and DovizTipi as a 16-bit short, matching
		/// VT_R8 and VT_I2 on the COM side.
		/// </summary>
		double Tutar { [DispId(404)] get; [DispId(404)] set; }
		short DovizTipi { [DispId(405)] get; [DispId(405)] set; }
		double DovizKuru { [DispId(406)] get; [DispId(406)] set; }
		string SC_NO { [DispId(407)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(407)] set; }
		string Seri { [DispId(408)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(408)] set; }
		/// <summary>
		/// DateTime values are marshaled as OLE Automation DATE values, so precision finer than a
		/// DATE can hold is lost in both directions.
		/// </summary>
		DateTime Dekont_Tarihi { [DispId(409)] get; [DispId(409)] set; }
		DateTime Islem_Tarihi { [DispId(410)] get; [DispId(410)] set; }
		string Aciklama { [DispId(411)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(411)] set; }
		string Fisno { [DispId(412)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(412)] set; }
		string Banka_Kodu { [DispId(413)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(413)] set; }
		string VirmanHesapKodu { [DispId(414)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(414)] set; }
		/// <summary>
		/// C_M is the last declared member, so any new member belongs after it to keep every
		/// existing slot in place.
		/// </summary>
		string C_M { [DispId(415)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(415)] set; }
	}
}
