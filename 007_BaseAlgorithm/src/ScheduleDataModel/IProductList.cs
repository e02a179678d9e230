/*
 * Exposes a COM collection of products as a read-only count and a GetProduct call that returns the
 * product at an int index as an interface pointer.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B4F804FE-014E-4602-8B84-311520C07122")]
    public interface IProductList
    {
        [DispId(0xc9)]
        int ProductCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProduct GetProduct([In] int index);
    }
}
