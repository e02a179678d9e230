/*
 * Declares the COM interface for a product record, and every member is an InternalCall accessor
 * that runs through interop rather than managed code. Strings travel as BSTRs, the four numeric
 * fields as doubles, and nested data as interface pointers, in both directions. The interface has
 * no InterfaceType attribute, so COM interop treats it as dual. Declaration order therefore fixes
 * the vtable slots as well as the DispIds used for late binding, and reordering or inserting
 * members changes which native method each call reaches.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the IID that the COM object answers for this interface, or casting a COM
    /// object to IProduct fails.
    /// </summary>
    [ComImport, Guid("A3F69D4D-74DA-4009-AAC9-863F8D53B945")]
    public interface IProduct
    {
        /// <summary>
        /// Each string setter marshals its value as an [In] BSTR, so changes flow only to the COM
        /// object, and the getter hands back a new managed string.
        /// </summary>
        [DispId(0xc9)]
        string Code { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcb)]
        string GroupCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcc)]
        string Code1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcd)]
        string Code2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xce)]
        string Code3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcf)]
        string Code4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xd0)]
        string Code5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xd1)]
        string ProductionGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Numerator_1 and Denominator_1 are independent doubles with adjacent DispIds 0xd5 and
        /// 0xd6, and this interface does not combine them.
        /// </summary>
        [DispId(0xd5)]
        double Numerator_1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)] [param: In] set; }

        [DispId(0xd6)]
        double Denominator_1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd6)] [param: In] set; }

        [DispId(0xd7)]
        double Numerator_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd7)] [param: In] set; }

        [DispId(0xd8)]
        double Denominator_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd8)] [param: In] set; }

        /// <summary>
        /// Unlike the list interfaces, this property has a setter, so a caller can assign a
        /// different IUserDefinedFieldList pointer.
        /// </summary>
        [DispId(0xd9)]
        IUserDefinedFieldList UserDefinedFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd9)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd9)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The DispId is written in decimal here: 220 equals 0xdc, so it still falls between 0xd9
        /// and 0xdf.
        /// </summary>
        [DispId(220)]
        IInventoryOnhandInfo InventoryOnhandInfo { [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// This has the same name and type as ConfigCode on IProductionOrder, but the DispIds
        /// differ (0xdf here, 0xd4 there), because each interface numbers its own members.
        /// </summary>
        [DispId(0xdf)]
        string ConfigCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
