/*
 * Wraps a COM object whose single member, HataVer, takes a code, two BSTR strings and a SetKernel
 * flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("BF83371B-B845-444D-99E3-13175CB9E743")]
    [CoClass(typeof(DorlevelHataClass))]
    public interface DorlevelHata : IDorlevelHata
    {
    }

    /// <summary>
    /// Marked FHidden and, unlike every other class in these files, not FCanCreate, so the type
    /// library neither lists it nor flags it as creatable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    [Guid("BF83371B-B845-444D-99E3-13175CB9E743")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DorlevelHataClass : DorlevelHata, IDorlevelHata
    {
        /// <summary>
        /// Restricted and hidden in the type library; SetKernel defaults to true, so C# callers
        /// that omit it send true.
        /// </summary>
        [DispId(201)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay, [In] bool SetKernel = true);
    }
}
