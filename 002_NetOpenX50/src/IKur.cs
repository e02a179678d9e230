/*
 * Declares an imported dual COM interface: callers in .NET reach an external COM object through
 * it, either by vtable or by IDispatch. All of its members are base-interface members declared
 * again with new. The COM object supplies the implementation, and this interface adds no members
 * of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("98A50F37-541E-4E03-B5D2-5F46A708B522")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IKur : IData
	{
		/// <summary>
		/// The new redeclarations matter because an imported interface's vtable slots follow its
		/// own declaration order. Dropping or reordering one shifts every later slot and sends
		/// calls to the wrong method.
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

		/// <summary>
		/// Returns a bool across COM. Kisit travels as a BSTR, and C# callers may omit it.
		/// </summary>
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
	}
}
