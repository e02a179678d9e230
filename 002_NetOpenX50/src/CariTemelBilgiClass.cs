/*
 * Declares the COM wrapper pair for CariTemelBilgi: the interface maps new CariTemelBilgi() onto
 * CariTemelBilgiClass, whose only member, the hidden HataVer, is an extern stub that the runtime
 * forwards to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("F4A74496-1C3D-4655-A897-9F51298AB61C")]
    [CoClass(typeof(CariTemelBilgiClass))]
    public interface CariTemelBilgi : ICariTemelBilgi
    {
    }

    [Guid("F4A74496-1C3D-4655-A897-9F51298AB61C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CariTemelBilgiClass : ICariTemelBilgi, CariTemelBilgi
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
    }
}
