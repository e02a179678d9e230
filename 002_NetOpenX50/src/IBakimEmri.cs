/*
 * Declares a dual COM interface with its own Kaydet, Sil and BelgeYukle members. It also has a
 * factory and an indexed getter for BakimEmriIslemi children, each returned as a COM interface
 * pointer wrapped for managed use.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("BC5E3793-5C22-44A1-A024-C1F6E3B6922D"), TypeLibType((short) 0x1040), ComImport]
    public interface IBakimEmri
    {
        [DispId(0xda), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0xdb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Sil();
        /// <summary>
        /// BelgeNo is passed by reference as a BSTR, so in C# the caller must pass an assignable
        /// variable with ref, not a literal.
        /// </summary>
        [DispId(220), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool BelgeYukle([In, MarshalAs(UnmanagedType.BStr)] ref string BelgeNo);
        [DispId(0xdd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemi YeniBakimEmriIslemi();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdf)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemi GetBakimIslemi([In] int Index);
    }
}
