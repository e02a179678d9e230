#pragma warning disable 1591

namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no managed class implements IFatura. Casting a server object to it makes the
    /// runtime call QueryInterface with the GUID below, which must equal the server's interface ID
    /// or the cast throws InvalidCastException. As a dual interface it is reached two ways: through
    /// vtable slots laid out only from the members declared here, in declaration order, despite the
    /// IData base, and through the DispIds by late binding. So neither the order nor the IDs can
    /// change unless the server changes too.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("9E51B4EF-2DDA-4C8D-B1FF-BD6736EB69DD")]
    public interface IFatura : IData
    {
        /// <summary>
        /// The restricted and hidden flags keep HataVer out of type-library browsers and macro
        /// bindings, but C# can still call it through this interface. Kod and the two BSTR strings
        /// go in only, and nothing comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HataVer([System.Runtime.InteropServices.InAttribute()] int Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        
        /// <summary>
        /// kayitYeni, kayitDuzelt and kayitSil take nothing and return nothing, so they act only on
        /// state the COM object already holds. With no PreserveSig, a failing HRESULT from the
        /// server is thrown as a COMException rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitYeni();
        
        /// <summary>
        /// DispId 302 is the same number IFisAna gives its kayitDuzelt, so late-bound code
        /// resolving the name reaches ID 302 on either object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitDuzelt();
        
        /// <summary>
        /// kayitSil sits between kayitDuzelt and kayitOku to keep the slot order the server
        /// expects. Inserting a member here would shift kayitOku and every slot below it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitSil();
        
        /// <summary>
        /// Kisit is optional in C# and defaults to an empty string. OkumaTipi crosses as its
        /// underlying integer, and the bool result is the only outcome reported besides an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool kayitOku([System.Runtime.InteropServices.InAttribute()] TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kisit=@"");
        
        /// <summary>
        /// TransactionTipi crosses as the integer value of the TTransactionTipi enum. Any integer
        /// cast into that enum type is passed on without a managed check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DorlevelTransaction([System.Runtime.InteropServices.InAttribute()] TTransactionTipi TransactionTipi);
        
        /// <summary>
        /// Aciklama is marshaled as a BSTR that the runtime allocates for the call and frees
        /// afterwards. A null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DorlevelLog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        
        /// <summary>
        /// The int result for a given TNDSTip comes entirely from the server; the managed side
        /// applies no mapping.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getirAktifNDS([System.Runtime.InteropServices.InAttribute()] TNDSTip NDSTip);
        
        /// <summary>
        /// BeginIPSBlockData and EndIPSBlockData carry no arguments or results. Nothing in this
        /// interface ties one call to the other, so any pairing rests with the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginIPSBlockData();
        
        /// <summary>
        /// DispId 311 closes the ten-member block that IFatura shares with IFisAna; the members
        /// from Ust on belong to IFatura alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndIPSBlockData();
        
        /// <summary>
        /// Interface marshaling on the return means the server hands back a COM interface pointer.
        /// The runtime wraps it in a runtime callable wrapper typed as FatUst, which keeps the COM
        /// object alive until it is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(401)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatUst Ust();
        
        /// <summary>
        /// kalemYeni takes a StokKodu string and returns a FatKalem wrapper in the same way Ust
        /// returns FatUst. The code is not checked on the managed side, so a bad value shows up
        /// only as whatever the server raises.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(404)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatKalem kalemYeni([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string StokKodu);
        
        /// <summary>
        /// OkuUst returns nothing, so its effect is visible only through later calls on this
        /// object. CariKod may be omitted in C#, in which case an empty string is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(405)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OkuUst([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FatIrsNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CariKod=@"");
        
        /// <summary>
        /// OkuKalem takes no parameters, so any input it uses must already sit in the COM object's
        /// state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(406)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OkuKalem();
        
        /// <summary>
        /// The returned BSTR is turned into a new managed string and the BSTR is then freed, so the
        /// caller holds only the managed string. Seri goes in only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string YeniNumara([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri);
        
        /// <summary>
        /// Gunler crosses by value as a 32-bit int and Boloran as a double, with no managed range
        /// check. Nothing is returned to confirm the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(409)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VadeEkle([System.Runtime.InteropServices.InAttribute()] int Gunler, [System.Runtime.InteropServices.InAttribute()] double Boloran);
        
        /// <summary>
        /// VadeleriTemizle takes and returns nothing; whatever it changes lives inside the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(410)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VadeleriTemizle();
        
        /// <summary>
        /// SatirBaziAcikTemizle is another argument-free void call, so its only visible outcome is
        /// a COMException on failure.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(411)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SatirBaziAcikTemizle();
        
        /// <summary>
        /// By default, COM interop marshals BaslangicTarihi as an OLE Automation DATE, a double day
        /// count. The DateTime Kind is not carried across, and precision finer than DATE holds is
        /// lost.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(412)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SiparisRevizyon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RevizyonSipNo, [System.Runtime.InteropServices.InAttribute()] System.DateTime BaslangicTarihi);
        
        /// <summary>
        /// objFatura crosses as an interface pointer, so the server receives a reference to the
        /// caller's object rather than a snapshot. Changes the server makes to it are seen through
        /// the caller's reference afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(415)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Irsaliye2Fatura([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Fatura objFatura);
        
        /// <summary>
        /// Like Irsaliye2Fatura, this takes a second Fatura by interface pointer and returns
        /// nothing. Any result exists only as state in the objects involved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(416)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Siparis2IrsFat([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Fatura objYeniBelge);
        
        /// <summary>
        /// KosullariHazirla has no arguments, so it works only from state already set on this
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(418)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KosullariHazirla();
        
        /// <summary>
        /// getirKosulDetay, KosulKalemHesapla, KosulKalemGetir, kalemSil, FiyatKalemHesapla and
        /// FiyatKalemGetir all take an int KalemSiraNo. None of them checks it on the managed side,
        /// so what an out-of-range value does is up to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(419)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatKosulDetay getirKosulDetay([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        /// <summary>
        /// KosulUstHesapla returns nothing, so any outcome lives in the COM object's state.
        /// KosulUstGetir at DispId 423 is a separate call that returns a FatUst.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(421)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KosulUstHesapla();
        
        /// <summary>
        /// KosulKalemHesapla takes a KalemSiraNo and returns nothing. KosulKalemGetir takes the
        /// same kind of argument and returns a FatKalem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(422)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KosulKalemHesapla([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        /// <summary>
        /// KosulUstGetir is a second route to a FatUst besides Ust at DispId 401. Each is its own
        /// call to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(423)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatUst KosulUstGetir();
        
        /// <summary>
        /// FatKalem objects come back from four members that take a string or an int: kalemYeni,
        /// this one, FiyatKalemGetir and get_YedekKalem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(424)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatKalem KosulKalemGetir([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        /// <summary>
        /// HesaplamalariYap is an argument-free void call; its effects are visible only through
        /// later reads on this object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(425)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HesaplamalariYap();
        
        /// <summary>
        /// Parametreler returns a FatParametre wrapper, marshaled as an interface pointer like the
        /// other object-returning members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(427)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatParametre Parametreler();
        
        /// <summary>
        /// kalemSil takes the KalemSiraNo alone and returns nothing; anything it changes shows only
        /// through later calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(428)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kalemSil([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        /// <summary>
        /// SonNumaraKaydet passes nothing and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(430)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SonNumaraKaydet();
        
        /// <summary>
        /// NoArtiBir maps one FatNo string to another. A null input crosses as a null BSTR, and the
        /// result is a new managed string, or null if the server returns a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(431)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string NoArtiBir([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FatNo);
        
        /// <summary>
        /// SpecialName plus the get_ prefix marks this as a getter-style accessor taking an Index.
        /// The Index crosses as a plain int with no managed bounds check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(432)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatKalem get_YedekKalem([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// FiyatKalemHesapla has the same shape as KosulKalemHesapla: void, taking a KalemSiraNo.
        /// FiyatKalemGetir at 435 is the member that returns a FatKalem for the same kind of
        /// number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(434)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FiyatKalemHesapla([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        [System.Runtime.InteropServices.DispIdAttribute(435)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FatKalem FiyatKalemGetir([System.Runtime.InteropServices.InAttribute()] int KalemSiraNo);
        
        /// <summary>
        /// ResStream carries In and Out with ref, so the caller's string goes to the server as a
        /// BSTR. On return, the caller's variable is replaced by whatever BSTR the server left
        /// there. DizaynNo and StreamSupport go in by value only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(436)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FaturaBasimYap([System.Runtime.InteropServices.InAttribute()] int DizaynNo, [System.Runtime.InteropServices.InAttribute()] bool StreamSupport, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ResStream);
        
        /// <summary>
        /// In metadata, DefaultParameterValue records false as the default for TeslimMikDusulsun,
        /// SifirEksiMikKalemAktarilsin and EskiSipKapatilsin, and true for YurtIci. YeniFaturaNo
        /// has no recorded default. Passing the four adjacent bools by name avoids mixing them up.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(439)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Kopyala([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string YeniFaturaNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool TeslimMikDusulsun, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool SifirEksiMikKalemAktarilsin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool EskiSipKapatilsin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] bool YurtIci);
        
        /// <summary>
        /// KodDegistir follows the same pattern. YeniCariKod has no recorded default, BagliCariKod
        /// records an empty string, and the three bools record false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(440)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KodDegistir([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string YeniCariKod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BagliCariKod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool BagliCariKodDegissin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool TeslimCariDegismesin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool EkAlanDegissin);
        
        /// <summary>
        /// TeslimCariDegismesin is third here but fourth in KodDegistir, so positional argument
        /// lists cannot be copied between the two methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(441)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NumaraDegistir([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string YeniFaturaNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string YeniCariKod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool TeslimCariDegismesin);
        
        /// <summary>
        /// Konu goes in as a BSTR, and the returned BSTR becomes a new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(443)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFaturaHTML([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Konu);
        
        /// <summary>
        /// This matches FaturaBasimYap without the DizaynNo parameter. StreamSupport and the in-out
        /// ResStream are marshaled the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(445)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FaturaBasimYapModulDizayn([System.Runtime.InteropServices.InAttribute()] bool StreamSupport, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ResStream);
        
        /// <summary>
        /// IrsaliyeBagliFaturaSil is a void, argument-free call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(446)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IrsaliyeBagliFaturaSil();
        
        /// <summary>
        /// OnIzlemeIcinHesapla is a void, argument-free call; a COMException is its only visible
        /// outcome on failure.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(450)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnIzlemeIcinHesapla();
        
        /// <summary>
        /// tahsilatYeni returns a HizliTahsilat wrapper without taking any input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(456)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HizliTahsilat tahsilatYeni();
        
        /// <summary>
        /// get_Tahsilat has the same SpecialName getter shape as get_YedekKalem: it takes an int
        /// Index and returns the HizliTahsilat type that tahsilatYeni also returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(457)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HizliTahsilat get_Tahsilat([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// DizaynID is a plain int passed by value. FaturaBasimYap names its design argument
        /// DizaynNo instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(461)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DizaynEpostaGonder([System.Runtime.InteropServices.InAttribute()] int DizaynID);
        
        /// <summary>
        /// YeniEfaturaNumara, YeniEArsivNumara and YeniEIrsaliyeNumara share YeniNumara's
        /// signature, one Seri string in and one string out, under DispIds 462, 465 and 468.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(462)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string YeniEfaturaNumara([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri);
        
        /// <summary>
        /// BaglantiAcikTutar takes BaglantiNo by value and returns a double produced by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(464)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double BaglantiAcikTutar([System.Runtime.InteropServices.InAttribute()] int BaglantiNo);
        
        [System.Runtime.InteropServices.DispIdAttribute(465)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string YeniEArsivNumara([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri);
        
        /// <summary>
        /// EIrsaliyeEkYeni and EIrsUstBilgileriOku both return an EIrsEkBilgi wrapper. The first is
        /// at DispId 466 and the second at 467.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(466)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EIrsEkBilgi EIrsaliyeEkYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(467)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        EIrsEkBilgi EIrsUstBilgileriOku();
        
        [System.Runtime.InteropServices.DispIdAttribute(468)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string YeniEIrsaliyeNumara([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri);
        
        /// <summary>
        /// HalFaturasiEkYeni and HalFaturasiEkBilgiOku both return HalFaturasiEkBilgiler, at
        /// DispIds 469 and 470.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(469)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HalFaturasiEkBilgiler HalFaturasiEkYeni();
        
        /// <summary>
        /// This is the last slot of IFatura's vtable. A member added after it leaves every existing
        /// slot in place, while one inserted earlier shifts all the slots below it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(470)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HalFaturasiEkBilgiler HalFaturasiEkBilgiOku();
    }
    
    /// <summary>
    /// IFaturaBelgesiKilitleme is a ComImport dual interface deriving from IBelgeKilitleme. Its
    /// DispIds run 205, 206, 203, 207, 208, 209 in declaration order. Vtable slots follow
    /// declaration order while late binding follows DispIds, so the two orders are independent, and
    /// sorting either one would break the binding that relies on it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("BED157BD-45E4-449F-9904-3F1A59A498F4")]
    public interface IFaturaBelgesiKilitleme : IBelgeKilitleme
    {
        /// <summary>
        /// The int Index goes in by value, and the result is a BelgeKilitlemeSeciliKullanici
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// KullaniciAdi goes in as a BSTR, and the int result comes straight from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SeciliKullaniciEkle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string KullaniciAdi);
        
        /// <summary>
        /// Kaydet carries DispId 203 even though it is declared third. Its bool result and a
        /// possible COMException are its only outcomes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Kaydet();
        
        /// <summary>
        /// KayitGetir passes nothing and returns nothing, so whatever it loads lands in the
        /// object's state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KayitGetir();
        
        /// <summary>
        /// SeciliKullaniciSil takes a KullaniciAdi string, while SeciliKullaniciSilByIndex at 209
        /// takes the int Index form that SeciliKullaniciGetir uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeciliKullaniciSil([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string KullaniciAdi);
        
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeciliKullaniciSilByIndex([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// IFisAna is another IData-derived dual interface with its own GUID. Its first ten members
    /// repeat IFatura's names, signatures and DispIds. Its later DispIds 408, 409, 410 and 419 are
    /// numbers IFatura gives to other members, which is allowed because DispIds belong to a single
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("B213FEA4-7A34-4EFD-A517-88CBAEEF326F")]
    public interface IFisAna : IData
    {
        /// <summary>
        /// HataVer here is the same restricted, hidden member as IFatura's, at the same DispId 204.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HataVer([System.Runtime.InteropServices.InAttribute()] int Kod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitDuzelt();
        
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void kayitSil();
        
        /// <summary>
        /// Kisit is optional here too, with an empty string as its default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool kayitOku([System.Runtime.InteropServices.InAttribute()] TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kisit=@"");
        
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DorlevelTransaction([System.Runtime.InteropServices.InAttribute()] TTransactionTipi TransactionTipi);
        
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DorlevelLog([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getirAktifNDS([System.Runtime.InteropServices.InAttribute()] TNDSTip NDSTip);
        
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginIPSBlockData();
        
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndIPSBlockData();
        
        /// <summary>
        /// detayYeni is declared first but carries DispId 419, higher than the members after it.
        /// Its vtable slot still comes right after EndIPSBlockData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(419)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FisAnaDetay detayYeni();
        
        /// <summary>
        /// Oku takes AyKodu, then Fisno, then an optional YilKodu defaulting to 0. OkuYilKodu at
        /// 413 takes YilKodu, AyKodu and Fisno, with no default. A call switched from one to the
        /// other must reorder its arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Oku([System.Runtime.InteropServices.InAttribute()] int AyKodu, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Fisno, [System.Runtime.InteropServices.InAttribute()] int YilKodu=0);
        
        /// <summary>
        /// Indx crosses as an int with no managed range check, and the result is a FisAnaDetay
        /// wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(409)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FisAnaDetay detayOku([System.Runtime.InteropServices.InAttribute()] int Indx);
        
        /// <summary>
        /// detaySayisi takes nothing and returns an int from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(410)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int detaySayisi();
        
        /// <summary>
        /// OkuYilKodu is the last slot of IFisAna. All three of its arguments are required and go
        /// in by value or as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(413)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OkuYilKodu([System.Runtime.InteropServices.InAttribute()] int YilKodu, [System.Runtime.InteropServices.InAttribute()] int AyKodu, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Fisno);
    }
    
    /// <summary>
    /// Unlike the other three interfaces, IFisAnaDetay names no base interface, so only these two
    /// members are laid out in its slots. DispId 235 is declared before 217.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6927804D-1A13-42BB-8644-04F64C4DB1FA")]
    public interface IFisAnaDetay
    {
        /// <summary>
        /// detayEkYeni and detayEkOku both return a FisAnaDetayEk, through DispIds 235 and 217.
        /// Each result is wrapped by the runtime as its own interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FisAnaDetayEk detayEkYeni();
        
        [System.Runtime.InteropServices.DispIdAttribute(217)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FisAnaDetayEk detayEkOku();
    }
}
#pragma warning restore 1591
