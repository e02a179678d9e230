// Example of 009's REST client: logs in to the ERP REST service, runs a query, posts, reads, updates
// and deletes an ARPs card and an ItemSlips document, prints the document to a PDF file, logs out,
// and names the controllers it used with 008's GetFriendlyName.
// Run: mono RestClientExample.exe [service url, default http://127.0.0.1:7070/] [company, default erp]
using System;
using System.Collections.Generic;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.BLL;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.Enums;
using NetOpenX.Rest.Client.Model.NetOpenX;
using NetOpenX.Rest.Service.HelpPage;

namespace RestClientExample
{
    /// <summary>
    /// Runs every step in order on one session. The first failed call makes Check throw out of
    /// Main, which skips the later deletes and the logout.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:7070/";
            var auth = new oAuth2(url);
            // The company name is the second argument and defaults to "erp". Only the login is
            // judged by its status code; every later call goes through Check.
            AuthResult login = auth.Login(new JLogin { DbType = JNVTTipi.MSSQL, DbName = args.Length > 1 ? args[1] : "erp", DbUser = "sa", DbPassword = "", DorlevelUser = "DORLEVEL", DorlevelPassword = "1", BranchCode = 0 });
            Console.WriteLine("login: " + login.StatusCode + (login.IsSuccessStatusCode ? "" : " " + login.error_description));
            if (!login.IsSuccessStatusCode)
                return 1;
            // Built from the URL alone, not through auth.CreateManager.
            var service = new PublicManager(url);
            Console.WriteLine("service " + service.Version() + ", " + service.Ping());

            // CreateManager builds a manager bound to auth, so its calls use the session just
            // opened.
            var query = auth.CreateManager<QueryManager>();
            // Each row of Data is indexed by the column names of the SELECT.
            foreach (var row in Check(query.PostInternal(new QueryParam { TSql = "SELECT CARI_KOD, CARI_ISIM FROM TBLCASABIT ORDER BY CARI_KOD" })).Data)
                Console.WriteLine("  query row: " + row["CARI_KOD"] + " " + row["CARI_ISIM"]);

            var arps = auth.CreateManager<ARPsManager>();
            string code = "120.99.001";
            Check(arps.PostInternal(new ARPs { CariTemelBilgi = new ARPsPrimInfo { CARI_KOD = code, CARI_ISIM = "ORNEK MUSTERI", CARI_IL = "ANKARA" } }));
            // The PUT sends only CARI_IL; printing the card after the GET shows whether the name
            // from the POST was kept.
            Check(arps.PutInternal(code, new ARPs { CariTemelBilgi = new ARPsPrimInfo { CARI_IL = "IZMIR" } }));
            var card = Check(arps.GetInternalById(code)).Data.CariTemelBilgi;
            Console.WriteLine("ARPs " + card.CARI_KOD + " " + card.CARI_ISIM + ", " + card.CARI_IL);
            Console.WriteLine("ARPs delete: " + Check(arps.DeleteInternalById(code)).Data);

            var slips = auth.CreateManager<ItemSlipsManager>();
            // The posted header has no FATIRS_NO and no totals, so both are read from the returned
            // Data. Before VAT the lines amount to 4 × 12.5 + 1 × 100 = 150.
            var slip = Check(slips.PostInternal(new ItemSlips
            {
                FaturaTip = JTFaturaTip.ftSIrs,
                FatUst = new ItemSlipsHeader { CariKod = "120.01.001", Tarih = DateTime.Today },
                Kalems = new List<ItemSlipLines> { new ItemSlipLines { StokKodu = "STK001", STra_GCMIK = 4, STra_NF = 12.5, STra_KDV = 20 }, new ItemSlipLines { StokKodu = "STK002", STra_GCMIK = 1, STra_NF = 100, STra_KDV = 10 } }
            })).Data;
            // The id is the JTFaturaTip member name and the document number joined by ';', and the
            // PUT, GET and DELETE below all take it.
            string id = "ftSIrs;" + slip.FatUst.FATIRS_NO;
            Console.WriteLine("ItemSlips " + id + " total " + slip.FatUst.GENELTOPLAM);
            // Raising the first line's quantity from 4 to 10 lifts its net amount from 50 to 125;
            // the GET after the PUT reads back the totals the service stores.
            slip.Kalems[0].STra_GCMIK = 10;
            Check(slips.PutInternal(id, slip));
            slip = Check(slips.GetInternalById(id)).Data;
            Console.WriteLine("ItemSlips " + id + " updated, total " + slip.FatUst.GENELTOPLAM);

            var print = auth.CreateManager<PrintManager>();
            // The print names the document by type, number and customer code, not by the id
            // string, so it must run before the delete.
            var pdf = Check(print.ItemSlipsPrinting(new ItemSlipsPrintParam { DocumentType = JTFaturaTip.ftSIrs, DocumentNumber = slip.FatUst.FATIRS_NO, CustomerCode = slip.FatUst.CariKod, DesignNumber = 1 })).Data;
            string file = "ItemSlips_" + slip.FatUst.FATIRS_NO + ".pdf";
            Console.WriteLine("printed " + file + " (" + pdf.Length + " bytes): " + pdf.SaveAsFile(file));
            Console.WriteLine("ItemSlips delete: " + Check(slips.DeleteInternalById(id)).Data);

            // Ends the token on the service, so it follows every call that needs it.
            Console.WriteLine("logout: " + auth.LogOut().Data);
            foreach (string controller in new[] { QueryManager.BASEURL, ARPsManager.BASEURL, ItemSlipsManager.BASEURL, PrintManager.BASEURL })
                Console.WriteLine(controller + FrindlyNameHelper.GetFriendlyName(controller + "_v2_"));
            return 0;
        }

        /// <summary>
        /// Turns a failed TResult into an exception carrying ErrorCode and ErrorDesc, and returns a
        /// successful one unchanged so callers can chain .Data.
        /// </summary>
        static TResult<T> Check<T>(TResult<T> result)
        {
            if (!result.IsSuccessful)
                throw new Exception(result.ErrorCode + " " + result.ErrorDesc);
            return result;
        }
    }
}
