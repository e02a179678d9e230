/*
 * Declares a dual COM interface with Kaydet and Sil for itself, factories that create
 * BakimEmriIslemStogu and BakimEmriIslemPersoneli children, and getters that fetch existing
 * children by index. All of this is carried out by the COM server.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("637BD8F7-9E22-4CB6-8901-361682B3201D"), TypeLibType((short) 0x1040)]
    public interface IBakimEmriIslemi
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        bool Kaydet();
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Sil();
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemStogu YeniBakimEmriIslemStogu();
        [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemPersoneli YeniBakimEmriIslemPersoneli();
        /// <summary>
        /// Index goes straight to the COM object and the declaration sets no range for it, so an
        /// index the server rejects comes back as a failing HRESULT, which surfaces as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemStogu GetBakimEmriIslemStogu([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BakimEmriIslemPersoneli GetBakimEmriIslemPersoneli([In] int Index);
    }
}
