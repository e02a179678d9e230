/*
 * Exposes a COM coclass that also raises events. Besides the HataVer and 301–311 block it shares
 * with the other classes, it adds Calistir and an OnInfo event. ComSourceInterfaces ties OnInfo to
 * the coclass's outgoing event interface. Every member is extern, so calls and event subscriptions
 * all go through the runtime's COM interop.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("5DF79533-CA8E-4B54-9F44-19AC301C9DFE")]
    [CoClass(typeof(UrunMalzemeMaliyetClass))]
    public interface UrunMalzemeMaliyet : IUrunMalzemeMaliyet
    {
    }

    /// <summary>
    /// ComSourceInterfaces names IUrunMalzemeMaliyetEvents as the outgoing interface; the trailing
    /// \0\0 ends the null-separated list of names.
    /// </summary>
    [ComImport()]
    [Guid("5DF79533-CA8E-4B54-9F44-19AC301C9DFE")]
    [ComSourceInterfaces("NetOpenX50.IUrunMalzemeMaliyetEvents\0\0")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class UrunMalzemeMaliyetClass : IUrunMalzemeMaliyet, UrunMalzemeMaliyet, IUrunMalzemeMaliyetEvents_Event {
        
        [DispId(204)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer(
                    [In()] int Kod, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Hata, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Detay);
        
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitYeni();
        
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();
        
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();
        
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku(
                        [In()] TOkumaTipi OkumaTipi, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([In()] TTransactionTipi TransactionTipi);
        
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelLog([In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getirAktifNDS([In()] TNDSTip NDSTip);
        
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();
        
        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndIPSBlockData();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so callers see its outcome only through the COM
        /// object's later state or its events.
        /// </summary>
        [DispId(414)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Calistir();

        /// <summary>
        /// Adding a handler makes the runtime connect a sink to the COM object's connection point,
        /// and removing the last handler disconnects it. OnInfo is raised by the COM object, never
        /// by managed code in this class.
        /// </summary>
        public virtual extern event IUrunMalzemeMaliyetEvents_OnInfoEventHandler OnInfo;
    }
}
