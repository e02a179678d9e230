/*
 * Requests rendered print output from the REST service: each PrintManager method posts a parameter
 * object to a route under "Print" through the inherited basePostInternal and returns a TResult
 * wrapping the bytes it gets back. Every operation comes as a blocking call plus an Async twin
 * that runs the blocking call on a thread-pool thread. PrintHelper lets a caller write those bytes
 * to disk, so the usual flow is to call a printing method, take the byte array from its result and
 * pass it to SaveAsFile.
 */
using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model.Custom;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class PrintManager : BaseManager
    {
        /// <summary>
        /// Prefix shared by every route in this class, with each method appending its own segment
        /// and trailing slash; for example, "Print" + "/GLSlipsPrinting/" gives
        /// "Print/GLSlipsPrinting/".
        /// </summary>
        public const string BASEURL = "Print";

        public PrintManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {

        }

        public Model.TResult<Byte[]> ItemSlipsPrinting(ItemSlipsPrintParam restRecord)
        {

            return basePostInternal<ItemSlipsPrintParam, Model.TResult<Byte[]>>(restRecord, BASEURL + "/ItemSlipsPrinting/");

        }

        public async Task<Model.TResult<Byte[]>> ItemSlipsPrintingAsync(ItemSlipsPrintParam restRecord)
        {
            Model.TResult<Byte[]> result = new Model.TResult<Byte[]>();
            // The placeholder TResult created above is replaced when the call finishes. If
            // ItemSlipsPrinting throws, the await rethrows the exception instead of returning that
            // placeholder. The other Async methods here follow the same pattern.
            await Task.Run(() => { result = ItemSlipsPrinting(restRecord); });
            return result;
        }
        public Model.TResult<Byte[]> GLSlipsPrinting(GLSlipsPrintParam restRecord)
        {

            return basePostInternal<GLSlipsPrintParam, Model.TResult<Byte[]>>(restRecord, BASEURL + "/GLSlipsPrinting/");

        }

        public async Task<Model.TResult<Byte[]>> GLSlipsPrintingAsync(GLSlipsPrintParam restRecord)
        {
            Model.TResult<Byte[]> result = new Model.TResult<Byte[]>();
            await Task.Run(() => { result = GLSlipsPrinting(restRecord); });
            return result;
        }
        public Model.TResult<Byte[]> CheckAndPNotesMainPrinting(CheckAndPNotesMainPrintParam restRecord)
        {

            return basePostInternal<CheckAndPNotesMainPrintParam, Model.TResult<Byte[]>>(restRecord, BASEURL + "/CheckAndPNotesMainPrinting/");

        }

        public async Task<Model.TResult<Byte[]>> CheckAndPNotesMainPrintingAsync(CheckAndPNotesMainPrintParam restRecord)
        {
            Model.TResult<Byte[]> result = new Model.TResult<Byte[]>();
            await Task.Run(() => { result = CheckAndPNotesMainPrinting(restRecord); });
            return result;
        }
        public Model.TResult<Byte[]> StatementsHeaderPrinting(StatementsHeaderPrintParam restRecord)
        {

            return basePostInternal<StatementsHeaderPrintParam, Model.TResult<Byte[]>>(restRecord, BASEURL + "/StatementsHeaderPrinting/");

        }

        public async Task<Model.TResult<Byte[]>> StatementsHeaderPrintingAsync(StatementsHeaderPrintParam restRecord)
        {
            Model.TResult<Byte[]> result = new Model.TResult<Byte[]>();
            await Task.Run(() => { result = StatementsHeaderPrinting(restRecord); });
            return result;
        }
        public Model.TResult<Byte[]> SafeDepositsPrinting(SafeDepositPrintParam restRecord)
        {

            return basePostInternal<SafeDepositPrintParam, Model.TResult<Byte[]>>(restRecord, BASEURL + "/SafeDepositsPrinting/");

        }

        public async Task<Model.TResult<Byte[]>> SafeDepositsPrintingAsync(SafeDepositPrintParam restRecord)
        {
            Model.TResult<Byte[]> result = new Model.TResult<Byte[]>();
            await Task.Run(() => { result = SafeDepositsPrinting(restRecord); });
            return result;
        }
    }
    [ComVisible(false)]
    public static class PrintHelper
    {
        //Saves byte data as a file in specified path.
        public static bool SaveAsFile(this Byte[] data, string filePath)
        {
            if (data.isAssigned())
            {
                // File.Create overwrites any existing file at filePath and creates it otherwise.
                // The using block disposes the stream, flushing the bytes, before true reaches the
                // caller.
                using (System.IO.FileStream fs = System.IO.File.Create(filePath))
                {
                    fs.Write(data, 0, data.Length);
                    return true;
                }
            }
            // Reached when isAssigned does not accept the array, and in that case no file is
            // created or touched.
            return false;
        }
    }
}
