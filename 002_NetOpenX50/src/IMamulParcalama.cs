/*
 * Declares an imported dual COM interface over IData for documents built from lines. Each line
 * (kalem) can carry series entries, and the document as a whole has its own series list. Callers
 * add lines by stock code, read them back by index, and count them. They address a line's series
 * by the line's index plus a series index. Reading a whole document by number, filling it from a
 * work order, saving it, and producing a document all happen in the COM object. That object holds
 * the document, its lines and their series between calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("9711C740-8C02-4594-8847-675E11204797")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMamulParcalama : IData
	{
		/// <summary>
		/// The inherited members are redeclared with new in this position so that they keep the
		/// leading vtable slots ahead of the members added below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		new void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		new void kayitYeni();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		new void kayitDuzelt();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		new void kayitSil();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		new bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(306)]
		new void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(307)]
		new int getirAktifNDS([In] TNDSTip NDSTip);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		new void BeginIPSBlockData();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		new void EndIPSBlockData();

		/// <summary>
		/// Takes a series string as a BSTR and returns a BSTR string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(539)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SonFisNumarasi([In][MarshalAs(UnmanagedType.BStr)] string Seri);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(540)]
		void IsEmrindenGetir([In][MarshalAs(UnmanagedType.BStr)] string IsEmriNo);

		/// <summary>
		/// Adds a document-level series entry from two series strings, two description strings and
		/// a double amount, and returns an int. Slots follow declaration order, not DispId:
		/// SeriEkle has id 537 yet comes after 539 and 540, so moving it would break vtable calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537)]
		int SeriEkle([In][MarshalAs(UnmanagedType.BStr)] string Seri1, [In][MarshalAs(UnmanagedType.BStr)] string Seri2, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar);

		/// <summary>
		/// Reads one document-level series entry by int index and returns it as a KalemSeri COM
		/// interface.
		/// </summary>
		[DispId(541)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		KalemSeri SeriOku([In] int Index);

		/// <summary>
		/// Creates a line from a stock code and returns the line's interface, so callers can set
		/// its fields directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(548)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MamulParcalamaKalem YeniKalem([In][MarshalAs(UnmanagedType.BStr)] string StokKodu);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(549)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MamulParcalamaKalem KalemGetir([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(555)]
		int KalemCount();

		/// <summary>
		/// The per-line series members all take KalemIndex first to pick the line. Adding mirrors
		/// SeriEkle's arguments and returns an int.
		/// </summary>
		[DispId(556)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int KalemSeriEkle([In] int KalemIndex, [In][MarshalAs(UnmanagedType.BStr)] string Seri1, [In][MarshalAs(UnmanagedType.BStr)] string Seri2, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(557)]
		bool KalemSeriSil([In] int KalemIndex, [In] int SeriIndex);

		/// <summary>
		/// Editing takes no series index, only the line index and the new values, and reports
		/// success as a bool.
		/// </summary>
		[DispId(558)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool KalemSeriDuzelt([In] int KalemIndex, [In][MarshalAs(UnmanagedType.BStr)] string Seri1, [In][MarshalAs(UnmanagedType.BStr)] string Seri2, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In][MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar);

		/// <summary>
		/// Reading one entry takes both a line index and a series index.
		/// </summary>
		[DispId(559)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		KalemSeri KalemSeriGetir([In] int KalemIndex, [In] int SeriIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(560)]
		int KalemSeriCount([In] int KalemIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(538)]
		bool kalemSil([In] int Index);

		[DispId(546)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FisYukle([In][MarshalAs(UnmanagedType.BStr)] string Fisno);

		/// <summary>
		/// Kaydet takes no arguments and reports its outcome as a bool.
		/// </summary>
		[DispId(1610612818)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Kaydet();

		[DispId(406)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FisUret();

		/// <summary>
		/// MamulFireHesapla returns nothing, so any result stays inside the COM object.
		/// </summary>
		[DispId(410)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MamulFireHesapla();
	}
}
