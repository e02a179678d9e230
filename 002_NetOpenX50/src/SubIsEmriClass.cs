/*
 * Binds the SubIsEmri interface to the COM class SubIsEmriClass through CoClass, so new on the
 * interface creates the native object. Declares three members that forward to it through interop.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("F96AB3BF-03B8-4133-94D7-B8663EFE45D6")]
    [CoClass(typeof(SubIsEmriClass))]
    public interface SubIsEmri : ISubIsEmri
    {
    }

    /// <summary>
    /// Üretim Ýþlemleri Geçen Alt Ýþ Emri Detay
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F96AB3BF-03B8-4133-94D7-B8663EFE45D6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubIsEmriClass : ISubIsEmri, SubIsEmri
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern void SubIsEmriKaynakListRemove([In()] [MarshalAs(UnmanagedType.I4)] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(237)]
        public virtual extern void SubIsEmriKaynakListCopy([In()] [MarshalAs(UnmanagedType.I4)] int Index);
        
        /// <summary>
        /// The result is marshalled as a COM interface pointer and handed back typed as SubIsEmri,
        /// the same interface that new returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(238)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SubIsEmri Copy();
    }
}
