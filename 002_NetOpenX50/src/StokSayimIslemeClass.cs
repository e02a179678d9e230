/*
 * Exposes a COM component to .NET. The empty interface names StokSayimIslemeClass in CoClass, so
 * callers can write new StokSayimIsleme() and receive an instance of that class. Every member of
 * the class is an extern InternalCall declaration, so each call passes through the runtime's COM
 * interop to the native object instead of running as managed code. The wrapper holds no state of
 * its own, and any state or call order the methods need lives in the COM object behind them.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because this interface shares the class's GUID and names it in CoClass, the compiler turns
    /// new on this empty interface into creation of the COM class.
    /// </summary>
    [ComImport]
    [Guid("E98C16F4-A8E7-421E-A569-0D0C2CE66E1B")]
    [CoClass(typeof(StokSayimIslemeClass))]
    public interface StokSayimIsleme : IStokSayimIsleme
    {
    }

    /// <summary>
    /// Stok Sayým Ýþleme
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("E98C16F4-A8E7-421E-A569-0D0C2CE66E1B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StokSayimIslemeClass : IStokSayimIsleme, StokSayimIsleme
    {
        
        /// <summary>
        /// Marked restricted and hidden in the type library, so type browsers and macro-language
        /// clients are not meant to see it. The code crosses as a 32-bit integer and the two texts
        /// as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        public virtual extern void HataVer([In()] [MarshalAs(UnmanagedType.I4)] int Kod, [In()] [MarshalAs(UnmanagedType.BStr)] string Hata, [In()] [MarshalAs(UnmanagedType.BStr)] string Detay);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        public virtual extern void kayitDuzelt();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        public virtual extern void kayitSil();
        
        /// <summary>
        /// The read mode crosses as a plain 32-bit integer, so any integer cast to TOkumaTipi
        /// reaches the component without a check in this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In()] [MarshalAs(UnmanagedType.I4)] TOkumaTipi OkumaTipi, [In()] [MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In()] [MarshalAs(UnmanagedType.I4)] TTransactionTipi TransactionTipi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In()] [MarshalAs(UnmanagedType.I4)] TNDSTip NDSTip);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(433)]
        public virtual extern bool Kaydet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(434)]
        public virtual extern bool Sil();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(435)]
        public virtual extern bool SayimiIsle();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(436)]
        public virtual extern bool SayimIslemeIptali();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(437)]
        public virtual extern bool SayimIslemeYukle([In()] [MarshalAs(UnmanagedType.BStr)] string IslemNo);
    }
}
