/*
 * Declares .NET wrappers for a set of COM classes so managed code can create them and call into
 * them. Each type comes as a pair: a ComImport interface carrying a CoClass attribute that extends
 * its I-prefixed interface, and a ComImport class with the same Guid. Because of that pairing,
 * writing `new Cari()` in C# builds a CariClass, which activates the COM class by its Guid. No
 * method has a body: extern plus InternalCall sends each call to the COM object. Strings cross as
 * BSTRs, and object arguments cross as interface pointers. All state lives in the COM objects, and
 * objects pass between them, as when Cari hands out a CariEkBilgi or Basim takes a Fatura, Kasa or
 * BarkodBilgi.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Coclass interface. Because of the CoClass attribute, `new BankaSabit()` compiles to
    /// constructing BankaSabitClass, so callers can program against the interface and still create
    /// an instance. The body is empty, so every member comes from IBankaSabit.
    /// </summary>
    [ComImport]
    [Guid("2B507720-0946-4ED2-9C50-606D5BA71A0F")]
    [CoClass(typeof(BankaSabitClass))]
    public interface BankaSabit : IBankaSabit
    {
    }

    /// <summary>
    /// Flags value 2 is TypeLibTypeFlags.FCanCreate, which marks the coclass as creatable.
    /// ClassInterface value 0 is ClassInterfaceType.None, so no class interface is generated.
    /// Construction activates the COM class by the Guid above and throws a COMException if that
    /// class is not registered on the machine. The wrapper has no fields, so all record state stays
    /// in the COM object.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("2B507720-0946-4ED2-9C50-606D5BA71A0F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BankaSabitClass : IBankaSabit, BankaSabit
    {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        /// <summary>
        /// DispIds are the numbers IDispatch clients invoke by. Renumbering one breaks late-bound
        /// callers even though early-bound C# still compiles. The same 204 and 301–311 set repeats
        /// unchanged in BankaSubeSabitClass and CariClass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();
        
        /// <summary>
        /// Takes no arguments, so the record it affects is chosen by state already held in the COM
        /// object, not by anything passed in this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();
        
        /// <summary>
        /// The bool result is marshaled from a COM VARIANT_BOOL, the default for interface methods.
        /// OkumaTipi crosses as its enum's integer value. Kisit is optional, so omitting it in C#
        /// passes an empty string as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([System.Runtime.InteropServices.InAttribute()] TOkumaTipi @OkumaTipi, [Optional()] [DefaultParameterValue("")] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Kisit);
        
        /// <summary>
        /// The TTransactionTipi value selects the operation. The wrapper adds no bracketing of its
        /// own, so any pairing of calls with different TTransactionTipi values is left to the
        /// caller and the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([System.Runtime.InteropServices.InAttribute()] TTransactionTipi @TransactionTipi);
        
        /// <summary>
        /// Aciklama is marshaled as a BSTR, and a null string crosses as a null BSTR rather than an
        /// empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelLog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Aciklama);
        
        /// <summary>
        /// Returns the COM method's int retval directly. A failing HRESULT arrives as an exception
        /// instead of a value, because the signature does not preserve HRESULTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getirAktifNDS([System.Runtime.InteropServices.InAttribute()] TNDSTip @NDSTip);
        
        /// <summary>
        /// BeginIPSBlockData and EndIPSBlockData (DispIds 310 and 311) take and return nothing. The
        /// wrapper does not track whether a begin has been matched by an end, so any required order
        /// is kept by the caller. DispIds 308 and 309 are unused in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();
        
        /// <summary>
        /// If a call made between the pair throws, nothing here runs this method. Callers who need
        /// it to run anyway must wrap the block in their own try/finally.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndIPSBlockData();
    }

    /// <summary>
    /// Same pattern as BankaSabit: the CoClass attribute maps `new BankaSubeSabit()` onto
    /// BankaSubeSabitClass.
    /// </summary>
    [ComImport]
    [Guid("724F372C-9976-4047-BA5B-3D135800B2E0")]
    [CoClass(typeof(BankaSubeSabitClass))]
    public interface BankaSubeSabit : IBankaSubeSabit
    {
    }

    /// <summary>
    /// Members and DispIds match BankaSabitClass one for one. Only the activation Guid differs, so
    /// the two wrappers create different COM classes with the same call surface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("724F372C-9976-4047-BA5B-3D135800B2E0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BankaSubeSabitClass : IBankaSubeSabit, BankaSubeSabit
    {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();
        
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();
        
        /// <summary>
        /// Same signature as BankaSabitClass.kayitOku, so code written against one compiles against
        /// the other. How Kisit is interpreted is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([System.Runtime.InteropServices.InAttribute()] TOkumaTipi @OkumaTipi, [Optional()] [DefaultParameterValue("")] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Kisit);
        
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([System.Runtime.InteropServices.InAttribute()] TTransactionTipi @TransactionTipi);
        
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelLog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Aciklama);
        
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getirAktifNDS([System.Runtime.InteropServices.InAttribute()] TNDSTip @NDSTip);
        
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();
        
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndIPSBlockData();
    }

    /// <summary>
    /// Coclass interface; `new Basim()` creates a BasimClass.
    /// </summary>
    [ComImport]
    [Guid("A4DD5FCF-ADB8-48B9-8B51-341ACBB40A2E")]
    [CoClass(typeof(BasimClass))]
    public interface Basim : IBasim
    {
    }

    /// <summary>
    /// Exposes HataVer plus only the ...Basim and ...Bas calls, with none of the kayit record
    /// calls. Its DispIds 301–318 do not clash with the same numbers in other classes, because
    /// dispatch IDs are scoped to one interface. DispIds 316 and 317 are unused here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("A4DD5FCF-ADB8-48B9-8B51-341ACBB40A2E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BasimClass : IBasim, Basim
    {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        /// <summary>
        /// FatNo and CariKodu both cross as BSTRs, and the bool is the COM retval. Parameter names
        /// matter only to C# named arguments, since COM passes arguments by position. So FatNo here
        /// and FaturaNo in the DizaynNo variant differ only for named-argument callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FaturaBasim([System.Runtime.InteropServices.InAttribute()] TFaturaTip @FaturaTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @FatNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @CariKodu);
        
        /// <summary>
        /// Same arguments as FaturaBasim, with an int DizaynNo appended as the fourth argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FaturaBasimDizaynNo([System.Runtime.InteropServices.InAttribute()] TFaturaTip @FaturaTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @FaturaNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @CariKodu, [System.Runtime.InteropServices.InAttribute()] int @DizaynNo);
        
        /// <summary>
        /// Takes a single int; the bool result is converted from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool KantarBasim([System.Runtime.InteropServices.InAttribute()] int @TartimNumarasi);
        
        /// <summary>
        /// Returns nothing, so the only failure signal is an exception raised from a failing
        /// HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MustahsilBasim([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @BelgeNo);
        
        /// <summary>
        /// ResStream is an out BSTR. The COM side allocates it, and the marshaler copies it into a
        /// .NET string and frees the BSTR, so the caller holds only the managed string. One call
        /// yields both the bool and the stream text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool NetBasimDizaynNo([System.Runtime.InteropServices.InAttribute()] TFaturaTip @FaturaTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @FaturaNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @CariKodu, [System.Runtime.InteropServices.InAttribute()] int @DizaynNo, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string @ResStream);
        
        /// <summary>
        /// BelgeTipi is the TCekSenType enum, passed as its integer. BordroBasim below takes an
        /// identical argument list under DispId 307.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CekSenetBasim([System.Runtime.InteropServices.InAttribute()] TCekSenType @BelgeTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @BelgeNo);
        
        /// <summary>
        /// Shares CekSenetBasim's signature, so calling the wrong one of the two still compiles.
        /// Only the DispId and the method differ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BordroBasim([System.Runtime.InteropServices.InAttribute()] TCekSenType @BelgeTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @BelgeNo);
        
        /// <summary>
        /// CekSenetBasim's arguments plus a trailing int DizaynNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(308)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CekSenetBasimDizaynNo([System.Runtime.InteropServices.InAttribute()] TCekSenType @BelgeTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @BelgeNo, [System.Runtime.InteropServices.InAttribute()] int @DizaynNo);
        
        /// <summary>
        /// Fatura crosses as an interface pointer (UnmanagedType.Interface). The callee therefore
        /// works on the same COM object the caller holds, not a copy. DizaynKodu is a BSTR and
        /// BasimAdeti a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(309)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IrsFatBarkodBas([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Fatura Fatura, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DizaynKodu, [System.Runtime.InteropServices.InAttribute()] int BasimAdeti);
        
        /// <summary>
        /// Takes one BarkodBilgi interface pointer. FiyatListesiBarkodBas takes the same single
        /// argument under DispId 313.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StokBarkodBas([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] BarkodBilgi EtiketBilgi);
        
        /// <summary>
        /// Like IrsFatBarkodBas but with KalemNo inserted second, so the positions shift:
        /// DizaynKodu moves to third and the count to fourth.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IrsFatBarkodKalemBas([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Fatura Fatura, [System.Runtime.InteropServices.InAttribute()] int @KalemNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DizaynKodu, [System.Runtime.InteropServices.InAttribute()] int BasimAdedi);
        
        /// <summary>
        /// Kasa crosses as an interface pointer, while DizaynNo and the TKasaBasimTipi value are
        /// passed by value as integers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(312)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void KasaBasim([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Kasa Kasa, [System.Runtime.InteropServices.InAttribute()] int @DizaynNo, [System.Runtime.InteropServices.InAttribute()] TKasaBasimTipi BasimTip);
        
        /// <summary>
        /// Same lone BarkodBilgi argument as StokBarkodBas, sent under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(313)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FiyatListesiBarkodBas([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] BarkodBilgi EtiketBilgi);
        
        /// <summary>
        /// Six by-value arguments in a fixed order: two ints (DizaynNo and DekontNo) interleaved
        /// with four BSTRs. Swapping two of the string arguments still compiles and marshals, so
        /// the caller must keep the order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(314)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DekontBasimDizaynNo([System.Runtime.InteropServices.InAttribute()] int DizaynNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SeriNo, [System.Runtime.InteropServices.InAttribute()] int @DekontNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hazirlayan, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Onaylayan, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string KontrolEden);
        
        /// <summary>
        /// YilKodu is optional and defaults to 0 when omitted in C#. The default is written into
        /// the caller's call site, so the COM object receives the 0 like any other value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(315)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void YevmiyeFisBasim([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Fisno, [System.Runtime.InteropServices.InAttribute()] int AyKodu, [Optional()] [DefaultParameterValue(((int)(0)))] [System.Runtime.InteropServices.InAttribute()] int YilKodu);
        
        /// <summary>
        /// DizaynNo comes before the optional YilKodu. A call with ("A", 3, 5) here sets DizaynNo
        /// to 5 and leaves YilKodu at 0. The same three arguments passed to YevmiyeFisBasim would
        /// set YilKodu to 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(318)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void YevmiyeFisBasimDizaynNo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Fisno, [System.Runtime.InteropServices.InAttribute()] int AyKodu, [System.Runtime.InteropServices.InAttribute()] int DizaynNo, [Optional()] [DefaultParameterValue(((int)(0)))] [System.Runtime.InteropServices.InAttribute()] int YilKodu);
    }

    /// <summary>
    /// `new BelgeKilitleme()` creates a BelgeKilitlemeClass through the CoClass mapping.
    /// </summary>
    [ComImport]
    [Guid("4F2F0C83-4A34-42BA-B146-DEC30E0AE642")]
    [CoClass(typeof(BelgeKilitlemeClass))]
    public interface BelgeKilitleme : IBelgeKilitleme
    {
    }

    /// <summary>
    /// Has no HataVer and uses DispIds 203 and 205–209. The selected-user list is held by the COM
    /// object and the wrapper keeps no copy, so each add, get or remove call goes straight to that
    /// object's current state.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("4F2F0C83-4A34-42BA-B146-DEC30E0AE642")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BelgeKilitlemeClass : IBelgeKilitleme, BelgeKilitleme
    {
        
        /// <summary>
        /// Returns a BelgeKilitlemeSeciliKullanici interface pointer inside a runtime callable
        /// wrapper. The valid Index range is set by the COM object, and a rejected index surfaces
        /// as an exception from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([System.Runtime.InteropServices.InAttribute()] int Index);

        
        /// <summary>
        /// Takes the user name as a BSTR and returns the COM method's int retval unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SeciliKullaniciEkle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string KullaniciAdi);
        
        /// <summary>
        /// The bool comes from the COM retval. A failing HRESULT throws rather than returning
        /// false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Kaydet();
        
        /// <summary>
        /// Takes and returns nothing, so its effect can only be observed through the object's other
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void KayitGetir();
        
        /// <summary>
        /// Selects the entry by name. SeciliKullaniciSilByIndex below does the same by position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SeciliKullaniciSil([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @KullaniciAdi);

        
        /// <summary>
        /// Position-based counterpart of SeciliKullaniciSil; this declaration does not fix whether
        /// Index starts at zero or one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SeciliKullaniciSilByIndex([System.Runtime.InteropServices.InAttribute()] int @Index);
    }

    /// <summary>
    /// Coclass interface; `new BscGrafikRapor()` constructs a BscGrafikRaporClass.
    /// </summary>
    [ComImport]
    [Guid("1A0A378C-C514-440E-BFA6-D358936470DF")]
    [CoClass(typeof(BscGrafikRaporClass))]
    public interface BscGrafikRapor : IBscGrafikRapor
    {
    }

    /// <summary>
    /// Carries HataVer plus two calls. DispId 302 is skipped, so ModelCiz is 303.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("1A0A378C-C514-440E-BFA6-D358936470DF")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BscGrafikRaporClass : IBscGrafikRapor, BscGrafikRapor
    {
        
        /// <summary>
        /// The attribute order differs from the other HataVer declarations but has no effect. The
        /// same DispId 204 and hidden, restricted flags apply.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        /// <summary>
        /// Both codes cross as BSTRs in the order PerspektifKodu, OlcumKodu, and a swapped pair
        /// would still compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OlcumCiz([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @PerspektifKodu, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @OlcumKodu);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so failures show only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ModelCiz();
    }

    /// <summary>
    /// `new BscTabloRapor()` maps onto BscTabloRaporClass.
    /// </summary>
    [ComImport]
    [Guid("371DE941-4FD8-473F-A3BE-8870E6DE307F")]
    [CoClass(typeof(BscTabloRaporClass))]
    public interface BscTabloRapor : IBscTabloRapor
    {
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("371DE941-4FD8-473F-A3BE-8870E6DE307F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class BscTabloRaporClass : IBscTabloRapor, BscTabloRapor
    {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        /// <summary>
        /// The only call besides HataVer; it takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RaporHazirla();
    }

    /// <summary>
    /// `new CRMCustomFields()` maps onto CRMCustomFieldsClass.
    /// </summary>
    [ComImport]
    [Guid("4EA8F4E1-BB88-43D8-834B-13BD91AFB51B")]
    [CoClass(typeof(CRMCustomFieldsClass))]
    public interface CRMCustomFields : ICRMCustomFields
    {
    }

    /// <summary>
    /// Declares a single member and no HataVer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("4EA8F4E1-BB88-43D8-834B-13BD91AFB51B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class CRMCustomFieldsClass : ICRMCustomFields, CRMCustomFields
    {
        
        /// <summary>
        /// The returned BSTR is copied into a .NET string and then freed by the marshaler, and a
        /// null BSTR comes back as null. The Index range and base are set by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string AlanItem([System.Runtime.InteropServices.InAttribute()] int @Index);
    }

    /// <summary>
    /// `new Cari()` constructs a CariClass via the CoClass mapping.
    /// </summary>
    [ComImport]
    [Guid("74479928-4329-4726-843A-44D1A978663E")]
    [CoClass(typeof(CariClass))]
    public interface Cari : ICari
    {
    }

    /// <summary>
    /// Repeats BankaSabitClass's members and DispIds, then adds DispIds 401–404 for sub-objects and
    /// risk lookups.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("74479928-4329-4726-843A-44D1A978663E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class CariClass : ICari, Cari
    {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
        
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();
        
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();
        
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([System.Runtime.InteropServices.InAttribute()] TOkumaTipi @OkumaTipi, [Optional()] [DefaultParameterValue("")] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Kisit);
        
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([System.Runtime.InteropServices.InAttribute()] TTransactionTipi @TransactionTipi);
        
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelLog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Aciklama);
        
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int getirAktifNDS([System.Runtime.InteropServices.InAttribute()] TNDSTip @NDSTip);
        
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();
        
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndIPSBlockData();
        
        /// <summary>
        /// Returns a CariTemelBilgi interface pointer as a runtime callable wrapper. The garbage
        /// collector releases it unless the caller calls Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CariTemelBilgi TemelBilgi();
        
        /// <summary>
        /// Returns an interface pointer typed as CariEkBilgi, the coclass interface declared later
        /// in this file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CariEkBilgi EkBilgi();

        /// <summary>
        /// OrtakGruplarKumule crosses as a VARIANT_BOOL, and RiskTipi as its enum integer. Tarih
        /// becomes an OLE Automation DATE (a double), so its time-of-day part is sent too, but
        /// DateTime.Kind is not. BelgeTipi and BelgeNo are optional and default to empty strings.
        /// The result is one double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double RiskBul([System.Runtime.InteropServices.InAttribute()] bool OrtakGruplarKumule, [System.Runtime.InteropServices.InAttribute()] TCariRiskTipi RiskTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CariKodu, [System.Runtime.InteropServices.InAttribute()] System.DateTime Tarih, [Optional()] [DefaultParameterValue("")] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BelgeTipi, [Optional()] [DefaultParameterValue("")] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BelgeNo);

        /// <summary>
        /// Takes RiskBul's inputs minus RiskTipi, but BelgeTipi and BelgeNo are required here, so
        /// C# callers must pass both. It returns a CariRiskBilgi object instead of a single double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CariRiskBilgi RiskBilgiGetir([System.Runtime.InteropServices.InAttribute()] bool OrtakGruplarKumule, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CariKodu, [System.Runtime.InteropServices.InAttribute()] System.DateTime Tarih, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BelgeTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BelgeNo);
    }

    /// <summary>
    /// Coclass interface that CariClass.EkBilgi returns. Writing `new CariEkBilgi()` also creates a
    /// standalone CariEkBilgiClass.
    /// </summary>
    [ComImport]
    [Guid("A83358B8-D188-4838-9BBA-92D864AF8112")]
    [CoClass(typeof(CariEkBilgiClass))]
    public interface CariEkBilgi : ICariEkBilgi
    {
    }

    /// <summary>
    /// Declares only HataVer in its own body.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("A83358B8-D188-4838-9BBA-92D864AF8112")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class CariEkBilgiClass : ICariEkBilgi, CariEkBilgi
    {
        
        /// <summary>
        /// Kod is an int, Hata and Detay are BSTRs, and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([System.Runtime.InteropServices.InAttribute()] int @Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string @Detay);
    }
}
