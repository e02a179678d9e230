/*
 * Wraps a COM collection of resource sets that is read through its count property, with each set
 * fetched by int index through GetProdResourceSet.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("05C499D7-C9B4-4CB5-A202-00962D230948")]
    public interface IProdResourceSetList
    {
        [DispId(0xc9)]
        int ProdResourceSetCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResourceSet GetProdResourceSet([In] int index);
    }
}
