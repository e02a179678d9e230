/*
 * Wraps a COM coclass that has two extern methods. HaricTutulacakBelgeNoEkle hands one BSTR number
 * to the COM object, and IrsaliyeleriFaturalastir runs its operation there. The CoClass attribute
 * lets `new TopluFatura()` create a TopluFaturaClass, and all state stays in the COM object.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("8A87473F-FFB0-46A4-82BA-5A0DCFBA9491")]
    [CoClass(typeof(TopluFaturaClass))]
    public interface TopluFatura : ITopluFatura
    {
    }

    [ComImport()]
    [Guid("8A87473F-FFB0-46A4-82BA-5A0DCFBA9491")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class TopluFaturaClass : ITopluFatura, TopluFatura {
        
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IrsaliyeleriFaturalastir();
        
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HaricTutulacakBelgeNoEkle([In()] [MarshalAs(UnmanagedType.BStr)] string Irsaliyeno);
    }
}
