/*
 * Wraps a creatable COM object with two calls. IsemriSecimListHazirla returns a
 * RecetedenIsemriSecimList. IsemriSecimListtenIsemirleriniOlustur takes no argument, so it can
 * only work from state held inside the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("08A269FB-6024-44DB-B2C2-A4CF43FA42C6")]
    [CoClass(typeof(RecetedenIsemriClass))]
    public interface RecetedenIsemri : IRecetedenIsemri
    {
    }

    [Guid("08A269FB-6024-44DB-B2C2-A4CF43FA42C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RecetedenIsemriClass : RecetedenIsemri, IRecetedenIsemri
    {
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RecetedenIsemriSecimList IsemriSecimListHazirla();
        /// <summary>
        /// Takes no list parameter and returns nothing, so the managed side cannot choose which
        /// list it uses.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void IsemriSecimListtenIsemirleriniOlustur();
    }
}
