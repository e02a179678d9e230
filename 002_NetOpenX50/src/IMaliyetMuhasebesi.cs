/*
 * Declares an imported dual COM interface over IData. It repeats the inherited members with new,
 * in slot order, and then adds a single parameterless action. The COM object carries the state
 * those members share and does the work. No event wiring appears in this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	/// <summary>
	/// The Guid must be the interface ID the COM object answers to. Otherwise casting the object to
	/// this type fails.
	/// </summary>
	[ComImport]
	[Guid("053D0404-162C-4768-A21C-A01992CA2A33")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMaliyetMuhasebesi : IData
	{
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
		/// Calistir takes no arguments and returns nothing. Its slot follows the inherited block,
		/// and late-bound callers reach it by DispId 410.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(410)]
		void Calistir();
	}
}
