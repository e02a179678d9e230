/*
 * Wraps a COM class whose members are all extern InternalCall declarations that forward through
 * COM interop, and the empty interface with CoClass lets new SubIsEmriAna() construct
 * SubIsEmriAnaClass. The methods take only strings or integer indexes and return nothing, so any
 * list they fill, edit or save is held inside the COM object between calls.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("AE0C0E4C-ACAB-4764-B89C-04F55E29E625")]
    [CoClass(typeof(SubIsEmriAnaClass))]
    public interface SubIsEmriAna : ISubIsEmriAna
    {
    }

    /// <summary>
    /// Üretim Ýþlemleri Geçen Alt Ýþ Emri
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AE0C0E4C-ACAB-4764-B89C-04F55E29E625")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubIsEmriAnaClass : ISubIsEmriAna, SubIsEmriAna
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern void SubIsEmirleriniDoldur([In()] [MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        
        /// <summary>
        /// The index is passed unchanged as a 32-bit integer, and its valid range is decided by the
        /// COM object, not by this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void SubIsEmriListRemove([In()] [MarshalAs(UnmanagedType.I4)] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern void SubIsEmirleriniUAKAktar();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void SubIsEmirleriniKaydet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void SubIsEmriListCopy([In()] [MarshalAs(UnmanagedType.I4)] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void SubIsEmirleriniTaslaktanDoldur([In()] [MarshalAs(UnmanagedType.BStr)] string TaslakKodu);
    }
}
