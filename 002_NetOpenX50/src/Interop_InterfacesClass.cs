/*
 * Declares .NET bindings for a set of COM coclasses, so managed code can create them and call into
 * them. Each pair has two parts. The first is an empty interface marked ComImport and CoClass,
 * which lets callers write new Mrp() and receive an MrpClass. The second is a ComImport class with
 * the same GUID, whose extern members have no managed body and are forwarded by the runtime to the
 * COM object. Each member carries a DispId that must agree with the server's numbering, and
 * MarshalAs attributes fix how strings, interfaces and variants cross the boundary. No state is
 * held on the managed side; any order between calls is kept by the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Adds no members of its own; its job is the CoClass link, so new Mrp() creates MrpClass, and
    /// its members come from IMrp, which it extends.
    /// </summary>
    [ComImport]
    [Guid("AF4D429E-27E2-4F5B-B99D-B007607501FD")]
    [CoClass(typeof(MrpClass))]
    public interface Mrp : IMrp
    {
    }

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so only IMrp
    /// and Mrp are exposed. For a ComImport class the GUID is the class ID the runtime uses to
    /// create the object, and here it equals the interface's GUID above.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AF4D429E-27E2-4F5B-B99D-B007607501FD")]
    [TypeLibType(2)]
    [ComImport]
    public class MrpClass : IMrp, Mrp
    {
        /// <summary>
        /// InternalCall together with extern means there is no managed body: the runtime forwards
        /// the call to the COM object, and a failure reported by the server surfaces as an
        /// exception rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(216)]
        public virtual extern void MGPCalistir();

        /// <summary>
        /// The parameter is marshalled as a COM interface pointer, not as a managed value. Because
        /// the method returns void, its outcome can only be learned by an exception or by later
        /// calls on the same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(217)]
        public virtual extern void GereksinimPlanlamaOlustur([In, MarshalAs(UnmanagedType.Interface)] MrpGereksinimPlanOlusturPrm GereksinimPlanPrm);

        /// <summary>
        /// Starts a pattern repeated for the Siparis and Talep groups: a bool-returning call that
        /// takes a parameter object, then an indexed getter and an int count for its result
        /// objects.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmirleriniDengele([In, MarshalAs(UnmanagedType.Interface)] IsEmriDengelemePrm IsEmriDengelemePrm);

        /// <summary>
        /// The returned IsEmriDengelemeSonuc arrives as an interface pointer wrapped in a
        /// runtime-callable wrapper, so the object stays in the server and every read on it is
        /// another COM call.
        /// </summary>
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IsEmriDengelemeSonuc IsEmriDengelemeSonucGetir([In] int Index);

        /// <summary>
        /// Count and getter are separate calls, so walking N results costs N+1 round trips to the
        /// server: one for the count and one per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(225)]
        public virtual extern int IsEmriDengelemeSonucCount();

        /// <summary>
        /// Mirrors IsEmirleriniDengele, with its getter and count at dispatch IDs 227 and 228.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SiparisleriDengele([In, MarshalAs(UnmanagedType.Interface)] SiparisDengelemePrm SiparisDengelemePrm);

        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SiparisDengelemeSonuc SiparisDengelemeSonucGetir([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(228)]
        public virtual extern int SiparisDengelemeSonucCount();

        /// <summary>
        /// SpecialName marks this as an accessor-style member, but no C# property wraps it, so
        /// callers invoke it as get_IsEmriDengelemeListGetir(i). It returns the same type as
        /// IsEmriDengelemeSonucGetir yet is a separate member, 241 rather than 224.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(241)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IsEmriDengelemeSonuc get_IsEmriDengelemeListGetir([In] int Index);

        /// <summary>
        /// Takes the same IsEmriDengelemePrm type as IsEmirleriniDengele but returns nothing, so no
        /// success flag comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(242)]
        public virtual extern void IsEmriDengelemeListesiHazirla([In, MarshalAs(UnmanagedType.Interface)] IsEmriDengelemePrm IsEmriDengelemePrm);

        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SiparisDengelemeListesiHazirla([In, MarshalAs(UnmanagedType.Interface)] SiparisDengelemePrm SiparisDengelemePrm);

        /// <summary>
        /// Takes no arguments, so whatever it acts on must already be held by this COM instance or
        /// the server; calling it on a freshly created instance does not carry over earlier work.
        /// </summary>
        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SiparisDengelemeKaydet();

        /// <summary>
        /// Like SiparisDengelemeKaydet, it has no parameters and depends on state the instance
        /// already holds.
        /// </summary>
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsemriDengelemeKaydet();

        /// <summary>
        /// Opens the Talep group at 247–253, which repeats the same shape: balance call, indexed
        /// getter, count, accessor-style getter, list preparation and a parameterless save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(247)]
        public virtual extern bool TalepleriDengele([In, MarshalAs(UnmanagedType.Interface)] TalepDengelemePrm TalepDengelemePrm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(248)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TalepDengelemeSonuc TalepDengelemeSonucGetir([In] int Index);

        [DispId(249)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int TalepDengelemeSonucCount();

        /// <summary>
        /// Same accessor-style form as get_IsEmriDengelemeListGetir; it is called as a method with
        /// an int index.
        /// </summary>
        [SpecialName]
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TalepDengelemeSonuc get_TalepDengelemeListGetir([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(252)]
        public virtual extern void TalepDengelemeListesiHazirla([In, MarshalAs(UnmanagedType.Interface)] TalepDengelemePrm TalepDengelemePrm);

        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TalepDengelemeKaydet();
    }
    /// <summary>
    /// Same CoClass pattern as Mrp: new MuPlan() yields MuPlanClass under the GUID shared by the
    /// two types.
    /// </summary>
    [ComImport]
    [Guid("3BB6D0B2-7969-4D2F-A5B0-420BE7EB8019")]
    [CoClass(typeof(MuPlanClass))]
    public interface MuPlan : IMuPlan
    {
    }
    /// <summary>
    /// Uses dispatch IDs 204 and 301–311 with the same names and signatures as MustahsilClass and
    /// NetRSClass, then adds its own members from 401.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3BB6D0B2-7969-4D2F-A5B0-420BE7EB8019")]
    [TypeLibType(2)]
    [ComImport]
    public class MuPlanClass : IMuPlan, MuPlan
    {
        /// <summary>
        /// Kod goes by value as an int and both texts go as BSTRs. The TypeLibFunc number is the
        /// type-library flag value carried as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(65)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        public virtual extern void kayitDuzelt();

        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();

        /// <summary>
        /// Kisit is Optional with a DefaultParameterValue, so callers may leave it out and the
        /// default string is sent as a BSTR. OkumaTipi is an enum and crosses as its underlying
        /// integer.
        /// </summary>
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Kisit);

        /// <summary>
        /// The caller chooses the transaction action by TTransactionTipi value. Nothing on the
        /// managed side checks that calls are paired or ordered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        /// <summary>
        /// No managed code makes each BeginIPSBlockData be matched by EndIPSBlockData. Put the End
        /// in a finally block so that an exception between the two does not skip it.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// Each call asks the server for a MuplanTemelBilgi interface; whether the same object
        /// comes back on repeated calls is decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MuplanTemelBilgi TemelBilgi();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MuplanEkBilgi EkBilgi();
    }
    [ComImport]
    [Guid("D1A3536C-ABE3-49A0-8791-72E6819D06B7")]
    [CoClass(typeof(MuplanTemelBilgiClass))]
    public interface MuplanTemelBilgi : IMuplanTemelBilgi
    {
    }
    /// <summary>
    /// Declares only HataVer, using the same ID 204 that the other classes give it.
    /// </summary>
    [Guid("D1A3536C-ABE3-49A0-8791-72E6819D06B7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    [ComImport]
    public class MuplanTemelBilgiClass : IMuplanTemelBilgi, MuplanTemelBilgi
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(65)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
    }
    [ComImport]
    [Guid("E774DB02-1B6C-4C0F-8A30-4C68858AED50")]
    [CoClass(typeof(MustahsilClass))]
    public interface Mustahsil : IMustahsil
    {
    }
    /// <summary>
    /// Combines the shared 204 and 301–311 members with its own from 401, including KalemEkle,
    /// which hands out MustahsilKalem objects.
    /// </summary>
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E774DB02-1B6C-4C0F-8A30-4C68858AED50")]
    [ComImport]
    public class MustahsilClass : IMustahsil, Mustahsil
    {
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(65)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();

        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();

        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();

        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string Kisit);

        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// The value travels as a BSTR in both directions with SonNumaraOku, so nothing here parses
        /// or checks it as a number.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SonNumaraYaz([MarshalAs(UnmanagedType.BStr), In] string MustahsilNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(402)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SonNumaraOku();

        /// <summary>
        /// CariKod is passed as a BSTR; the method returns nothing, so any effect stays inside the
        /// COM object.
        /// </summary>
        [DispId(403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.BStr), In] string CariKod);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(405)]
        public virtual extern void Sakla();

        /// <summary>
        /// Returns a wrapped MustahsilKalem interface, on which the SeriEkle, SeriOku and SeriSil
        /// members of MustahsilKalemClass are called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(408)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MustahsilKalem KalemEkle([MarshalAs(UnmanagedType.BStr), In] string StokKodu);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(409)]
        public virtual extern void MakbuzOku([MarshalAs(UnmanagedType.BStr), In] string FisNumarasi);

        /// <summary>
        /// Has no parameters, so it acts only on state the instance already holds, such as one set
        /// up by an earlier MakbuzOku.
        /// </summary>
        [DispId(410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakbuzIptal();
    }
    [ComImport]
    [Guid("9E76EECD-C1C6-4607-BC1F-AB18DF398E8E")]
    [CoClass(typeof(MustahsilKalemClass))]
    public interface MustahsilKalem : IMustahsilKalem
    {
    }
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9E76EECD-C1C6-4607-BC1F-AB18DF398E8E")]
    [ComImport]
    public class MustahsilKalemClass : IMustahsilKalem, MustahsilKalem
    {
        /// <summary>
        /// Four strings go as BSTRs and Miktar as a double. The int result is the only value handed
        /// back, while SeriOku and SeriSil take an int Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(217)]
        public virtual extern int SeriEkle([MarshalAs(UnmanagedType.BStr), In] string Seri1, [In, MarshalAs(UnmanagedType.BStr)] string Seri2, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama1, [MarshalAs(UnmanagedType.BStr), In] string Aciklama2, [In] double Miktar);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(218)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KalemSeri SeriOku([In] int Index);

        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SeriSil([In] int Index);
    }
    [ComImport]
    [Guid("7598CEDB-7BB5-4645-B02D-45157905E425")]
    [CoClass(typeof(NetGuvenlikClass))]
    public interface NetGuvenlik : INetGuvenlik
    {
    }
    [Guid("7598CEDB-7BB5-4645-B02D-45157905E425")]
    [TypeLibType(2)]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class NetGuvenlikClass : INetGuvenlik, NetGuvenlik
    {
        /// <summary>
        /// Takes an int index and returns a bool; the only member declared on NetGuvenlikClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern bool ProgramListe([In] int ProgramIndex);
    }
    [ComImport]
    [Guid("F5E9F410-EF12-4F99-8E62-876771DA5ECA")]
    [CoClass(typeof(NetRSClass))]
    public interface NetRS : INetRS
    {
    }
    /// <summary>
    /// Adds members from 401 up to the shared 204 and 301–311 set. Ac and OpenByUniDirectional take
    /// an SQL string and return a bool, Calistir takes one and returns nothing, and IlkK, OncekiK,
    /// SonK, SonrakiK and Kapat take no arguments and work on state inside the COM object.
    /// </summary>
    [TypeLibType(2)]
    [Guid("F5E9F410-EF12-4F99-8E62-876771DA5ECA")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class NetRSClass : INetRS, NetRS
    {
        [TypeLibFunc(65)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();

        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitDuzelt();

        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string Kisit);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// The SQL text is passed through unchanged as a BSTR; nothing here builds, quotes or
        /// escapes it, so any values put into the text are the caller's to handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        public virtual extern bool Ac([MarshalAs(UnmanagedType.BStr), In] string SQL);

        [DispId(405)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IlkK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(406)]
        public virtual extern void OncekiK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(407)]
        public virtual extern void SonK();

        [DispId(408)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SonrakiK();

        [DispId(411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Kapat();

        [DispId(413)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Calistir([In, MarshalAs(UnmanagedType.BStr)] string SQL);

        /// <summary>
        /// Looks a field up by name and returns a wrapped NetField interface; Fields gives
        /// positional access to the same kind of object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(410)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NetField FieldByName([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(414)]
        public virtual extern bool OpenByUniDirectional([MarshalAs(UnmanagedType.BStr), In] string SQL);

        /// <summary>
        /// Positional counterpart of FieldByName, with the FieldCount property declared below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(415)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NetField Fields([In] int Index);

        /// <summary>
        /// The DispId sits on the get accessor, and there is no setter, so EOF and FieldCount are
        /// read-only from managed code.
        /// </summary>
        public virtual extern bool EOF { [DispId(416)] get; }
        public virtual extern int FieldCount { [DispId(417)] get; }
    }
    [ComImport]
    [Guid("59B895E9-5EDF-45D2-B61C-4BE8C66C928F")]
    [CoClass(typeof(NetResimClass))]
    public interface NetResim : INetResim
    {
    }
    /// <summary>
    /// Here 204 is used by AciklamaGetir, not HataVer: dispatch IDs are scoped per interface, so
    /// one number names different members on different classes.
    /// </summary>
    [TypeLibType(2)]
    [Guid("59B895E9-5EDF-45D2-B61C-4BE8C66C928F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class NetResimClass : INetResim, NetResim
    {
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ResimleriOku([In] int TabloTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kod, [In, MarshalAs(UnmanagedType.BStr)] string KisitSQL);

        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. The runtime converts it to
        /// whatever managed type the variant holds, so callers must check or cast the result.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ResimGetir([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AciklamaGetir([In] int Index);
    }
    [ComImport]
    [Guid("FB23AC4E-3833-4249-9D24-C68B71B75BCE")]
    [CoClass(typeof(NetStrListClass))]
    public interface NetStrList : INetStrList
    {
    }
    [Guid("FB23AC4E-3833-4249-9D24-C68B71B75BCE")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    public class NetStrListClass : INetStrList, NetStrList
    {
        /// <summary>
        /// The only member here; 204 again belongs to a different member than in the classes above,
        /// and Add returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern int Add([In, MarshalAs(UnmanagedType.BStr)] string Str);
    }
}
