/*
 * Exposes a COM coclass to .NET that shares the HataVer and 301–311 DispId block with
 * TersUSKClass. It adds members that take TUretSonDepo and bool flags, a parameter interface,
 * index-based FireDetay entries and a KaynakList. Every method is extern: the runtime forwards
 * each call to the COM object, marshals strings as BSTRs and enums as their integer values, and
 * wraps returned interfaces in RCWs. The CoClass attribute lets `new Uretim()` create a
 * UretimClass.
 */
namespace NetOpenX50 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("CAF973D9-E690-4DC8-AC35-E9FC14ABAF89")]
    [CoClass(typeof(UretimClass))]
    public interface Uretim : IUretim
    {
    }

    [ComImport()]
    [Guid("CAF973D9-E690-4DC8-AC35-E9FC14ABAF89")]
    [TypeLibType(((short)(2)))]
    [ClassInterface(((short)(0)))]
    public class UretimClass : IUretim, Uretim {
        
        /// <summary>
        /// TypeLibFunc 65 sets the hidden and restricted flags, the same as on HataVer in the other
        /// classes.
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
        /// Takes no arguments and returns nothing, so any effect is visible only through the COM
        /// object's later results.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SahalariTemizle();
        
        /// <summary>
        /// Both bools cross as VARIANT_BOOL and the enum as its integer value.
        /// kayitFisNoIleUretimSonu takes the same three arguments after a Fisno BSTR.
        /// </summary>
        [DispId(535)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitUretimSonu(
                        [In()] TUretSonDepo UretSonDepo, 
                        [In()] bool YariMamuldeStokKullan, 
                        [In()] bool MaliyetlerCarpilsin);
        
        [DispId(536)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitFisNoIleUretimSonu(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string Fisno, 
                        [In()] TUretSonDepo UretSonDepo, 
                        [In()] bool YariMamuldeStokKullan, 
                        [In()] bool MaliyetlerCarpilsin);
        
        /// <summary>
        /// DispIds belong to each class separately: SonFisNumarasi is 537 here but 539 in
        /// TersUSKClass, so numbers must never be copied between classes without checking the type
        /// library.
        /// </summary>
        [DispId(537)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SonFisNumarasi([In()] [MarshalAs(UnmanagedType.BStr)] string Seri);
        
        [DispId(538)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsEmrindenGetir([In()] [MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        
        /// <summary>
        /// UretSonEntegParam crosses as a COM interface pointer, and the caller keeps its own RCW.
        /// </summary>
        [DispId(539)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UretimSonuEntegre([In()] [MarshalAs(UnmanagedType.Interface)] UretSonEnteg UretSonEntegParam);
        
        [DispId(546)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MamulFireHesapla();
        
        /// <summary>
        /// The FireDetay members use DispIds 547–551 here, unlike 244–248 in UAKClass. Index and
        /// Miktar cross unchecked.
        /// </summary>
        [DispId(547)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FireDetayEkle(
                        [In()] [MarshalAs(UnmanagedType.BStr)] string FireKodu, 
                        [In()] double Miktar);
        
        [DispId(548)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FireDetayCount();
        
        [DispId(549)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FireDetay FireDetayGetir([In()] int Index);
        
        [DispId(550)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FireDetaySil([In()] int Index);
        
        [DispId(551)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FireDetayDuzelt(
                        [In()] int Index, 
                        [In()] [MarshalAs(UnmanagedType.BStr)] string FireKodu, 
                        [In()] double Miktar);
        
        /// <summary>
        /// KaynakListRemove forwards its Index unchecked, and KaynakListAdd returns a new
        /// UretKaynak RCW from the COM object.
        /// </summary>
        [DispId(554)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void KaynakListRemove([In()] int Index);
        
        [DispId(555)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UretKaynak KaynakListAdd();
    }
}
