/*
 * Turns a list of bank transactions into the rows of the account summary grid and binds them. For
 * each transaction, a non-blank ERP fiche number means the row is already posted, and its codes
 * are read back from the stored ERP records for that voucher type. Otherwise the codes come from
 * the slip settings rule whose Id equals the transaction's RuleId, then from IBAN, account and
 * description matching, followed by a status text and a missing-field name. The grid's filter is
 * saved and cleared before rebinding and put back afterwards. The rows are sorted by date, newest
 * first, and SelectRegistrableData runs last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NAF.Plugin.UI;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Utility;
using static fenmeLia.Process.ProcessHelper;
using fenmeLia.Models;
using System.Drawing.Printing;

using Newtonsoft.Json;

using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
        /// <summary>
        /// Builds one DorlevelAccountSummaryData per transaction and makes the sorted list the
        /// grid's data source. The list must not be null, because the loop below enumerates it
        /// directly.
        /// </summary>
        void BindDataToTable(List<BankAccountTransactionResponse> bankAccountTransactionResponse)
        {
            List<DorlevelAccountSummaryData> dorlevelAccountSummaries = new List<DorlevelAccountSummaryData>();

            // The user's filter is saved and cleared so the new rows are not hidden while they are
            // bound; it is restored only when at least one row results.
            string preFilterString = gridView.ActiveFilterString;
            gridView.ClearColumnsFilter();
            // The CurrencyRate column is shown only when some transaction is in a currency other
            // than TL or TRY. For example, one USD row among TRY rows makes it visible.
            if (bankAccountTransactionResponse?.Where(p => p.CurrencyCode != "TL" && p.CurrencyCode != "TRY").Count() > 0)
                gridView.Columns["CurrencyRate"].Visible = true;
            else
                gridView.Columns["CurrencyRate"].Visible = false;

            foreach (var item in bankAccountTransactionResponse)
            {
                // The matched NetHes codes feed the bank-code matching for voucher types 1, 2 and
                // 8 and are also stored on the row.
                var netHesCodes = GetMatchedNetHesCodeByIbanOrAccountNo(item.AccountIban, item.AccountNumber, item.AccountCurrency);

                // A non-blank result here means an ERP fiche already exists for this transaction,
                // and that choice drives the big branch below.
                string erpFicheNo = GetFicheNoByUniqueId(item.Id, item.TransactionVoucherType, item.TransactionOldVoucherType, item.Type);
                // Posted rows take the voucher type stored in VoucherTypeTable, falling back to
                // the old voucher type when none is stored. Unposted rows use the transaction's
                // current voucher type.
                int VoucherType = !string.IsNullOrWhiteSpace(erpFicheNo) ? VoucherTypeTable.GetVoucherType(item.Id) ?? (int)item.TransactionOldVoucherType : (int)item.TransactionVoucherType;
                string description = GetDescriptionByUniqueId(item.Id, item.TransactionVoucherType, item.Type);
                // The row counts as non-transferable when its stored status equals
                // ProgressStatus.NonTransferable; this flag is passed to the status text later.
                bool isNonTransferable = VoucherTypeTable.GetVoucherStatus(item.Id) == (int)welriDor.Common.Models.Enums.ProgressStatus.NonTransferable;

                string ErpBankCode = string.Empty;
                string ErpCustomerCode = string.Empty;
                string Plasiyer = string.Empty;
                string MuhRefcode = string.Empty;
                string ProjeKodu = string.Empty;
                string AccountingCode = string.Empty;
                string DekontNo = string.Empty;
                string ErpCheckBillNo = string.Empty;
                string CreditCardNumber = string.Empty;
                string SafeDepositCard = string.Empty;
                string DekontSeriNo = string.Empty;
                int SekOppositeCurrencyType = 0;
                string SekOppositeCurrency = "";
                double? SekOppositeAmount = null;
                double? SekCurrencyAmount = null;
                string MissingField = string.Empty;
                // The slip settings rule whose Id equals the transaction's RuleId. It is null when
                // there are no settings or no rule matches, so it is only used after null checks.
                SlipSettings tranSettings = _firmSettings.SlipSettings?.FirstOrDefault(f => f.Id == item.RuleId);

                if (!string.IsNullOrWhiteSpace(erpFicheNo))
                {
                    #region İşlemin Banka Hareketi Bilgileri Getiriliyor
                    // Voucher types 1 and 2 read their codes from the bank log transaction of the
                    // posted fiche.
                    if (VoucherType == 2 || VoucherType == 1)
                    {
                        var logTra = GetBankaLogTra(erpFicheNo);

                        // The counter account code goes to the bank code for IslemTipi 1 or 2 and
                        // to the customer code for IslemTipi 0.
                        if (logTra.IslemTipi == 1 || logTra.IslemTipi == 2) ErpBankCode = logTra.KarsiHesKod;
                        if (logTra.IslemTipi == 0) ErpCustomerCode = logTra.KarsiHesKod;
                        Plasiyer = logTra.PlasiyerKodu;
                        MuhRefcode = logTra.MuhRefKod;
                        ProjeKodu = logTra.ProjeKodu;
                        DekontNo = logTra.DekontNo;
                        SekOppositeCurrencyType = logTra.KARSIDOVIZTIPI;
                        // The stored currency type is converted to a Dorlevel currency number
                        // before its name is looked up.
                        int dorlevelCurr = GetCurrencyNumberFromDorlevelNumber(logTra.KARSIDOVIZTIPI);
                        // First throws if the converted currency number has no entry in
                        // DorlevelCurrencyTypes.
                        SekOppositeCurrency = Constant.DorlevelCurrencyTypes.First(p => p.Key == dorlevelCurr).Value;
                        if (SekOppositeCurrencyType != 0)
                        {
                            // The opposite value is the amount divided by the opposite-currency
                            // amount, rounded to 4 digits. For example, 3400 / 100 gives 34.0.
                            SekOppositeAmount = Math.Round(logTra.Tutar / logTra.KARSIDOVIZTUTAR, 4);
                        }
                        if (logTra.DovizTipi != 0)
                        {
                            // The currency rate is only computed when the transaction's currency
                            // type is non-zero.
                            SekCurrencyAmount = Math.Round(logTra.Tutar / logTra.DOVIZTUTAR, 4);
                        }
                    }
                    #endregion
                    #region Kredi Kartı Fişi Bilgileri Getiriliyor
                    // Voucher types 6 and 3 read the receipt lines. The line marked "B" supplies
                    // the bank code and the line marked "M" supplies the accounting code, while
                    // the first line supplies project, salesperson, reference and fiche number.
                    if (VoucherType == 6 || VoucherType == 3)
                    {
                        var dekoTras = GetDekoTra(erpFicheNo);

                        ErpBankCode = dekoTras.FirstOrDefault(w => w.CM == "B")?.Kod;
                        AccountingCode = dekoTras.FirstOrDefault(w => w.CM == "M")?.Kod;
                        ProjeKodu = dekoTras.FirstOrDefault()?.ProjeKodu;
                        Plasiyer = dekoTras.FirstOrDefault()?.PlasiyerKodu;
                        MuhRefcode = dekoTras.FirstOrDefault()?.MuhRefKodu;
                        DekontNo = dekoTras.FirstOrDefault()?.FisNo.ToString();

                        if (VoucherType == 6)
                        {
                            // The stored card text may hold several space-separated parts. Only
                            // the first part is then used to look up the card's currency type.
                            CreditCardNumber = GetCreditCardAck(erpFicheNo, item.Id);
                            string[] card = CreditCardNumber.Split(' ');
                            SekOppositeCurrencyType = GetCreditCardDovizTipi(card.Length > 1 ? card[0] : CreditCardNumber);
                            int _OppositeCurrSiraNo = GetCurrencyNumberFromDorlevelNumber(SekOppositeCurrencyType);
                            SekOppositeCurrency = Constant.DorlevelCurrencyTypes.First(p => p.Key == _OppositeCurrSiraNo).Value;

                            // The rate is only computed when the first line's currency type is
                            // non-zero, since card transactions start at 0 for the local currency.
                            if ((dekoTras.FirstOrDefault()?.DOVTIP ?? 0) != 0)
                            { // Kredi kartı işlemlerinde 0 başlar 
                                SekCurrencyAmount = Math.Round(dekoTras.FirstOrDefault().TUTAR / dekoTras.FirstOrDefault().DOVTUT, 4);
                            }
                        }
                    }
                    #endregion
                    #region Çek Senet Fişi Bilgileri Getiriliyor
                    // Check and bill types map to a numeric kind: type 4 gives 1 for credit and 2
                    // otherwise, and type 5 gives 3 for credit and 4 otherwise. A credit is a Type
                    // of "Credit" or "Alacak".
                    if (VoucherType == 4 || VoucherType == 5)
                    {
                        int pDefCekSenTip = 1;
                        if (VoucherType == 4)
                        {
                            pDefCekSenTip = item.Type == "Credit" || item.Type == "Alacak" ? 1 : 2;
                        }
                        if (VoucherType == 5)
                        {
                            pDefCekSenTip = item.Type == "Credit" || item.Type == "Alacak" ? 3 : 4;
                        }

                        var checkBills = GetCheckBillDekontFromTable(item.Id, pDefCekSenTip);
                        // Several check or bill numbers are joined with ";" in one cell.
                        ErpCheckBillNo = string.Join(";", checkBills.Select(s => s.CheckBillNo).ToList());
                        // Kinds 1 and 3 take the bank code from the transfer account, and kinds 2
                        // and 4 take it from the bank code field. Distinct keeps repeated codes
                        // from appearing more than once.
                        switch (pDefCekSenTip)
                        {
                            case 1:
                            case 3:
                                ErpBankCode = string.Join(";", checkBills.Select(s => s.VirmanHesapKodu).Distinct().ToList());
                                break;
                            default:
                                ErpBankCode = string.Join(";", checkBills.Select(s => s.BankaKodu).Distinct().ToList());
                                break;
                        }

                        // The customer code follows the same split: kinds 1 and 3 use the debtor
                        // account code, and kinds 2 and 4 use the given-to field.
                        switch (pDefCekSenTip)
                        {
                            case 1:
                            case 3:
                                ErpCustomerCode = string.Join(";", checkBills.Select(s => s.BorcCariKodu).Distinct().ToList());
                                break;
                            default:
                                ErpCustomerCode = string.Join(";", checkBills.Select(s => s.ScVerilenK).Distinct().ToList());
                                break;
                        }

                        Plasiyer = string.Join(";", checkBills.Select(s => s.PlasiyerCode).Distinct().ToList());
                        ProjeKodu = string.Join(";", checkBills.Select(s => s.ProjectCode).Distinct().ToList());
                        MuhRefcode = string.Join(";", checkBills.Select(s => s.MuhRefCode).Distinct().ToList());
                        // TRY coming from the bank is shown as TL.
                        SekOppositeCurrency = item.CurrencyCode == "TRY" ? "TL" : item.CurrencyCode;
                        // For foreign-currency check and bill rows, the rate is the first record's
                        // receipt amount divided by its currency amount, rounded to 4 digits.
                        if (item.CurrencyCode != "TRY" && item.CurrencyCode != "TL")
                            SekCurrencyAmount = Math.Round(checkBills.FirstOrDefault().DEKTUTAR / checkBills.FirstOrDefault().DEKDOVTUT, 4);
                    }
                    #endregion
                    #region Nakit Transfer Fişi Bilgileri Getiriliyor
                    // Voucher type 8 reads the saved safe deposit columns for this transaction.
                    if (VoucherType == 8)
                    {
                        var safeDepositColumn = GetSavedSafeDepositColumnsById(item.Id);

                        SafeDepositCard = safeDepositColumn.KSMAS_KOD;
                        ErpBankCode = safeDepositColumn.KOD;
                        Plasiyer = safeDepositColumn.PLASIYER_KODU;
                        ProjeKodu = safeDepositColumn.PROJE_KODU;
                        MuhRefcode = safeDepositColumn.REFKOD;
                        if (safeDepositColumn.DOVIZTIPI != 0)
                        { // TL 'de 0 dövizli 1'den başlar
                            SekCurrencyAmount = Math.Round(safeDepositColumn.TUTAR / safeDepositColumn.DOVIZTUTAR, 4);
                        }
                        // The opposite currency comes from the safe deposit card's own currency
                        // type, converted the same way as for bank and card rows.
                        SekOppositeCurrencyType = GetSafeDepositCurrencyType(SafeDepositCard);
                        int _OppositeCurrSiraNo = GetCurrencyNumberFromDorlevelNumber(SekOppositeCurrencyType);
                        SekOppositeCurrency = Constant.DorlevelCurrencyTypes.First(p => p.Key == _OppositeCurrSiraNo).Value;
                    }
                    #endregion
                }
                else
                {   //Fiş oluşmamışsa burası çalışır
                    #region Fiş Bilgileri
                    // With no fiche yet, the matched rule supplies the default codes and the
                    // description.
                    if (tranSettings != null)
                    {
                        // The rule's description replaces the generated one and becomes empty when
                        // the rule has none.
                        description = tranSettings?.Description ?? string.Empty;
                        ErpBankCode = tranSettings.ErpBankCode;
                        ErpCustomerCode = tranSettings.ErpCustomerCode;

                        if (tranSettings.IsPlasiyerCodeFromCurrentAccount)
                        {
                            // The salesperson lookup uses the rule's customer code when it is set.
                            // Otherwise it uses a customer code matched from the opposite IBAN,
                            // account number and description.
                            var accCode = !string.IsNullOrEmpty(ErpCustomerCode) ? ErpCustomerCode : GetMatchedCustomerCodeByIbanOrAccountNo(item.OppositeIban, item.OppositeAccountNumber, item.Description, (TransactionVoucherType)VoucherType);
                            Plasiyer = GetPlasiyerCodeFromCurrentAccount(accCode);
                        }
                        // The rule's own salesperson code is only a fallback when the account
                        // lookup found none.
                        if (string.IsNullOrEmpty(Plasiyer))
                        {
                            Plasiyer = tranSettings.PlasiyerCode;
                        }
                        MuhRefcode = tranSettings.AccountingReferenceCode;
                        ProjeKodu = tranSettings.ProjectCode;
                        DekontSeriNo = tranSettings.ReceiptSerialNo;
                        AccountingCode = tranSettings.AccountingCode;
                        CreditCardNumber = tranSettings.CreditCardNo;
                        SafeDepositCard = tranSettings.SafeDepositCard;
                    }
                    #endregion
                    #region EFT / Havale Fiş Bilgileri
                    if (VoucherType == 1 || VoucherType == 2)
                    {
                        // For EFT and transfer rows, the rule's bank code wins. A code matched
                        // from the opposite IBAN, account number and description is only used when
                        // the rule gave none.
                        ErpBankCode = !string.IsNullOrEmpty(ErpBankCode) ? ErpBankCode : GetMatchedBankCodeByIbanOrAccountNo(item.OppositeIban, item.OppositeAccountNumber, item.CurrencyCode, item.Description, (TransactionVoucherType)VoucherType, netHesCodes.NetHesCode, netHesCodes.NetBankCode);
                    }
                    if (VoucherType == 1)
                    {
                        // Voucher type 1 also tries to match a customer code when the rule gave
                        // none.
                        ErpCustomerCode = !string.IsNullOrEmpty(ErpCustomerCode) ? ErpCustomerCode : GetMatchedCustomerCodeByIbanOrAccountNo(item.OppositeIban, item.OppositeAccountNumber, item.Description, (TransactionVoucherType)VoucherType);
                    }
                    // When type 1 ends up with both a bank code and a customer code, the bank code
                    // is cleared so the row posts against the customer.
                    if (VoucherType == 1 && !string.IsNullOrEmpty(ErpBankCode) && !string.IsNullOrEmpty(ErpCustomerCode)) { ErpBankCode = string.Empty; }
                    #endregion
                    #region Çek Senet Fiş Bilgileri
                    if (VoucherType == 4 || VoucherType == 5)
                    {
                        // The ERP check and bill type follows the same credit and debit split as
                        // the numeric kinds above.
                        NetOpenX50.TCekSenType pFicheType = NetOpenX50.TCekSenType.csMCEK;
                        if (VoucherType == 4) { pFicheType = item.Type == "Credit" || item.Type == "Alacak" ? NetOpenX50.TCekSenType.csMCEK : NetOpenX50.TCekSenType.csBCEK; }
                        if (VoucherType == 5) { pFicheType = item.Type == "Credit" || item.Type == "Alacak" ? NetOpenX50.TCekSenType.csMSEN : NetOpenX50.TCekSenType.csBSEN; }

                        // TRY and YTL account currencies are compared as TL against the check and
                        // bill records.
                        string accCur = item.AccountCurrency == "TRY" || item.AccountCurrency == "YTL" ? "TL" : item.AccountCurrency;

                        List<CheckBillModel> checkBills = new List<CheckBillModel>();
                        // Records are looked up by cheque number first and by description only
                        // when there is no number. With neither, the list stays empty.
                        if (!string.IsNullOrEmpty(item.ChequePnoteNumber))
                        {
                            checkBills = GetCheckBills(pFicheType, item.ChequePnoteNumber);
                        }
                        else if (!string.IsNullOrEmpty(item.Description))
                        {  
                            checkBills = GetErpChecksByDescription(item.Description, pFicheType);
                        }

                        // If any record's currency and foreign-currency code both differ from the
                        // account currency, the whole match is dropped.
                        if (checkBills.Exists(a => a.Currency != accCur && a.DovCinsi != accCur))
                        {
                            // Dövizli çek senetler için doğru seri nolu çek/senet hareketi bulamadık bu yüzden manuel fiş kesilmesini bekliyoruz.
                            checkBills = null;
                        }

                        // check control 
                        if (checkBills != null && checkBills.Count > 0)
                        {
                            // With the rule's check control on, the matched amounts must add up to
                            // the absolute transaction amount. Each record counts its Amount when
                            // its currency is the account currency and its DovTutar otherwise. For
                            // example, 600 + 400 against -1000 passes.
                            if (tranSettings?.IsCheckBillControlEnable ?? false)
                            {
                                if (checkBills.Sum(a => accCur == a.Currency ? a.Amount : a.DovTutar) != Math.Abs(item.Amount))
                                {
                                    checkBills = null;
                                }
                            }
                        }

                        if (checkBills != null && checkBills.Count > 0)
                        {
                            ErpCheckBillNo = string.Join(";", checkBills.Select(s => s.CheckBillNo).ToList());
                            // Values already filled from the rule are kept, and the records only
                            // fill fields that are still empty.
                            ProjeKodu = !string.IsNullOrEmpty(ProjeKodu) ? ProjeKodu : string.Join(";", checkBills.Select(s => s.ProjectCode).Distinct().ToList());
                            Plasiyer = !string.IsNullOrEmpty(Plasiyer) ? Plasiyer : string.Join(";", checkBills.Select(s => s.PlasiyerCode).Distinct().ToList());
                            MuhRefcode = !string.IsNullOrEmpty(MuhRefcode) ? MuhRefcode : string.Join(";", checkBills.Select(s => s.MuhRefCode).Distinct().ToList());
                        }
                    }
                    #endregion
                    #region Nakit Transfer Fiş Bilgileri
                    if (VoucherType == 8)
                    {
                        // Cash transfer rows match the bank code from the company's own account,
                        // not from the opposite party.
                        ErpBankCode = !string.IsNullOrEmpty(ErpBankCode) ? ErpBankCode : GetMatchedBankCodeByIbanOrAccountNo(item.AccountIban, item.AccountNumber, item.AccountCurrency, item.Description, TransactionVoucherType.SafeDeposit, netHesCodes.NetHesCode, netHesCodes.NetBankCode);
                    }
                    else
                    {
                        // A safe deposit card is only kept for voucher type 8.
                        SafeDepositCard = string.Empty;
                    }
                    if (VoucherType != 5 && VoucherType != 4 && VoucherType != 8)
                    {
                        // The bank's document number is cut to its first 15 characters for the
                        // receipt number. A 20-character number keeps 15, while the row's
                        // BankDekontNo keeps it whole.
                        DekontNo = item.DocumetNumber?.Length > 15 ? item.DocumetNumber.Substring(0, 15) : item.DocumetNumber;
                    }
                    // For types 1, 2 and 8, a bank code takes precedence and clears the customer
                    // code.
                    if (!string.IsNullOrEmpty(ErpBankCode) && (VoucherType == 8 || VoucherType == 1 || VoucherType == 2))
                    {
                        ErpCustomerCode = string.Empty;
                    }
                    // A type 1 row that still has a customer code here loses its bank code, so it
                    // never carries both.
                    if (!string.IsNullOrEmpty(ErpCustomerCode) && VoucherType == 1)
                    {
                        ErpBankCode = string.Empty;
                    }
                    // A credit card number is only kept for voucher type 6.
                    if (!string.IsNullOrEmpty(CreditCardNumber) && VoucherType != 6)
                    { CreditCardNumber = string.Empty; }
                    #endregion
                }

                // Currency, codes and fiche data collected above are copied onto the row; values
                // taken straight from the transaction fill the rest.
                DorlevelAccountSummaryData ethsisAccountSummaryData = new DorlevelAccountSummaryData()
                {
                    DebtorIban = item.AccountIban,
                    UniqueId = item.Id,
                    Date = item.Time,
                    Type = item.Type,
                    Description = item.Description,
                    TransactionCode = item.TransactionType,
                    ProcessType = item.TransactionType,

                    Currency = item.CurrencyCode == "TRY" ? "TL" : item.CurrencyCode, // Bankadan gelen TRY TL'ye
                    CurrencyRate = SekCurrencyAmount,

                    Amount = item.Amount,
                    ErpFicheNo = erpFicheNo,
                    VoucherType = VoucherType,
                    ReceiverBankBranchCode = GetReceiverBankBranchCode(item.OppositeBankCode, item.OppositeBranchCode),
                    ReceiverAccountIban = GetReceiverAccountIban(item.OppositeIban, item.OppositeAccountNumber),
                    ReceiverAccountNo = item.OppositeAccountNumber,
                    ReceiverIban = item.OppositeIban,
                    ReceiverBankCode = item.OppositeBankCode,
                    ReceiverBranchCode = item.OppositeBranchCode,
                    ErpSafeDepositCode = SafeDepositCard,
                    ErpCreditCardNo = CreditCardNumber,
                    ErpBankCode = ErpBankCode,
                    ErpCustomerCode = ErpCustomerCode,
                    PlasiyerCode = Plasiyer,
                    ProjectCode = ProjeKodu,
                    MuhRefCode = MuhRefcode,
                    AccountingCode = AccountingCode,
                    DekontSeriNo = DekontSeriNo,
                    ErpCheckBillNo = ErpCheckBillNo,
                    GeneralExplanation = description,
                    DekontNo = DekontNo,
                    Balance = item.NetBalance,
                    BankDekontNo = item.DocumetNumber,
                    IsNonTransferable = isNonTransferable,
                    AccountBankName = item.AccountBankName,
                    AccountIban = item.AccountIban,
                    AccountBankCode = item.AccountBankCode,
                    AccountBankId = item.IntegrationDefinitionId,
                    AccountCurrency = item.AccountCurrency,
                    AccountId = item.AccountId,
                    AccountNumber = item.AccountNumber,
                    NetHesCode = netHesCodes.NetHesCode,
                    NetBankCode = netHesCodes.NetBankCode,
                    OppositeCurrType = SekOppositeCurrencyType,
                    OppositeCurr = SekOppositeCurrency,
                    OppositeCurrAmount = SekOppositeAmount,
                    TransactionSlipSettings = tranSettings,

                };
                // Only rows whose fiche number is exactly the empty string get their currency
                // values recomputed from the row itself.
                if (erpFicheNo == "")
                {
                    var oppCurInfo = GetCurrencyValuesFromRow(ethsisAccountSummaryData);
                    ethsisAccountSummaryData.OppositeCurrType = oppCurInfo.OppositeCurrencyType;
                    ethsisAccountSummaryData.OppositeCurr = oppCurInfo.OppositeCurrencyName;
                    ethsisAccountSummaryData.CurrencyRate = oppCurInfo.CurrencyAmount;


                    // The opposite amount is only overwritten when an opposite currency type was
                    // found.
                    if (oppCurInfo.OppositeCurrencyType != 0)
                    {
                        ethsisAccountSummaryData.OppositeCurrAmount = oppCurInfo.OppositeCurrencyAmount;
                    }
                }
                // Posted rows are always Paired and leave MissingField empty; other rows get
                // a status from the collected codes, which also reports the missing field.
                ethsisAccountSummaryData.Status = !string.IsNullOrEmpty(erpFicheNo)
                    ? DataStatus.Paired.GetDescription()
                    : GetSummaryStatusText(VoucherType, ErpBankCode, ErpCustomerCode, ErpCheckBillNo, AccountingCode, CreditCardNumber, SafeDepositCard, ProjeKodu, Plasiyer, MuhRefcode, out MissingField, isNonTransferable, ethsisAccountSummaryData.OppositeCurrType, ethsisAccountSummaryData.OppositeCurrAmount);
                // MissingField is still empty for posted rows, because only the status call fills
                // it.
                ethsisAccountSummaryData.MissingField = MissingField;                

                dorlevelAccountSummaries.Add(ethsisAccountSummaryData);
            }

            // With this box checked, rows that already have an ERP fiche are left out.
            if (chcShowErpRecords.Checked)
                dorlevelAccountSummaries = dorlevelAccountSummaries.Where(p => string.IsNullOrEmpty(p.ErpFicheNo)).ToList();

            // The rows are sorted newest first, and rows with the same date are ordered by their
            // unique id.
            grdAccountSummary.DataSource = dorlevelAccountSummaries.OrderByDescending(x => x.Date).ThenBy(t => t.UniqueId).ToList() ?? new List<DorlevelAccountSummaryData>();

            // The saved filter is only restored when rows remain, so an empty grid is left
            // unfiltered.
            if (dorlevelAccountSummaries.Count > 0)
                gridView.ActiveFilterString = preFilterString;

            // Runs after the data source is set, so it works on the new rows.
            SelectRegistrableData();
        }
    }
}
