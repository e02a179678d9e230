/*
 * Dual COM interface for one voucher line, with fifteen read-write properties (DispIds 201 to 215)
 * and two get-only ones.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One line of a Dekomas voucher, from Dekomas.KalemEkle. Seri_No and Dekont_No are the series
    /// and number of the voucher the line belongs to.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("4803F45C-2409-4B6A-ABCC-5AF5410C04AC")]
    public interface IDekont
    {
        /// <summary>
        /// Each getter and setter pair shares one DispId, so late-bound calls by DispId reach the
        /// same property.
        /// </summary>
        string Kod { [DispId(201)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(201)] set; }
        string C_M { [DispId(202)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(202)] set; }
        string B_A { [DispId(203)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(203)] set; }
        int ValorGun { [DispId(204)] get; [DispId(204)] set; }
        DateTime ValorTrh { [DispId(205)] get; [DispId(205)] set; }
        double Tutar { [DispId(206)] get; [DispId(206)] set; }
        DateTime Tarih { [DispId(207)] get; [DispId(207)] set; }
        string Plasiyer { [DispId(208)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(208)] set; }
        string Proje_Kodu { [DispId(209)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(209)] set; }
        string Referans { [DispId(210)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(210)] set; }
        string Aciklama1 { [DispId(211)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(211)] set; }
        string Aciklama2 { [DispId(212)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(212)] set; }
        /// <summary>
        /// Currency fields of the line, an int, a double and a string, set like the others before
        /// Dekomas.Tamamla writes the voucher.
        /// </summary>
        int DOVTIP { [DispId(213)] get; [DispId(213)] set; }
        double DOVTUT { [DispId(214)] get; [DispId(214)] set; }
        string DovTL { [DispId(215)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(215)] set; }
        /// <summary>
        /// Seri_No and Dekont_No have no setter. The only call shown that chooses a series is
        /// Dekomas.YeniNumaraAl, on the voucher rather than the line.
        /// </summary>
        string Seri_No { [DispId(216)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        int Dekont_No { [DispId(217)] get; }
    }

    /// <summary>
    /// KalemEkle returns this type. It adds no members to IDekont.
    /// </summary>
    [ComImport, Guid("9CCDB46F-4A17-4C3E-A5D1-1004C3504DBB")]
    public interface Dekont : IDekont
    {
    }
}
