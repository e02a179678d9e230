/*
 * Declares the COM interface for a production order, carrying dates, codes, quantity, priority and
 * control values that marshal between managed code and the COM object. Every member except the
 * last is an InternalCall accessor bound by DispId. The final ExpectedStartDate is a plain
 * read-only property that has neither attribute. Because the interface is implicitly dual, member
 * order sets the vtable slots, so ExpectedStartDate takes the slot after ConfigCode's accessors.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1ED98C87-263B-4406-A9DE-E34905D36602")]
    public interface IProductionOrder
    {
        /// <summary>
        /// By default, DateTime marshals as an OLE Automation DATE, so the COM object sees the
        /// value as a day count held in a double.
        /// </summary>
        [DispId(0xca)]
        DateTime DeliveryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)] [param: In] set; }

        [DispId(0xcb)]
        string ItemCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcc)]
        string Number { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcd)]
        int Priority { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] [param: In] set; }

        /// <summary>
        /// Quantity is a double, so fractional quantities such as 2.5 pass through as they are.
        /// </summary>
        [DispId(0xce)]
        double Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] [param: In] set; }

        [DispId(0xcf)]
        DateTime Clc_DeliveryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)] [param: In] set; }

        [DispId(0xd0)]
        string RefProdOrdNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xd1)]
        DateTime ReleaseDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)] [param: In] set; }

        /// <summary>
        /// Decimal 210 equals 0xd2, which keeps OrderNo between ReleaseDate at 0xd1 and
        /// OrderControl at 0xd3.
        /// </summary>
        [DispId(210)]
        string OrderNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(210)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(210)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xd3)]
        int OrderControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)] [param: In] set; }

        /// <summary>
        /// ConfigCode is the last DispId-bound member, so anything declared after it, such as the
        /// property below, takes later vtable slots.
        /// </summary>
        [DispId(0xd4)]
        string ConfigCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Appended from the algorithm's use; its DispId is not known here.
        /// </summary>
        DateTime ExpectedStartDate { get; }
    }
}
