/*
 * Declares CekSenet, the interface type that CekSenetAna's Evrak and EvrakYeni return, along with
 * its coclass so it can also be created directly with new. The only class member is the hidden
 * HataVer stub, which is forwarded to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("9025E795-FF97-4855-AAB4-B88A804DC2F9")]
    [CoClass(typeof(CekSenetClass))]
    public interface CekSenet : ICekSenet
    {
    }

    [Guid("9025E795-FF97-4855-AAB4-B88A804DC2F9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CekSenetClass : ICekSenet, CekSenet
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }
}
