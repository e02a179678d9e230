/*
 * Exposes a COM object to .NET through a runtime-callable wrapper. The SerbestUSK interface is the
 * type callers code against, and its CoClass attribute ties it to SerbestUSKClass, whose Guid
 * serves as the CLSID when the object is created. Every member of the class is an extern with no
 * managed body, so the runtime forwards each call to the COM server and marshals arguments and
 * results on the way. All behavior, state and required call order therefore live in that server,
 * not here. Strings cross as BSTRs, and object results come back as interface pointers wrapped in
 * further RCWs.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Adds no members and inherits all of them from ISerbestUSK. Because of the CoClass attribute,
    /// the C# compiler turns `new SerbestUSK()` into `new SerbestUSKClass()` and returns the object
    /// typed as this interface.
    /// </summary>
    [ComImport]
    [Guid("36AC4961-90B6-48A0-A27E-BCE14D246CB2")]
    [CoClass(typeof(SerbestUSKClass))]
    public interface SerbestUSK : ISerbestUSK
    {
    }

    /// <summary>
    /// ClassInterfaceType.None means the runtime builds no class interface, so calls reach the COM
    /// object only through the interfaces listed here. FCanCreate marks the coclass as creatable,
    /// so constructing it performs COM activation of the CLSID in the Guid attribute. That
    /// activation throws a COMException when the CLSID is not registered on the machine.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("36AC4961-90B6-48A0-A27E-BCE14D246CB2")]
    public class SerbestUSKClass : ISerbestUSK, SerbestUSK
    {
        /// <summary>
        /// Every member repeats this extern InternalCall/Runtime pattern, which leaves the body to
        /// the runtime and routes the call to the matching interface method on the COM object.
        /// TypeLibFunc(0x41) is 0x40 + 0x01, the FHidden and FRestricted flags of TypeLibFuncFlags,
        /// so type-library browsers hide this member. Both strings travel as BSTRs.
        /// </summary>
        [DispId(0xcc), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        public virtual extern void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12f)]
        public virtual extern void kayitSil();
        /// <summary>
        /// Kisit is optional: omitting it in C# passes the empty string from DefaultParameterValue,
        /// not null.
        /// </summary>
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// DispId 310 is written in decimal and equals 0x136, one below EndIPSBlockData's 0x137.
        /// The mixed notation does not change the value the runtime uses.
        /// </summary>
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        public virtual extern void EndIPSBlockData();
        /// <summary>
        /// The return attribute marshals the server's BSTR result back into a managed string. The
        /// Seri argument is sent in as a BSTR as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21b)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SonFisNumarasi([MarshalAs(UnmanagedType.BStr), In] string Seri);
        [DispId(0x21c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsEmrindenGetir([In, MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        /// <summary>
        /// Only the first five arguments are required. Miktar2 and SonKulTar default to 0.0, and
        /// Seri3, Seri4, ACIKLAMA3 and Aciklama4 default to empty strings. For example,
        /// SeriEkle("A", "B", "x", "y", 5) sends Miktar2 = 0.0, those four strings as "" and
        /// SonKulTar = 0.0. KalemSeriEkle, KalemSeriDuzelt and MamulFireSeriEkle repeat this same
        /// parameter tail after their own leading arguments.
        /// </summary>
        [DispId(0x219), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string ACIKLAMA3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        /// <summary>
        /// The server's interface pointer is wrapped in a runtime-callable wrapper typed KalemSeri.
        /// The same marshaling applies to every method here that returns KalemSeri,
        /// SerbestUSKKalem, FireDetay or UretKaynak.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21d)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KalemSeri SeriOku([In] int Index);
        [DispId(0x224), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SerbestUSKKalem YeniKalem([In, MarshalAs(UnmanagedType.BStr)] string StokKodu);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x225), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SerbestUSKKalem KalemGetir([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22b)]
        public virtual extern int KalemCount();
        /// <summary>
        /// KalemIndex comes first and picks the line item. No range check happens on the managed
        /// side, so index checking is left to the COM server. A failing HRESULT from the server is
        /// raised by the runtime as an exception rather than returned as a count.
        /// </summary>
        [DispId(0x22c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int KalemSeriEkle([In] int KalemIndex, [In, MarshalAs(UnmanagedType.BStr)] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string ACIKLAMA3, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [DispId(0x22d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool KalemSeriSil([In] int KalemIndex, [In] int SeriIndex);
        [DispId(0x22e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool KalemSeriDuzelt([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string Seri1, [In, MarshalAs(UnmanagedType.BStr)] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string ACIKLAMA3, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22f)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KalemSeri KalemSeriGetir([In] int KalemIndex, [In] int SeriIndex);
        /// <summary>
        /// DispId 560 is decimal for 0x230, the value right after KalemSeriGetir's 0x22f.
        /// </summary>
        [DispId(560), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int KalemSeriCount([In] int KalemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21a)]
        public virtual extern bool kalemSil([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x222)]
        public virtual extern void FisYukle([In, MarshalAs(UnmanagedType.BStr)] string Fisno);
        [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Kaydet();
        [DispId(0x196), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FisUret();
        /// <summary>
        /// DispId 410 is decimal for 0x19a, placing it between FisUret at 0x196 and OTOSERIURET at
        /// 0x19b.
        /// </summary>
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MamulFireHesapla();
        [DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OTOSERIURET();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19c)]
        public virtual extern void KALEMOTOSERIURET([In] int Index);
        [DispId(0x19d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FireDetayEkle([In, MarshalAs(UnmanagedType.BStr)] string FireKodu, [In] double Miktar);
        [DispId(0x19e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int KalemFireDetayEkle([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [DispId(0x19f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int KalemFireDetayCount([In] int KalemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a0)]
        public virtual extern int FireDetayCount();
        [DispId(0x1a1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FireDetay FireDetayGetir([In] int Index);
        [DispId(0x1a2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FireDetay KalemFireDetayGetir([In] int KalemIndex, [In] int Index);
        [DispId(0x1a3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FireDetaySil([In] int Index);
        /// <summary>
        /// DispId 420 is decimal for 0x1a4, immediately after FireDetaySil's 0x1a3.
        /// </summary>
        [DispId(420), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool KalemFireDetaySil([In] int KalemIndex, [In] int Index);
        /// <summary>
        /// These two DispIds, 0x60020076 and 0x60020077, lie outside the range the neighboring
        /// members use. Any DispId edit must still match the server's type library, because
        /// IDispatch-based callers select the member by this number.
        /// </summary>
        [DispId(0x60020076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FireDetayDuzelt([In] int Index, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020077)]
        public virtual extern bool KalemFireDetayDuzelt([In] int KalemIndex, [In] int Index, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [DispId(0x1a8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void KaynakListRemove([In] int Index);
        /// <summary>
        /// No argument is marshaled. The interface pointer the server returns is wrapped as an
        /// UretKaynak.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a9)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UretKaynak KaynakListAdd();
        /// <summary>
        /// Shares SeriEkle's optional parameter tail and defaults. MamulFireSeriOku below reads by
        /// index and returns the same KalemSeri wrapper type as SeriOku and KalemSeriGetir.
        /// </summary>
        [DispId(0x1ab), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int MamulFireSeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string ACIKLAMA3, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1ac)]
        public virtual extern KalemSeri MamulFireSeriOku([In] int Index);
    }
}
