using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// The CoClass attribute lets new Yaslandirma() create YaslandirmaClass through COM activation.
    /// </summary>
    [ComImport]
    [Guid("994991CD-42A1-4053-94DC-27D592025BD1")]
    [CoClass(typeof(YaslandirmaClass))]
    public interface Yaslandirma : IYaslandirma
    {
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("994991CD-42A1-4053-94DC-27D592025BD1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class YaslandirmaClass : IYaslandirma, Yaslandirma
    {
        /// <summary>
        /// The body is provided by COM interop, and the call has no arguments or result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern void Calistir();
    }
}
