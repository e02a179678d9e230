/*
 * Wraps a COM coclass so managed code can read, create, save and delete its records and manage
 * entries that are addressed by index. UAKOku and UAKYeniKayit take an IsEmriNo string, and
 * UAKKaydet and UAKSil take no arguments, so they act on whatever the COM object holds at that
 * moment. Every method is extern and forwarded by the runtime, with strings passed as BSTRs.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("AEAC1989-9369-472F-AA8D-5528F3DF62A5")]
    [CoClass(typeof(UAKClass))]
    public interface UAK : IUAK
    {
    }

    [ComImport()]
    [Guid("AEAC1989-9369-472F-AA8D-5528F3DF62A5")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class UAKClass : IUAK, UAK {
        
        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UAKKaynakListRemove([In()] int Index);
        
        /// <summary>
        /// Returns a fresh UAKKaynak interface wrapped as an RCW. UAKKaynakListRemove forwards its
        /// Index unchecked.
        /// </summary>
        [DispId(237)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UAKKaynak UAKKaynakListAdd();
        
        [DispId(238)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UAKOku(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string IsEmriNo, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Sira);
        
        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UAKSil();
        
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UAKKaydet();
        
        /// <summary>
        /// The return type is the UAK interface itself, so the result offers the same members.
        /// Whether it is the same COM object as the caller is decided on the COM side.
        /// </summary>
        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UAK UAKYeniKayit([In()] [MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        
        /// <summary>
        /// FireDetayEkle, FireDetayCount, FireDetayGetir, FireDetaySil and FireDetayDuzelt work on
        /// entries the COM object addresses by an int Index. The indexes and Miktar cross
        /// unchecked, and the bool and int results are passed back as the COM object returns them.
        /// </summary>
        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FireDetayEkle(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string FireKodu, 
                        [In()] double Miktar);
        
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FireDetayCount();
        
        [DispId(246)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FireDetay FireDetayGetir([In()] int Index);
        
        [DispId(247)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FireDetaySil([In()] int Index);
        
        [DispId(248)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FireDetayDuzelt(
                        [In()] int Index, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string FireKodu, 
                        [In()] double Miktar);
    }
}
