/*
 * Links one production resource to a writable count and set number on the COM side.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2A36A4F9-7A45-434E-B522-29E53744FAE4")]
    public interface IProdResourceUsage
    {
        [DispId(0xc9)]
        IProdResource ProdResource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The count is a double, so it can hold fractional amounts such as 1.5.
        /// </summary>
        [DispId(0xca)]
        double ProdResourceCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [param: In] set; }

        /// <summary>
        /// DispIds are scoped per interface, so 0xcb here does not clash with 0xcb on
        /// IProdResourceSet.
        /// </summary>
        [DispId(0xcb)]
        int SetNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [param: In] set; }
    }
}
