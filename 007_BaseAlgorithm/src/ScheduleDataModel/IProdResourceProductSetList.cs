/*
 * Exposes a COM collection of resource-product sets through a count property and an int-indexed
 * getter, with each set marshaled back as an interface pointer.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("64FA1CBC-7328-4D17-B094-25ED78160C7E")]
    public interface IProdResourceProductSetList
    {
        [DispId(0xc9)]
        int ProdResourceProductSetCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResourceProductSet GetProdResourceProductSet([In] int index);
    }
}
