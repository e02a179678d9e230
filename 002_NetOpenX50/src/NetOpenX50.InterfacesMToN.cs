/*
 * Declares the .NET view of a set of COM interfaces, each matched to the server's interface by its
 * GUID and called through a runtime-callable wrapper with no managed logic in between. Strings
 * cross as BSTR, object parameters and results as COM interface pointers, and one picture result
 * as a VARIANT. Several interfaces pair a call that runs or loads work and returns a bool with a
 * Count and an Index accessor over the results. The server's type library fixes the order of the
 * members and their DispIds, so the declarations must keep both exactly as they are.
 */
namespace NetOpenX50
{

/// <summary>
/// TypeLibType 4160 is FDual plus FDispatchable. Calls made through this interface use its vtable,
/// where each member's slot follows its order of declaration, while late-bound callers use the
/// DispIds. Reordering members or editing a DispId still compiles but sends calls to the wrong
/// server entry.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("F520EFC0-1C3C-4D6D-8CD2-C9C334392E65")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IMrp
{
    
    /// <summary>
    /// Nothing is passed in or returned here, so a failure can only show up as an exception raised
    /// by the wrapper from the server's HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(216)]
    void MGPCalistir();
    
    /// <summary>
    /// The parameter object crosses as an interface pointer and is marked In only, so changes the
    /// server makes to it are not copied back as a separate value.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(217)]
    void GereksinimPlanlamaOlustur([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MrpGereksinimPlanOlusturPrm GereksinimPlanPrm);
    
    /// <summary>
    /// The same IsEmriDengelemePrm type also feeds IsEmriDengelemeListesiHazirla. The bool result
    /// is the only direct signal the call gives back.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(222)]
    bool IsEmirleriniDengele([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IsEmriDengelemePrm IsEmriDengelemePrm);
    
    /// <summary>
    /// Each call returns a fresh wrapper that holds a COM reference to the result object until the
    /// wrapper is collected or released. The type IsEmriDengelemeSonuc is also returned by
    /// get_IsEmriDengelemeListGetir.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(224)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IsEmriDengelemeSonuc IsEmriDengelemeSonucGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(225)]
    int IsEmriDengelemeSonucCount();
    
    /// <summary>
    /// Follows the same shape as IsEmirleriniDengele, with a bool result and a Count and Getir pair
    /// sharing the SiparisDengelemeSonuc type.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(226)]
    bool SiparisleriDengele([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SiparisDengelemePrm SiparisDengelemePrm);
    
    [System.Runtime.InteropServices.DispIdAttribute(227)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    SiparisDengelemeSonuc SiparisDengelemeSonucGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(228)]
    int SiparisDengelemeSonucCount();
    
    /// <summary>
    /// Despite the get_ prefix, this is declared as an ordinary method with DispId 241, not as a C#
    /// property, so callers must invoke it with method syntax.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(241)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IsEmriDengelemeSonuc get_IsEmriDengelemeListGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(242)]
    void IsEmriDengelemeListesiHazirla([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IsEmriDengelemePrm IsEmriDengelemePrm);
    
    [System.Runtime.InteropServices.DispIdAttribute(243)]
    void SiparisDengelemeListesiHazirla([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SiparisDengelemePrm SiparisDengelemePrm);
    
    /// <summary>
    /// The save methods take no argument, so whatever they store must come from state already held
    /// inside the COM object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(244)]
    void SiparisDengelemeKaydet();
    
    [System.Runtime.InteropServices.DispIdAttribute(245)]
    void IsemriDengelemeKaydet();
    
    /// <summary>
    /// Follows the same shape as the order and work-order members, with TalepDengelemeSonuc as the
    /// result type at DispIds 247 to 253.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(247)]
    bool TalepleriDengele([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TalepDengelemePrm TalepDengelemePrm);
    
    [System.Runtime.InteropServices.DispIdAttribute(248)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TalepDengelemeSonuc TalepDengelemeSonucGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(249)]
    int TalepDengelemeSonucCount();
    
    [System.Runtime.InteropServices.DispIdAttribute(251)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    TalepDengelemeSonuc get_TalepDengelemeListGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(252)]
    void TalepDengelemeListesiHazirla([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TalepDengelemePrm TalepDengelemePrm);
    
    [System.Runtime.InteropServices.DispIdAttribute(253)]
    void TalepDengelemeKaydet();
}

/// <summary>
/// This interface derives from IData in C#, but the CLR lays out a ComImport interface's vtable
/// only from the members declared in it. HataVer and the kayit through EndIPSBlockData members
/// therefore sit here, first and in this order, ahead of the interface's own members.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("3FBB1D65-EBA9-4E43-A336-AC1C6FC423C9")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IMuPlan : IData
{
    
    /// <summary>
    /// TypeLibFunc 65 is FRestricted plus FHidden, so type-library browsers and macro callers do
    /// not see this member. Its slot still has to stay first for the following members to line up.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void HataVer([System.Runtime.InteropServices.In()] int Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
    
    [System.Runtime.InteropServices.DispIdAttribute(301)]
    void kayitYeni();
    
    [System.Runtime.InteropServices.DispIdAttribute(302)]
    void kayitDuzelt();
    
    [System.Runtime.InteropServices.DispIdAttribute(303)]
    void kayitSil();
    
    /// <summary>
    /// Kisit has a C# default, so callers may leave it out, and a BSTR is still sent. The bool
    /// result is the only sign of whether a record was read.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(304)]
    bool kayitOku([System.Runtime.InteropServices.In()] TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kisit = "");
    
    /// <summary>
    /// The enum crosses as its underlying integer value, so its members must keep the numbers the
    /// server expects.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(305)]
    void DorlevelTransaction([System.Runtime.InteropServices.In()] TTransactionTipi TransactionTipi);
    
    [System.Runtime.InteropServices.DispIdAttribute(306)]
    void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
    
    [System.Runtime.InteropServices.DispIdAttribute(307)]
    int getirAktifNDS([System.Runtime.InteropServices.In()] TNDSTip NDSTip);
    
    [System.Runtime.InteropServices.DispIdAttribute(310)]
    void BeginIPSBlockData();
    
    [System.Runtime.InteropServices.DispIdAttribute(311)]
    void EndIPSBlockData();
    
    /// <summary>
    /// These are methods rather than properties, so each call goes to the server and returns a new
    /// wrapper for the interface it gives back.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(401)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    MuplanTemelBilgi TemelBilgi();
    
    [System.Runtime.InteropServices.DispIdAttribute(402)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    MuplanEkBilgi EkBilgi();
}

/// <summary>
/// The base list names IMerkez, yet only HataVer with DispId 204 is laid out here. Any other member
/// has to be declared in this interface to be callable through it.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("25BA63EC-363F-4282-A533-13F7691ECA7F")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IMuplanTemelBilgi : IMerkez
{
    
    [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void HataVer([System.Runtime.InteropServices.In()] int Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
}

/// <summary>
/// This interface carries the same first ten members, DispIds 204 and 301 to 311, as IMuPlan and
/// INetRS. Its own members run from 401 to 410 with gaps. DispIds need not be contiguous, but each
/// must match the server.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("0001D319-53B0-4EBF-BE91-3A36F501B72A")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IMustahsil : IData
{
    
    [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void HataVer([System.Runtime.InteropServices.In()] int Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
    
    [System.Runtime.InteropServices.DispIdAttribute(301)]
    void kayitYeni();
    
    [System.Runtime.InteropServices.DispIdAttribute(302)]
    void kayitDuzelt();
    
    [System.Runtime.InteropServices.DispIdAttribute(303)]
    void kayitSil();
    
    [System.Runtime.InteropServices.DispIdAttribute(304)]
    bool kayitOku([System.Runtime.InteropServices.In()] TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kisit = "");
    
    [System.Runtime.InteropServices.DispIdAttribute(305)]
    void DorlevelTransaction([System.Runtime.InteropServices.In()] TTransactionTipi TransactionTipi);
    
    [System.Runtime.InteropServices.DispIdAttribute(306)]
    void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
    
    [System.Runtime.InteropServices.DispIdAttribute(307)]
    int getirAktifNDS([System.Runtime.InteropServices.In()] TNDSTip NDSTip);
    
    [System.Runtime.InteropServices.DispIdAttribute(310)]
    void BeginIPSBlockData();
    
    [System.Runtime.InteropServices.DispIdAttribute(311)]
    void EndIPSBlockData();
    
    /// <summary>
    /// Here the number is carried as BSTR text in both directions, not as an integer, so leading
    /// zeros or letters pass through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(401)]
    void SonNumaraYaz([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MustahsilNo);
    
    [System.Runtime.InteropServices.DispIdAttribute(402)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string SonNumaraOku();
    
    [System.Runtime.InteropServices.DispIdAttribute(403)]
    void Init([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CariKod);
    
    [System.Runtime.InteropServices.DispIdAttribute(405)]
    void Sakla();
    
    /// <summary>
    /// Returns the added line as a MustahsilKalem interface pointer. The stock code goes in as text
    /// and is not checked on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(408)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    MustahsilKalem KalemEkle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StokKodu);
    
    [System.Runtime.InteropServices.DispIdAttribute(409)]
    void MakbuzOku([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FisNumarasi);
    
    [System.Runtime.InteropServices.DispIdAttribute(410)]
    void MakbuzIptal();
}

/// <summary>
/// This interface is not derived from anything, so its vtable holds just these three members after
/// the standard dispatch slots.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("0869AB6A-C4BF-4F5F-81FF-A56304AA5673")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IMustahsilKalem
{
    
    /// <summary>
    /// The series texts and descriptions go in as four separate BSTRs and the quantity as a double.
    /// The int result comes straight from the server.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(217)]
    int SeriEkle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Seri2, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama2, [System.Runtime.InteropServices.In()] double Miktar);
    
    [System.Runtime.InteropServices.DispIdAttribute(218)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    KalemSeri SeriOku([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(219)]
    void SeriSil([System.Runtime.InteropServices.In()] int Index);
}

/// <summary>
/// This is the smallest interface here: one int goes in and one bool comes out.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("DB5C7E63-7381-4940-B97B-F5581D69F35E")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface INetGuvenlik
{
    
    [System.Runtime.InteropServices.DispIdAttribute(202)]
    bool ProgramListe([System.Runtime.InteropServices.In()] int ProgramIndex);
}

/// <summary>
/// This interface carries the same leading block as IMuPlan and IMustahsil, followed by a
/// recordset-style cursor. Ac or OpenByUniDirectional opens a query, the K methods move through it,
/// and EOF, FieldCount, Fields and FieldByName read it.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("A66442EA-C7DF-4699-9818-E63848EEBF48")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface INetRS : IData
{
    
    [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void HataVer([System.Runtime.InteropServices.In()] int Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
    
    [System.Runtime.InteropServices.DispIdAttribute(301)]
    void kayitYeni();
    
    [System.Runtime.InteropServices.DispIdAttribute(302)]
    void kayitDuzelt();
    
    [System.Runtime.InteropServices.DispIdAttribute(303)]
    void kayitSil();
    
    [System.Runtime.InteropServices.DispIdAttribute(304)]
    bool kayitOku([System.Runtime.InteropServices.In()] TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kisit = "");
    
    [System.Runtime.InteropServices.DispIdAttribute(305)]
    void DorlevelTransaction([System.Runtime.InteropServices.In()] TTransactionTipi TransactionTipi);
    
    [System.Runtime.InteropServices.DispIdAttribute(306)]
    void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
    
    [System.Runtime.InteropServices.DispIdAttribute(307)]
    int getirAktifNDS([System.Runtime.InteropServices.In()] TNDSTip NDSTip);
    
    [System.Runtime.InteropServices.DispIdAttribute(310)]
    void BeginIPSBlockData();
    
    [System.Runtime.InteropServices.DispIdAttribute(311)]
    void EndIPSBlockData();
    
    /// <summary>
    /// The SQL text is handed to the server as given. The bool result is the only status this call
    /// returns.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(401)]
    bool Ac([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQL);
    
    [System.Runtime.InteropServices.DispIdAttribute(405)]
    void IlkK();
    
    [System.Runtime.InteropServices.DispIdAttribute(406)]
    void OncekiK();
    
    [System.Runtime.InteropServices.DispIdAttribute(407)]
    void SonK();
    
    [System.Runtime.InteropServices.DispIdAttribute(408)]
    void SonrakiK();
    
    [System.Runtime.InteropServices.DispIdAttribute(411)]
    void Kapat();
    
    /// <summary>
    /// Unlike Ac, this call returns nothing, so a failure can only surface as an exception from the
    /// wrapper.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(413)]
    void Calistir([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQL);
    
    /// <summary>
    /// DispId 410 is declared after 413, so the slot order and DispId order differ here. Do not
    /// sort these members, because the vtable follows the order of declaration.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(410)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    NetField FieldByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    
    [System.Runtime.InteropServices.DispIdAttribute(414)]
    bool OpenByUniDirectional([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SQL);
    
    [System.Runtime.InteropServices.DispIdAttribute(415)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    NetField Fields([System.Runtime.InteropServices.In()] int Index);
    
    /// <summary>
    /// Both are read-only properties, so each takes one getter slot in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(416)]
    bool EOF { get; }
    
    [System.Runtime.InteropServices.DispIdAttribute(417)]
    int FieldCount { get; }
}

[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("59FD44BE-10E5-4666-A8AB-15EA0945683C")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface INetResim
{
    
    /// <summary>
    /// The table type is a plain int, and the code and the filter text cross as BSTRs. The bool
    /// result reports whether the read succeeded.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(202)]
    bool ResimleriOku([System.Runtime.InteropServices.In()] int TabloTipi, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string KisitSQL);
    
    /// <summary>
    /// UnmanagedType.Struct on an object result means the server returns a VARIANT. The marshaler
    /// turns it into whatever managed type the VARIANT holds, so callers must check the runtime
    /// type before casting.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(203)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    object ResimGetir([System.Runtime.InteropServices.In()] int Index);
    
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string AciklamaGetir([System.Runtime.InteropServices.In()] int Index);
}

[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("56CFFA6E-486A-4CEE-A9D6-25A597029408")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface INetStrList
{
    
    /// <summary>
    /// The int result comes straight from the server and is the only value this interface returns.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    int Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str);
}

/// <summary>
/// Gonder has a lower DispId and an earlier slot than the three methods that add recipients, files
/// and links. It is the only member here that returns a result.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("1067667B-44E1-4928-BB76-5BF0DD276E45")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
public interface IDorlevelBildirim
{
    
    [System.Runtime.InteropServices.DispIdAttribute(203)]
    bool Gonder();
    
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    void AliciEkle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AliciAdi);
    
    [System.Runtime.InteropServices.DispIdAttribute(205)]
    void DosyaEkle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DosyaAdi);
    
    [System.Runtime.InteropServices.DispIdAttribute(206)]
    void DorlevelLinkEkle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DorlevelLink Link);
}

/// <summary>
/// TypeLibType 4176 adds FHidden to the FDual plus FDispatchable flags used elsewhere, so this
/// interface is hidden from type-library browsers.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("33D6EACD-55D8-4831-9A08-E1FC133EDC4A")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
public interface IDorlevelHata
{
    
    /// <summary>
    /// This HataVer takes four parameters with DispId 201. The other HataVer members take three
    /// with DispId 204, so calls cannot be swapped between them. SetKernel defaults to true when a
    /// C# caller omits it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
    [System.Runtime.InteropServices.DispIdAttribute(201)]
    void HataVer([System.Runtime.InteropServices.In()] int Kod, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay, [System.Runtime.InteropServices.In()] bool SetKernel = true);
}
}
