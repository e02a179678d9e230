/*
 * Declares an imported dual COM list interface. It returns items by int index and sets or clears a
 * selection across all of them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("D035E8B1-D86B-41C0-80C1-BAEDCD7A3AAA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMamulRezervasyonuDepoList
	{
		[DispId(202)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MamulRezervasyonuDeposu Get([In] int Index);

		/// <summary>
		/// TumunuSecVeyaKaldir takes one bool, Sec, for the whole list.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		void TumunuSecVeyaKaldir([In] bool Sec);
	}
}
