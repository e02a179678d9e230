/*
 * Declares a creatable COM class and its coclass interface, so C# code can write new VTGuvenlik()
 * to get a runtime wrapper whose single added method is reached through DispId 208.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [CoClass(typeof(VTGuvenlikClass))]
    [Guid("A480683D-BBBB-4B8B-906D-C4EB4E0B6096")]
    public interface VTGuvenlik : IVTGuvenlik
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A480683D-BBBB-4B8B-906D-C4EB4E0B6096")]
    public class VTGuvenlikClass : IVTGuvenlik, VTGuvenlik
    {
        /// <summary>
        /// The extern InternalCall body is supplied by COM interop, which forwards the call to the
        /// underlying COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void SatirBaziGuvenlikEkle();
    }
}
