namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A voucher of several lines. YeniNumaraAl takes the next number in a series, KalemEkle adds
    /// a line of the given kind and hands it out for filling, and Tamamla writes the voucher with
    /// all its lines.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("86F31753-60F2-4D57-888D-CB0D83CA47B2")]
    public interface IDekomas
    {
        [DispId(201)]
        void YeniNumaraAl([In, MarshalAs(UnmanagedType.BStr)] string Seri);
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dekont KalemEkle([In] TDekontTip Tip);
        [DispId(203)]
        void Tamamla();
    }

    [ComImport, Guid("EDEE6B2B-D4C3-41E6-9E48-17572A2C4F40")]
    public interface Dekomas : IDekomas
    {
    }
}
