/*
 * Pairs each COM interface with a creatable class, so managed code can write new IsEmri() and
 * receive a COM object. The CoClass attribute on each interface names its class, and both carry
 * the same GUID, which the class uses as the CLSID to create. The classes are ComImport with
 * extern members, so construction and every call go to the registered COM server. Their members
 * repeat the interface ids.
 */
namespace NetOpenX50 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Adds no members of its own. It exists so the CoClass attribute can turn construction through
    /// the interface name into creation of IsEmriClass.
    /// </summary>
    [ComImport]
    [Guid("F2955C66-471D-4808-988B-786F81D25178")]
    [CoClass(typeof(IsEmriClass))]
    public interface IsEmri : IIsEmri
    {
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members only through IIsEmri or IsEmri.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F2955C66-471D-4808-988B-786F81D25178")]
    [ComImport]
    public class IsEmriClass : IIsEmri, IsEmri {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(0x41)]
        public virtual extern void HataVer([In] int Kod, [In][MarshalAs(UnmanagedType.BStr)] string Hata, [In][MarshalAs(UnmanagedType.BStr)] string Detay);
        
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
        /// The default for Kisit is baked into the call site, so callers compiled against this
        /// class pass it implicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In][MarshalAs(UnmanagedType.BStr)] string Kisit = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In][MarshalAs(UnmanagedType.BStr)] string Aciklama);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        
        /// <summary>
        /// The attribute order differs from the neighbouring members but has no effect. DispId 310
        /// alone identifies the member.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();
    }

    [ComImport]
    [Guid("A4366D1E-14A5-4829-97A9-DB5897570B86")]
    [CoClass(typeof(IsEmriKilitlemeClass))]
    public interface IsEmriKilitleme : IIsEmriKilitleme
    {
    }

    /// <summary>
    /// Same pattern as IsEmriClass for the locking contract: creatable, no class interface, with
    /// members forwarded by id.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A4366D1E-14A5-4829-97A9-DB5897570B86")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class IsEmriKilitlemeClass : IIsEmriKilitleme, IsEmriKilitleme {
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern int SeciliKullaniciEkle([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        
        /// <summary>
        /// As in the interface, Kaydet keeps id 203 even though it is listed after 205 and 206.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern bool Kaydet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void KayitGetir();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void SeciliKullaniciSil([In][MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern void SeciliKullaniciSilByIndex([In] int Index);
    }

    [ComImport]
    [Guid("84209CED-51C0-4EDD-96E8-EDDAD99CCA44")]
    [CoClass(typeof(IupCizelgelenemeyenIsListClass))]
    public interface IupCizelgelenemeyenIsList : IIupCizelgelenemeyenIsList
    {
    }

    /// <summary>
    /// This list class shows only an indexed getter. The object is created empty through the paired
    /// interface and read through GetIupCizelgelenemeyenIs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("84209CED-51C0-4EDD-96E8-EDDAD99CCA44")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class IupCizelgelenemeyenIsListClass : IIupCizelgelenemeyenIsList, IupCizelgelenemeyenIsList {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(202)]
        public virtual extern IupCizelgelenemeyenIs GetIupCizelgelenemeyenIs([In] int Index);
    }

    [ComImport]
    [Guid("54618E22-2520-4E89-A062-1D318C4902C2")]
    [CoClass(typeof(IupCizelgelenenIsListClass))]
    public interface IupCizelgelenenIsList : IIupCizelgelenenIsList
    {
    }

    /// <summary>
    /// Mirrors the previous list class for IupCizelgelenenIs elements and uses the same getter id,
    /// 202, which is valid because ids are scoped to each COM type.
    /// </summary>
    [Guid("54618E22-2520-4E89-A062-1D318C4902C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class IupCizelgelenenIsListClass : IIupCizelgelenenIsList, IupCizelgelenenIsList {
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IupCizelgelenenIs GetIupCizelgelenenIs([In] int Index);
    }
}
