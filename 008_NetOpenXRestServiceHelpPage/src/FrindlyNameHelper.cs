/*
 * Looks up a fixed set of prefix strings, each ending in "_v2_", and turns a match into a short
 * parenthesised label. The static dictionary is filled once when the class is first used and is
 * only read afterwards, so GetFriendlyName is the single way in.
 */
using System.Web.Http.Controllers;
using System.Web.Http.Description;

namespace NetOpenX.Rest.Service.HelpPage
{
    public static class FrindlyNameHelper
    {
        /// <summary>
        /// Keys are compared whole and case-sensitively by the default string comparer. Each
        /// initializer entry calls Add, so a repeated key would make type initialization fail.
        /// </summary>
        private static System.Collections.Generic.IDictionary<string, string> actionTypeDictionary = new System.Collections.Generic.Dictionary<string, string>
        {
            {"ExRates_v2_", "Kur" },
            {"CheckAndPNotesMain_v2_", "CekSenetAna"},
            {"ARPTransactions_v2_", "CariHareket"},
            {"SafeDeposits_v2_", "Kasa"},
            {"GLSlips_v2_", "FisAna"},
            {"ItemSlips_v2_", "Fatura"},
            {"ForExs_v2_", "Doviz"},
            {"ProducerReceipt_v2_", "Mustahsil"},
            {"Print_v2_", "Basim"},
            {"GLAccounts_v2_", "MuPlan"},
            {"EDocument_v2_", "EBelge"},
            {"BatchInvoicing_v2_", "TopluFatura"},
            {"ARPs_v2_", "Cari"},
            {"ItemTransactions_v2_", "StokHareket"},
            {"Queries_v2_", "NetRS"},
            {"Items_v2_", "Stok"},
            {"Project_v2_", "Proje"},
            {"DynamicWarehsSlips_v2_", "DinamikDepo"},
            {"StatementsHeader_v2_", "DekoMas"},
            {"MixedReceiptsMain_v2_", "HizliTahsilatAna"},
            {"CompaniesInfo_v2_", "Sirketler30"},
            {"WorkFlow_v2_", "WFTObject"},
            {"ContractsMain_v2_", "BaglantiAna"},
            {"FinishedGoodsReceiptWChanges_v2_", "SerbestUSK"},
            {"ProductionFlow_v2_", "UAK"},
            {"FinishedGoodsReceipt_v2_", "Uretim"},
            {"BOM_v2_", "IReceteAna"},
            {"MaintenanceOrders_v2_", "BakimEmri"},
            {"ProductionOrder_v2_", "IsEmri"},
            {"QualityControls_v2_", "KaliteKontrol"},
            {"PlanningRecord_v2_", "PlanlamaKayitlari"},
            {"BankAccountTransaction_v2_", "BankaHesTraAna"},
            {"BankRemittanceTransfer_v2_", "BankaHavaleEftVirman"},
            {"ProcessControl_v2_", "ProsesKontrol"},
            {"CheckAndPNoteStatements_v2_", "DekCekSen"},
            {"ProductionOrderFromBOM_v2_", "RecetedenIsemri"},
            {"Company_v2_", "Sirket"},
            {"ProductMaterialCost_v2_", "UrunMalzemeMaliyet"},
            {"Mrp_v2_", "Mrp"},
            {"ItemCounting_v2_", "StokSayimGirisiAna"},
            {"ItemCountingProcessing_v2_", "StokSayimIsleme"},
            {"ARPsAging_v2_", "Yaslandirma"},
            {"DemandOffer_v2_", "Talep-Teklif"},
            {"Notification_v2_", "DorlevelBildirim"},
            {"DocumentLocking_v2_", "BelgeKilitleme"},
        };

        /// <summary>
        /// Only an exact key matches. For example, "Items_v2_" gives " (Stok)", but "Items_v2_Get"
        /// or "items_v2_" gives "". A null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static string GetFriendlyName(string key)
        {
            if (actionTypeDictionary.ContainsKey(key))
            {
                // The leading space lets the result sit directly after other text without adding a
                // separator.
                return string.Format(" ({0})", actionTypeDictionary[key]);
            }

            // Unknown keys yield an empty string rather than null, so concatenating the result
            // never needs a null check.
            return "";
        }
    }
}
