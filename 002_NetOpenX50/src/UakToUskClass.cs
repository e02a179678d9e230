/*
 * Wraps a COM coclass with three extern methods. UretimSonuKayitlariOlustur takes a parameter
 * object and returns a bool. UretimSonuKayitCount and UretimSonuKayitGetir then give a count and
 * index-based access to result objects held by the COM object.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("CFF5D3E9-A72B-4497-97FD-7B87868809AD")]
    [CoClass(typeof(UakToUskClass))]
    public interface UakToUsk : IUakToUsk
    {
    }

    [ComImport()]
    [Guid("CFF5D3E9-A72B-4497-97FD-7B87868809AD")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class UakToUskClass : IUakToUsk, UakToUsk {
        
        /// <summary>
        /// The UretimSonuKayitPrm argument crosses as a COM interface pointer, and the caller's RCW
        /// keeps ownership of it.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool UretimSonuKayitlariOlustur([In()] [MarshalAs(UnmanagedType.Interface)] UretimSonuKayitPrm UretimSonuKayitPrm);
        
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UretimSonuKayitSonuc UretimSonuKayitGetir([In()] int Index);
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UretimSonuKayitCount();
    }
}
