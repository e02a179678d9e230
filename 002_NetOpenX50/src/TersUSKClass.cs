/*
 * Exposes a COM coclass to .NET so that managed code can create it and call its members like
 * ordinary methods. The TersUSK interface and the TersUSKClass class carry the same GUID, and the
 * CoClass attribute lets `new TersUSK()` build a TersUSKClass. Every member is an extern with no
 * managed body: the runtime forwards each call to the COM object, marshals strings as BSTRs and
 * wraps returned interfaces in runtime-callable wrappers. No state is kept in this class; whatever
 * the methods read or change lives inside the COM object.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Callers program against this interface: its members all come from ITersUSK, and the CoClass
    /// attribute turns construction of the interface into creation of TersUSKClass.
    /// </summary>
    [ComImport]
    [Guid("061D728E-5140-4490-8BC6-44A773D0AF93")]
    [CoClass(typeof(TersUSKClass))]
    public interface TersUSK : ITersUSK
    {
    }

    /// <summary>
    /// TypeLibType 2 marks the class as creatable, and ClassInterface 0 (None) stops the runtime
    /// from generating a class interface, so COM sees only the interfaces listed on the
    /// declaration.
    /// </summary>
    [ComImport()]
    [Guid("061D728E-5140-4490-8BC6-44A773D0AF93")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class TersUSKClass : ITersUSK, TersUSK {
        
        /// <summary>
        /// TypeLibFunc 65 combines the hidden and restricted flags for HataVer. Each DispId must
        /// keep the number the COM type library gives that member, because IDispatch callers find
        /// members by these numbers.
        /// </summary>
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
        
        /// <summary>
        /// The bool result crosses from COM as a VARIANT_BOOL. When Kisit is left out, the compiler
        /// inserts the default string at the call site; no managed code runs before the call.
        /// </summary>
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
        /// The marshaler copies the returned BSTR into a managed string and frees the BSTR; a null
        /// BSTR arrives as null.
        /// </summary>
        [DispId(539)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SonFisNumarasi([In()] [MarshalAs(UnmanagedType.BStr)] string Seri);
        
        [DispId(540)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsEmrindenGetir([In()] [MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        
        /// <summary>
        /// Miktar crosses as a plain double, and the int result comes back unchanged from the COM
        /// object, with no managed range check on either.
        /// </summary>
        [DispId(537)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SeriEkle(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Seri1, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Seri2, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama1, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama2, 
                    [In()] double Miktar);
        
        /// <summary>
        /// Index is forwarded as is. A failing HRESULT from the COM object for a bad value surfaces
        /// as a COMException.
        /// </summary>
        [DispId(541)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KalemSeri SeriOku([In()] int Index);
        
        /// <summary>
        /// The returned interface pointer is wrapped in an RCW that holds a COM reference until it
        /// is collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(548)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TersUSKKalem YeniKalem([In()] [MarshalAs(UnmanagedType.BStr)] string StokKodu);
        
        [DispId(549)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TersUSKKalem KalemGetir([In()] int Index);
        
        /// <summary>
        /// Nothing is cached on the managed side, so each call asks the COM object for the current
        /// count.
        /// </summary>
        [DispId(555)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int KalemCount();
        
        /// <summary>
        /// KalemIndex picks the entry the COM object adds to. The remaining arguments have the same
        /// types and order as SeriEkle's.
        /// </summary>
        [DispId(556)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int KalemSeriEkle(
                        [In()] int KalemIndex, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Seri1, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Seri2, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama1, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama2, 
                        [In()] double Miktar);
        
        [DispId(557)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KalemSeriSil(
                        [In()] int KalemIndex, 
                        [In()] int SeriIndex);
        
        [DispId(558)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KalemSeriDuzelt(
                        [In()] int KalemIndex, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Seri1, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Seri2, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama1, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Aciklama2, 
                        [In()] double Miktar);
        
        /// <summary>
        /// Both indexes cross unchecked. KalemSeriCount takes the same KalemIndex and returns the
        /// COM object's count for it.
        /// </summary>
        [DispId(559)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KalemSeri KalemSeriGetir(
                        [In()] int KalemIndex, 
                        [In()] int SeriIndex);
        
        [DispId(560)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int KalemSeriCount([In()] int KalemIndex);
        
        [DispId(538)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kalemSil([In()] int Index);
        
        [DispId(546)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FisYukle([In()] [MarshalAs(UnmanagedType.BStr)] string Fisno);
        
        /// <summary>
        /// This DispId is written in hexadecimal, unlike its neighbours, but it is still only the
        /// dispatch number the type library gives Kaydet.
        /// </summary>
        [DispId(0x60000052)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Kaydet();
        
        [DispId(406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FisUret();
        
        [DispId(411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MamulFireHesapla();
    }
}
