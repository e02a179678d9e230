/*
 * Lets C# code drive a COM object through one interface, DorlevelBildirim, and one creatable
 * class. The runtime forwards each extern member to that object by its dispatch ID. The Ekle
 * methods each pass one value to the object, and Gonder returns a bool from it. The wrapper keeps
 * no state of its own between calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// CoClass lets callers write new DorlevelBildirim(), which C# turns into creating a
    /// DorlevelBildirimClass; the interface and the class share one GUID.
    /// </summary>
    [ComImport]
    [Guid("522CDC0E-4067-485B-A012-8F24F2405313")]
    [CoClass(typeof(DorlevelBildirimClass))]
    public interface DorlevelBildirim : IDorlevelBildirim
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [Guid("522CDC0E-4067-485B-A012-8F24F2405313")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DorlevelBildirimClass : DorlevelBildirim, IDorlevelBildirim
    {
        /// <summary>
        /// The bool is the object's own result, while a failing HRESULT is raised as an exception
        /// by the interop layer, so the two outcomes are separate.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Gonder();
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AliciEkle([MarshalAs(UnmanagedType.BStr), In] string AliciAdi);
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DosyaEkle([MarshalAs(UnmanagedType.BStr), In] string DosyaAdi);
        /// <summary>
        /// Link is marshalled as a COM interface pointer, so a DorlevelLinkClass filled through
        /// ParamEkle can be passed here as it is.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelLinkEkle([MarshalAs(UnmanagedType.Interface), In] DorlevelLink Link);
    }
}
