/*
 * Describes one COM-side resource set: a priority number and a set number that can be read and
 * written, plus a read-only pair list.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8AE49FF0-D45E-40FA-A37A-A97E58E07D58")]
    public interface IProdResourceSet
    {
        /// <summary>
        /// Each setter takes its int as an [In] parameter, so the value is passed one way, to the
        /// COM object.
        /// </summary>
        [DispId(0xc9)]
        int SetPriorityNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] [param: In] set; }

        [DispId(0xca)]
        IProdResourcePairList ProdResourcePairList { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xcb)]
        int SetNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [param: In] set; }
    }
}
