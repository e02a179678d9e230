using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using welriDor.Common.Helper;
using welriDor.Common.Models;

namespace welriDor.Common.Services
{
    /// <summary>
    /// Client of the cloud app's account API at BaseAddress. Every call carries IdmToken, which
    /// the dashboard page sets once the user has logged in; a missing or refused token gives
    /// ErrorMessage "IdmError".
    /// </summary>
    public static class FintechEhoCloudService
    {
        public static string IdmToken { get; set; }

        /// <summary>
        /// Root of the cloud API, e.g. https://host/api/ (set from the plug-in's settings).
        /// </summary>
        public static string BaseAddress { get; set; }

        private static string Url(string path) => (BaseAddress ?? string.Empty).TrimEnd('/') + "/" + path;

        public static Task<ComposedFirmSettings> GetAllSettings()
        {
            return CloudRequest.SendAsync<ComposedFirmSettings>(HttpMethod.Get, Url("settings"), IdmToken, null, (r, e) => r.ErrorMessage = e);
        }

        public static Task<BankTransactionComposedResponse> GetBankAccountTransactions(BankAccountTransactionRequest request)
        {
            return CloudRequest.SendAsync<BankTransactionComposedResponse>(HttpMethod.Post, Url("transactions"), IdmToken, request, (r, e) => r.ErrorMessage = e);
        }

        public static Task<TransactionDocumentPdfComposedResponse> GetTransactionDocumentPdf(TransactionDocumentPdfRequest request)
        {
            return CloudRequest.SendAsync<TransactionDocumentPdfComposedResponse>(HttpMethod.Post, Url("transactions/document"), request.IdmToken ?? IdmToken, request, (r, e) => r.ErrorMessage = e);
        }

        /// <summary>
        /// The central bank's rates of every currency for each day from start to end; empty when
        /// the call fails.
        /// </summary>
        public static List<ExchangeRates> GetExchanges(DateTime start, DateTime end)
        {
            var response = CloudRequest.SendAsync<ExchangeList>(HttpMethod.Get, Url($"exchanges?start={start:yyyy-MM-dd}&end={end:yyyy-MM-dd}"), IdmToken, null, null).Result;
            return response.Rates ?? new List<ExchangeRates>();
        }

        public static ExchangeRateResponse GetExchangeRateFromTCMB(string currency, DateTime date)
        {
            return CloudRequest.SendAsync<ExchangeRateResponse>(HttpMethod.Get, Url($"exchanges/tcmb?currency={Uri.EscapeDataString(currency)}&date={date:yyyy-MM-dd}"), IdmToken, null, (r, e) => r.ErrorMessage = e).Result;
        }

        private class ExchangeList
        {
            public List<ExchangeRates> Rates { get; set; }
        }
    }
}
