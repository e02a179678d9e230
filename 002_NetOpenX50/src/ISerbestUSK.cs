/*
 * Declares the early-bound dual interface through which .NET code calls a SerbestUSK object. Its
 * members work on lists held by the COM object: SerbestUSKKalem entries, KalemSeri serial records,
 * FireDetay records and UretKaynak entries. These lists are reached by integer index, and matching
 * Count methods report how many items each list holds. Every member is an InternalCall stub with
 * no body, so the runtime forwards each call to the COM object, and a failing HRESULT arrives as
 * COMException. Nothing is cached or range-checked on the managed side.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface of SerbestUSKClass: the IData members repeated first, then the class's own
    /// members in the class's order, with the same DispIds.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("1215197A-5722-47EF-9572-F69D794F166B")]
    public interface ISerbestUSK : IData
    {
        /// <summary>
        /// COM interop does not put inherited members into this interface's vtable, so the IData
        /// members are declared again with new, first and in IData's order. Moving or dropping one
        /// would shift every later slot. TypeLibFunc 0x41 is 65, the restricted and hidden flags,
        /// as on the coclass wrappers.
        /// </summary>
        [DispId(0xcc), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d)]
        new void kayitYeni();
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12f)]
        new void kayitSil();
        /// <summary>
        /// A caller that leaves out Kisit sends an empty BSTR. The bool is the read's outcome, and
        /// a failing HRESULT throws instead.
        /// </summary>
        [DispId(0x130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new bool kayitOku([In] TOkumaTipi OkumaTipi, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Kisit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131)]
        new void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x132)]
        new void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(0x133), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// The 310 here is decimal while its neighbours are hex: 0x133 is 307 and 0x137 is 311, so
        /// the two block-data calls keep 310 and 311, as on the coclass wrappers.
        /// </summary>
        [DispId(310), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x137)]
        new void EndIPSBlockData();
        /// <summary>
        /// The members from here on are ISerbestUSK's own. The returned BSTR becomes a managed
        /// string, and the marshaler frees the native one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21b)] [return: MarshalAs(UnmanagedType.BStr)]
        string SonFisNumarasi([MarshalAs(UnmanagedType.BStr), In] string Seri);
        [DispId(0x21c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsEmrindenGetir([In, MarshalAs(UnmanagedType.BStr)] string IsEmriNo);
        /// <summary>
        /// Only the first five arguments are required. A C# caller that omits the rest sends 0.0
        /// for each double and an empty BSTR for each string. The returned int is not interpreted
        /// on this side.
        /// </summary>
        [DispId(0x219), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string ACIKLAMA3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        /// <summary>
        /// Index is not range-checked here. The KalemSeri comes back inside a runtime-callable
        /// wrapper, which holds its COM reference until it is collected or passed to
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21d)] [return: MarshalAs(UnmanagedType.Interface)]
        KalemSeri SeriOku([In] int Index);
        [DispId(0x224), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        SerbestUSKKalem YeniKalem([In, MarshalAs(UnmanagedType.BStr)] string StokKodu);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x225), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SerbestUSKKalem KalemGetir([In] int Index);
        /// <summary>
        /// Use this count as the bound for KalemGetir, kalemSil and every KalemIndex argument.
        /// These declarations do not fix whether indexes start at 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22b)]
        int KalemCount();
        /// <summary>
        /// Takes the same argument list and defaults as SeriEkle, with a leading KalemIndex that
        /// picks the entry the serial goes to.
        /// </summary>
        [DispId(0x22c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemSeriEkle([In] int KalemIndex, [In, MarshalAs(UnmanagedType.BStr)] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string ACIKLAMA3, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [DispId(0x22d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KalemSeriSil([In] int KalemIndex, [In] int SeriIndex);
        /// <summary>
        /// Unlike KalemSeriSil and KalemSeriGetir, this call takes no SeriIndex, so its arguments
        /// name only the entry and not which of its serials is edited.
        /// </summary>
        [DispId(0x22e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KalemSeriDuzelt([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string Seri1, [In, MarshalAs(UnmanagedType.BStr)] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string ACIKLAMA3, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22f)] [return: MarshalAs(UnmanagedType.Interface)]
        KalemSeri KalemSeriGetir([In] int KalemIndex, [In] int SeriIndex);
        /// <summary>
        /// The 560 is decimal and equals 0x230, the number right after KalemSeriGetir's 0x22f.
        /// </summary>
        [DispId(560), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemSeriCount([In] int KalemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21a)]
        bool kalemSil([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x222)]
        void FisYukle([In, MarshalAs(UnmanagedType.BStr)] string Fisno);
        /// <summary>
        /// Kaydet (0x192 = 402) and FisUret (0x196 = 406) report success as bool. MamulFireHesapla
        /// and both OTOSERIURET calls return nothing, so only a COMException shows that they
        /// failed.
        /// </summary>
        [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0x196), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FisUret();
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MamulFireHesapla();
        [DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OTOSERIURET();
        /// <summary>
        /// Takes the entry index that OTOSERIURET lacks, the same split into a document-level call
        /// and a Kalem-level call that the FireDetay members use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19c)]
        void KALEMOTOSERIURET([In] int Index);
        /// <summary>
        /// The FireDetay members come in pairs: a document-level form, and a Kalem form that adds a
        /// leading KalemIndex. In each pair, the Count method bounds the Index passed to Getir, Sil
        /// and Duzelt.
        /// </summary>
        [DispId(0x19d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FireDetayEkle([In, MarshalAs(UnmanagedType.BStr)] string FireKodu, [In] double Miktar);
        [DispId(0x19e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemFireDetayEkle([In] int KalemIndex, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [DispId(0x19f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int KalemFireDetayCount([In] int KalemIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a0)]
        int FireDetayCount();
        [DispId(0x1a1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        FireDetay FireDetayGetir([In] int Index);
        [DispId(0x1a2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        FireDetay KalemFireDetayGetir([In] int KalemIndex, [In] int Index);
        [DispId(0x1a3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FireDetaySil([In] int Index);
        [DispId(420), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool KalemFireDetaySil([In] int KalemIndex, [In] int Index);
        /// <summary>
        /// These two DispIds, 0x60020076 and 0x60020077, fall outside the 0x19d–0x1a4 run of the
        /// other FireDetay members. Keep them as written, because dispatch matches the number
        /// exactly.
        /// </summary>
        [DispId(0x60020076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FireDetayDuzelt([In] int Index, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020077)]
        bool KalemFireDetayDuzelt([In] int KalemIndex, [In] int Index, [MarshalAs(UnmanagedType.BStr), In] string FireKodu, [In] double Miktar);
        /// <summary>
        /// KaynakListRemove returns nothing, so the only sign that a bad Index failed is a
        /// COMException. KaynakListAdd takes no arguments and returns an UretKaynak interface.
        /// </summary>
        [DispId(0x1a8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KaynakListRemove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a9)] [return: MarshalAs(UnmanagedType.Interface)]
        UretKaynak KaynakListAdd();
        /// <summary>
        /// Takes the same argument list and defaults as SeriEkle. MamulFireSeriOku, 0x1ac = 428,
        /// returns a KalemSeri by Index in the same way SeriOku does.
        /// </summary>
        [DispId(0x1ab), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int MamulFireSeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [MarshalAs(UnmanagedType.BStr), In] string Seri2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar, [In, Optional, DefaultParameterValue(0.0)] double Miktar2, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Seri3, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Seri4, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string ACIKLAMA3, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Aciklama4, [In, Optional, DefaultParameterValue(0.0)] double SonKulTar);
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1ac)]
        KalemSeri MamulFireSeriOku([In] int Index);
    }
}
