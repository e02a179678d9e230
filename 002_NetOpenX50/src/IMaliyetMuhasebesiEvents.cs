/*
 * Declares a pure IDispatch interface with one parameterless notification reached by DispId 201.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
	[Guid("B9CC925E-F56B-4329-BCA5-485B38C00452")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMaliyetMuhasebesiEvents
	{
		/// <summary>
		/// Because the interface is dispatch-only, calls go by DispId 201 rather than by vtable
		/// slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		void OnInfo();
	}
}
