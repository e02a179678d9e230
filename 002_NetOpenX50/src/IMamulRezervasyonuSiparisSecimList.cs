/*
 * Declares an imported dual COM list of MamulRezervasyonuSiparisSecim items. It fetches items by
 * int index and toggles selection for all of them with one bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("B0FE2D43-824B-432C-91AF-94F966BE1721")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMamulRezervasyonuSiparisSecimList
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MamulRezervasyonuSiparisSecim Get([In] int Index);

		/// <summary>
		/// DispIds 202 and 203 repeat those of the depot list, which is allowed because DispIds are
		/// scoped per interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		void TumunuSecVeyaKaldir([In] bool Sec);
	}
}
