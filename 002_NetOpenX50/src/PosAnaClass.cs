/*
 * Wraps a creatable COM object with one method, PosIsle, which takes a single bool and returns
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("1322D1A3-2B65-45DC-9E7B-9CF851F6229E")]
    [CoClass(typeof(PosAnaClass))]
    public interface PosAna : IPosAna
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1322D1A3-2B65-45DC-9E7B-9CF851F6229E")]
    [ComImport]
    public class PosAnaClass : PosAna, IPosAna
    {
        /// <summary>
        /// SonAktarim crosses as a VARIANT_BOOL, and with a void return a failure reaches the
        /// caller only as an exception from the interop layer.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void PosIsle([In] bool SonAktarim);
    }
}
