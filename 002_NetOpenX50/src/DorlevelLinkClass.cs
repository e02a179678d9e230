/*
 * Declares a creatable COM object whose only member, ParamEkle, sends one string per call to the
 * object; DorlevelBildirimClass.DorlevelLinkEkle takes this type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("1654DFC1-5F82-42AF-8DFA-B0E4666D4014")]
    [CoClass(typeof(DorlevelLinkClass))]
    public interface DorlevelLink : IDorlevelLink
    {
    }

    /// <summary>
    /// Creatable, so callers can build a link and pass it to
    /// DorlevelBildirimClass.DorlevelLinkEkle.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1654DFC1-5F82-42AF-8DFA-B0E4666D4014")]
    public class DorlevelLinkClass : DorlevelLink, IDorlevelLink
    {
        /// <summary>
        /// Value crosses as a BSTR, and nothing on the managed side records earlier calls or checks
        /// repeated values.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ParamEkle([MarshalAs(UnmanagedType.BStr), In] string Value);
    }
}
