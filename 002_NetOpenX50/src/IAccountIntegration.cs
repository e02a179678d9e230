/*
 * Declares a COM interface derived from IMerkez, with no managed code behind it. It offers
 * ProcessOldRecord, keyed by IntegrationReferenceKey, and ProcessNewRecord, keyed by BranchCode.
 * NewAccountRecord returns AccountRecord objects as COM interface pointers.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines FDispatchable and FDual, so callers can bind either through the
    /// vtable in declaration order or through IDispatch by DispId.
    /// </summary>
    [TypeLibType((short) 0x1040), Guid("52A23C4E-DF4B-4487-B94C-2E17D8699E22"), ComImport]
    public interface IAccountIntegration : IMerkez
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(0xcc)]
        void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        void ProcessOldRecord([In, MarshalAs(UnmanagedType.BStr)] string IntegrationReferenceKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12e)]
        void ProcessNewRecord([In, MarshalAs(UnmanagedType.BStr)] string BranchCode);
        [DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AccountRecord NewAccountRecord();
    }
}
