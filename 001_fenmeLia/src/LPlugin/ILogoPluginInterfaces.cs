/*
 * Declares the two COM interfaces through which a host application and a plugin exchange requests
 * as strings, bound by fixed GUIDs to interfaces defined on the COM side. The host hands itself
 * over through ILogoPlugin.SetHost, and the plugin can then call ExecuteAction and GetConfig back
 * on that ILogoPluginHost reference. Every string crosses the boundary as a BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace LPlugin
{
	/// <summary>
	/// ComImport binds this declaration to an existing COM interface by its GUID, so signatures,
	/// DispIds and member order must match it exactly; reordering members shifts vtable slots and
	/// breaks calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("573006E4-A4C6-4F24-B0D4-481F2FDF1D48")]
	public interface ILogoPluginHost
	{
		/// <summary>
		/// DispIds are scoped per interface, so 201 here does not clash with SetHost's 201;
		/// GetConfig is 204 here but 203 on ILogoPlugin.
		/// </summary>
		[System.Runtime.InteropServices.DispId(201)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ExecuteAction([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(204)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetConfig([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);
	}

	/// <summary>
	/// Plugin-side contract that the host calls; its GUID and member order must likewise stay in
	/// step with the COM definition.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)4160))]
	[System.Runtime.InteropServices.Guid("658F501B-157F-4A24-B73F-1852393917C5")]
	public interface ILogoPlugin
	{
		/// <summary>
		/// Passes the host as an interface pointer, not a string, giving the plugin its callback
		/// target.
		/// </summary>
		[System.Runtime.InteropServices.DispId(201)]
		void SetHost([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
ILogoPluginHost host);

		[System.Runtime.InteropServices.DispId(202)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ExecuteAction([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(203)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetConfig([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(204)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetDescription();

		[System.Runtime.InteropServices.DispId(205)]
		int GetVersion();

		[System.Runtime.InteropServices.DispId(206)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetExtension([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(207)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetApiKey([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(208)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string OnEvent([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);

		[System.Runtime.InteropServices.DispId(209)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetWidgets();

		[System.Runtime.InteropServices.DispId(210)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ShowWidget([In, MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
string request);
	}
}
