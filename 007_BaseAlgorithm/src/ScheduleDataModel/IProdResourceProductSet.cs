/*
 * Declares a COM-imported interface whose one read-only property returns the pair list held by a
 * resource-product set as an interface pointer.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("4739C152-6ABF-4FC0-A070-DE5BDA65F9B0")]
    public interface IProdResourceProductSet
    {
        [DispId(0xca)]
        IProdResourceProductPairList ProdResourceProductPairList { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
