/*
 * Declares an imported dual COM interface with three parameterless void operations and no base
 * interface. Callers reach them by vtable slot or by DispIds 216, 218 and 219.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("F060ECE8-CDF6-48D8-A0C1-C23E428C655E")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMamulRezervasyonu
	{
		/// <summary>
		/// None of these return a value, so success cannot be read from the call itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(216)]
		void SiparisSecimListesiHazirla();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(218)]
		void RezervasyonOlustur();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(219)]
		void RezervasyonIptalEt();
	}
}
