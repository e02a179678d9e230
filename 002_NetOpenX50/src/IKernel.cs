namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Entry object of the API. Callers create it from its CLSID, set HashCode, open a company
    /// with yeniSirketWithToken and get the company's objects from the yeni* calls. Every object
    /// it hands out stays tied to the Sirket passed in. FreeDorlevelLibrary is called last, before
    /// the Kernel itself is released.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("44DEB32A-2C7C-4169-BFDC-71EE1BC17632")]
    public interface IKernel
    {
        string HashCode { [DispId(201)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(201)] set; }
        [DispId(202)]
        void FreeDorlevelLibrary();
        /// <summary>
        /// Opens the company database DbAdi on the given server type, logging in to the database
        /// with DbKulAdi/DbSifre and to the program as KulAdi with Sifre or Token, in branch
        /// SubeKodu. 001 passes an empty Sifre and its SSO token, ElveTor's bridge the user's password;
        /// both pass true for Baglan.
        /// </summary>
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Sirket yeniSirketWithToken([In] TVTTipi VTTipi, [In, MarshalAs(UnmanagedType.BStr)] string DbAdi, [In, MarshalAs(UnmanagedType.BStr)] string DbKulAdi, [In, MarshalAs(UnmanagedType.BStr)] string DbSifre, [In, MarshalAs(UnmanagedType.BStr)] string KulAdi, [In, MarshalAs(UnmanagedType.BStr)] string Sifre, [In, MarshalAs(UnmanagedType.BStr)] string Token, [In] int SubeKodu, [In] bool Baglan);
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NetRS yeniNetRS([In, MarshalAs(UnmanagedType.Interface)] Sirket Sirket);
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dekomas yeniDekomas([In, MarshalAs(UnmanagedType.Interface)] Sirket Sirket);
        /// <summary>
        /// BorcAlacak is 1 for a debit ("B") statement line and 0 otherwise; NetHesKodu is the
        /// bank account the documents are entered on.
        /// </summary>
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BankaHavaleEftVirman yeniBankaHavaleEftVirman([In, MarshalAs(UnmanagedType.Interface)] Sirket Sirket, [In] TBankaHavaleEftTip Tip, [In] int BorcAlacak, [In, MarshalAs(UnmanagedType.BStr)] string NetHesKodu);
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DekCekSen yeniCSDekont([In, MarshalAs(UnmanagedType.Interface)] Sirket Sirket, [In] TDekCSTip Tip);
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Kasa yeniKasa([In, MarshalAs(UnmanagedType.Interface)] Sirket Sirket);
    }

    [ComImport, Guid("A60FBDE0-16C6-4B0C-B346-725F80BF7888")]
    public interface Kernel : IKernel
    {
    }
}
