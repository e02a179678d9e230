/*
 * Declares an imported dual COM interface that returns MamulRezervasyonuOlusanBelge items by int
 * index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("9B4FC8E5-FD27-47CE-837C-577344B768D3")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMamulRezervasyonuOlusanBelgelerList
	{
		/// <summary>
		/// The interface offers no count member, so callers need the index range from elsewhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MamulRezervasyonuOlusanBelge Get([In] int Index);
	}
}
