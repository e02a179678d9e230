/*
 * Declares a COM interface made up only of read/write properties, each tied to a fixed dispatch id
 * in one unbroken run from 0xc9 to 0xd8. No accessor has a managed body: each is an InternalCall
 * stub that the runtime sends through the COM wrapper, so every get or set crosses into the
 * server. Integers travel as 32-bit I4 values, amounts and weights as 8-byte R8 doubles, and text
 * as BSTRs that the interop marshaler creates and frees.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid has to match the interface id the COM server answers to. If QueryInterface fails
    /// for it, casting the server object to this interface throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("1F86C36E-21BD-4902-A583-3996D1CF5264"), TypeLibType((short) 0x1040)]
    public interface IKalemDetay
    {
        /// <summary>
        /// The getter and setter use the same DispId as the property, as IDispatch expects: one id
        /// serves both, and the invoke flags tell get from put, so late-bound callers only need
        /// 0xc9.
        /// </summary>
        [DispId(0xc9)]
        int TabloTipi { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)] set; }

        /// <summary>
        /// Declaration order fixes the vtable slots that early-bound calls use. Moving this
        /// property above TabloTipi would swap their slots and send each call to the other
        /// property's accessors.
        /// </summary>
        [DispId(0xca)]
        int IncKeyNo { [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] set; }

        [DispId(0xcb)]
        int RefInckeyno { [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.I4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] set; }

        /// <summary>
        /// On get, the marshaler copies the returned BSTR into a managed string and frees the
        /// native one. On set, it builds a BSTR from the managed value, and a null string crosses
        /// as a null BSTR.
        /// </summary>
        [DispId(0xcc)]
        string Sthar_StIsim { [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] set; }

        [DispId(0xcd)]
        string Sthar_GTip { [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcd)] set; }

        [DispId(0xce)]
        string DIIBNO { [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)] set; }

        /// <summary>
        /// R8 passes the double bit for bit, so the value is neither converted nor rounded at the
        /// boundary.
        /// </summary>
        [DispId(0xcf)]
        double Sthar_DovNF { [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] set; }

        [DispId(0xd0)]
        double Sthar_Tevkifat { [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)] set; }

        [DispId(0xd1)]
        double Sthar_FOB { [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] set; }

        /// <summary>
        /// The id 210 is written in decimal and equals 0xd2, so it sits between Sthar_FOB (0xd1)
        /// and Sthar_Hesfiyat1 (0xd3) and keeps the run unbroken.
        /// </summary>
        [DispId(210)]
        double Sthar_CIF { [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)] set; }

        [DispId(0xd3)]
        double Sthar_Hesfiyat1 { [DispId(0xd3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)] set; }

        [DispId(0xd4)]
        double Sthar_Hesfiyat2 { [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd4)] set; }

        /// <summary>
        /// BrutKG and NetKG are independent doubles, and nothing declared here links the two
        /// values.
        /// </summary>
        [DispId(0xd5)]
        double BrutKG { [DispId(0xd5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)] set; }

        [DispId(0xd6)]
        double NetKG { [DispId(0xd6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.R8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)] set; }

        [DispId(0xd7)]
        string EkBilgi1 { [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd7)] set; }

        [DispId(0xd8)]
        string EkBilgi2 { [DispId(0xd8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd8)] set; }
    }
}
