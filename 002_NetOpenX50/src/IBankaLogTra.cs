/*
 * Dual COM interface whose getters and setters share one DispId per property, 201 to 219 in
 * declaration order, so early-bound and late-bound calls reach the same member.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One transfer document of BankaHavaleEftVirman (EvrakYeni, Evrak). Its fields are filled before
    /// EvrakKaydet; Entegrefkey is the key of the bank row that EvrakKaydet wrote.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("CDE330F0-8E7E-4AD1-83D9-4392C5AA9663")]
    public interface IBankaLogTra
    {
        /// <summary>
        /// Two separate date fields. Each must be set before EvrakKaydet, because nothing here
        /// fills them.
        /// </summary>
        DateTime EffektifTarih { [DispId(201)] get; [DispId(201)] set; }
        DateTime BnkOpTarih { [DispId(202)] get; [DispId(202)] set; }
        /// <summary>
        /// Strings come back as BSTR. The setters carry no MarshalAs, and a string parameter on a
        /// COM interface is marshalled as BSTR by default.
        /// </summary>
        string NetHesKodu { [DispId(203)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(203)] set; }
        string KarsiHesKod { [DispId(204)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(204)] set; }
        double Tutar { [DispId(205)] get; [DispId(205)] set; }
        string YevAciklama { [DispId(206)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(206)] set; }
        string Aciklama { [DispId(207)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(207)] set; }
        string ProjeKodu { [DispId(208)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(208)] set; }
        string MuhRefKod { [DispId(209)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(209)] set; }
        string PlasiyerKodu { [DispId(210)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(210)] set; }
        string DekontNo { [DispId(211)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(211)] set; }
        string KarsiSubeKodu { [DispId(212)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(212)] set; }
        string KarsiBankaKodu { [DispId(213)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(213)] set; }
        string KarsiBankaHesNo { [DispId(214)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(214)] set; }
        /// <summary>
        /// The line's own currency as an int type code and a double amount. KarsiDovizTipi and
        /// KarsiDovizTutar below hold the same pair for the opposite account.
        /// </summary>
        double DovizTutar { [DispId(215)] get; [DispId(215)] set; }
        int DovizTipi { [DispId(216)] get; [DispId(216)] set; }
        int KarsiDovizTipi { [DispId(217)] get; [DispId(217)] set; }
        double KarsiDovizTutar { [DispId(218)] get; [DispId(218)] set; }
        /// <summary>
        /// Entegrefkey is the only get-only member here, so assigning it from .NET does not
        /// compile.
        /// </summary>
        string Entegrefkey { [DispId(219)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// BankaLogTra adds no members. Its own GUID gives the object a name, while every call goes
    /// through IBankaLogTra's members.
    /// </summary>
    [ComImport, Guid("AD20DB08-94CA-4DE0-947F-1E514927D413")]
    public interface BankaLogTra : IBankaLogTra
    {
    }
}
