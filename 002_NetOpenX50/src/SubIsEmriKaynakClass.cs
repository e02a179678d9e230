/*
 * Pairs the SubIsEmriKaynak interface with its COM class so that new on the interface creates it,
 * and its single member forwards through interop.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("C2C7154A-24E1-446F-B7DA-24163BDD7465")]
    [CoClass(typeof(SubIsEmriKaynakClass))]
    public interface SubIsEmriKaynak : ISubIsEmriKaynak
    {
    }

    /// <summary>
    /// Üretim Ýþlemleri Geçen Alt Ýþ Emri Kaynaðý
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C2C7154A-24E1-446F-B7DA-24163BDD7465")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubIsEmriKaynakClass : ISubIsEmriKaynak, SubIsEmriKaynak
    {
        
        /// <summary>
        /// Returns a COM interface pointer wrapped as SubIsEmriKaynak, ready for the same calls as
        /// an object made with new.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SubIsEmriKaynak Copy();
    }
}
