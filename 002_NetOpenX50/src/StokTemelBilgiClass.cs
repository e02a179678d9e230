/*
 * Declares a COM class and its creatable interface, so new StokTemelBilgi() yields a
 * StokTemelBilgiClass whose one declared member forwards to the native object.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("43F4164C-6A8C-4636-B098-556295EF3E98")]
    [CoClass(typeof(StokTemelBilgiClass))]
    public interface StokTemelBilgi : IStokTemelBilgi
    {
    }

    /// <summary>
    /// Stok Temel Bilgiler
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("43F4164C-6A8C-4636-B098-556295EF3E98")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StokTemelBilgiClass : IStokTemelBilgi, StokTemelBilgi
    {
        
        /// <summary>
        /// Restricted and hidden from type-library browsers. Its arguments go as a 32-bit integer
        /// and two BSTRs, and the body runs in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In()] [MarshalAs(UnmanagedType.I4)] int Kod, [In()] [MarshalAs(UnmanagedType.BStr)] string Hata, [In()] [MarshalAs(UnmanagedType.BStr)] string Detay);
    }
}
