/*
 * Declares an imported dual COM interface over IData2. It first redeclares the inherited members
 * with new so they occupy the leading vtable slots. It then adds one member of its own. Calls
 * bound early go by slot position, and calls bound late go by DispId, so both the order and the
 * ids must match the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("3603A419-FB06-4805-BF72-58C30333C50C")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMaliGrup : IData2
	{
		/// <summary>
		/// The restricted and hidden flags mark HataVer in the type library so browsers and
		/// scripting clients do not list it.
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
		/// SahalariTemizle is declared after the inherited block so that it takes the next slot
		/// after them. Late-bound callers find it by DispId 401.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(401)]
		void SahalariTemizle();
	}
}
