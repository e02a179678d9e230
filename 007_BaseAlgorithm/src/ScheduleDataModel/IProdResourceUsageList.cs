/*
 * Presents a COM collection of resource usages through a count property and an int-indexed getter
 * that returns each usage as an interface pointer.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("CDD2C3B7-4901-4922-9DEA-1CB2448C16E7")]
    public interface IProdResourceUsageList
    {
        [DispId(0xc9)]
        int ProdResourceUsageCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResourceUsage GetProdResourceUsage([In] int index);
    }
}
