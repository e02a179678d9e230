/*
 * Turns the selected, registrable rows of the account summary grid into ERP slips and writes each
 * row's outcome back into the grid. SaveButton_Click filters the selection and, when the grouping
 * combo is on its first entry, posts some rows as combined slips per account, voucher type and
 * day. It passes the remaining rows to FisOlustur, which checks each one with BeforeSave and sends
 * it to the ProcessHelper method for its voucher type. AfterSave then marks successful rows. The
 * dialogVirmanNo field is shared across these methods: it records that the user declined a
 * repeated transfer slip, and it suppresses the final failure message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NAF.Plugin.UI;
using welriDor.Common.Utility;
using fenmeLia.LogoApp.Enums;
using fenmeLia.Models;
using fenmeLia.Process;
using welriDor.Common.Models.Enums;
using welriDor.Common.Models;


namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
        /// <summary>
        /// Counts rows rather than slips: fisCount grows once per row passed to AfterSave, so a
        /// grouped slip of three rows adds 3.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (gridView.SelectedRowsCount == 0)
                return;

            // The prompt asks the user to confirm that only rows in the registrable state will be
            // processed; any answer other than Yes ends the handler before anything is written.
            var result = InfoMessage.Show("Sadece Kaydedilebilir durumdaki kayıtlar için işlem yapılacaktır. Onaylıyor musunuz?", MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
                return;

            int fisCount = 0;
            var selectedItems = new List<DorlevelAccountSummaryData>();

            foreach (var index in gridView.GetSelectedRows())
            {
                var item = (DorlevelAccountSummaryData)gridView.GetRow(index);
                // Status holds the display description of the state, so the comparison is against
                // the description text and not the enum value.
                if (item.Status == EnumHelper.GetDescription(DataStatus.Registrable))
                {
                    // SelectedIndex keeps the grid row handle so later steps can write
                    // TransactionResult, ErpFicheNo and Status back into the right row.
                    item.SelectedIndex = index;
                    selectedItems.Add(item);
                }
            }

            if (selectedItems.Count == 0)
            {
                InfoMessage.Show("Kaydedilebilir kayıt bulunamadı, işlemleri kontrol ediniz.");
                return;
            }

            // On the first combo entry, voucher type 3 rows and type 6 rows with DebitOrCredit "B"
            // share a slip per account, voucher type and calendar day. Everything else, and every
            // row under any other combo entry, becomes one slip per row.
            if (comboAsGrouping.SelectedIndex == 0)
            {
                // Grouping on Date.Date drops the time, so rows from 09:00 and 17:30 on the same
                // day and account land in one group.
                var slipGroups = selectedItems.Where(w => w.VoucherType == 3 || (w.VoucherType == 6 && w.DebitOrCredit == "B")).GroupBy(g => new { g.AccountId, g.VoucherType, Date = g.Date.Date })
                    .Select(s => new { s.Key.VoucherType, Datas = s.ToList() }).ToList();

                foreach (var items in slipGroups)
                {
                    string errorMessage = null;
                    // Validation stops at the first failing row, and that message is then written
                    // to every row of the group, so a single bad row blocks its whole group.
                    foreach (var item in items.Datas)
                    {
                        errorMessage = BeforeSave(item);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        // An empty return means the combined slip was created; any other text is
                        // treated as the error for all rows of the group.
                        var erpSlip = ProcessHelper. BankaBorcAlacakFisiOlustur(items.Datas);
                        if (string.IsNullOrEmpty(erpSlip))
                        {
                            // The default explanation joins the first row's bank name with the
                            // voucher type description. When at least one Description is set and
                            // all rows share the same Description, that shared text is used
                            // instead.
                            var explanation = items.Datas.FirstOrDefault().AccountBankName + " / " + EnumHelper.GetDescription(((TransactionVoucherType)items.Datas.FirstOrDefault().VoucherType));
                            if (items.Datas.Any(a => !string.IsNullOrEmpty(a.Description)) && items.Datas.GroupBy(g => g.Description).Count() == 1)
                            {
                                explanation = items.Datas.FirstOrDefault().Description;
                            }

                            foreach (var item in items.Datas)
                            {
                                AfterSave(item, explanation);

                                fisCount++;
                            }
                        }
                        else
                        {
                            // When slip creation fails, the returned text is shown on every row of
                            // the group.
                            foreach (var item in items.Datas)
                            {
                                gridView.SetRowCellValue(item.SelectedIndex, "TransactionResult", erpSlip);
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in items.Datas)
                        {
                            gridView.SetRowCellValue(item.SelectedIndex, "TransactionResult", errorMessage);
                        }
                    }
                }

                // Grouped rows are removed whether their group succeeded or failed, so they are
                // not tried again one by one in FisOlustur.
                selectedItems.RemoveAll(w => w.VoucherType == 3 || (w.VoucherType == 6 && w.DebitOrCredit == "B"));

                fisCount += FisOlustur(selectedItems);
            }
            else
            {
                fisCount += FisOlustur(selectedItems);
            }

            if (fisCount > 0)
            {
                InfoMessage.Show("Hesap ekstresi kayıtlarına ait fiş oluşturma süreci tamamlandı. Oluşturulan fişlere Hesap Ekstresi ekranından Sağ click - Fiş incele işlemiyle ulaşabilirsiniz.");
            }
            else
            {
                // dialogVirmanNo is set per row in FisOlustur and reset at the start of each row,
                // so it reflects only the last row FisOlustur handled. When that row was declined,
                // the general failure message is skipped.
                if (!dialogVirmanNo)
                    InfoMessage.Show("Hesap ekstresi kayıtlarına ait fiş oluşturulamadı. Lütfen hataları kontrol ediniz.");
            }
        }

        /// <summary>
        /// Handles rows one at a time and returns how many were marked as saved. Each row's result
        /// or error goes into its TransactionResult cell, and a failure does not stop the loop.
        /// </summary>
        private int FisOlustur(List<DorlevelAccountSummaryData> accountSummaryItems)
        {
            var errorMessage = string.Empty;
            int fisCount = 0;
            foreach (var accountSummaryItem in accountSummaryItems)
            {
                // Reset for every row so a "No" answer given for an earlier row does not mark this
                // one as declined.
                dialogVirmanNo = false;
                errorMessage = BeforeSave(accountSummaryItem);
                if (string.IsNullOrEmpty(errorMessage))
                {
                    if (accountSummaryItem.VoucherType == 1 || accountSummaryItem.VoucherType == 2)
                    {
                        // For types 1 and 2, a manually entered customer code is written to the
                        // customer card before the slip is built.
                        if (accountSummaryItem.CustomerCodeManual)
                        {
                            ProcessHelper.UpdateCustomerCard(accountSummaryItem);
                        }
                        if (accountSummaryItem.VoucherType == 2)
                        {
                            // The date is formatted with a midnight time so the transfer lookups
                            // compare whole days.
                            var date = accountSummaryItem.Date.ToString("yyyy-MM-dd 00:00:00.000");
                            var debtOrCredit = accountSummaryItem.DebitOrCredit;
                            // For "B" rows the first character of the amount's text is dropped, so
                            // -150.5 becomes 150.5. Other rows keep the amount as it is.
                            var amount = debtOrCredit == "B" ? Convert.ToDouble(accountSummaryItem.Amount.ToString().Remove(0, 1)) : accountSummaryItem.Amount;
                            // Enum.Parse throws when Currency is not a name of CurrencyType.
                            var currency = ProcessHelper.GetDorlevelCurrencyNumber((int)Enum.Parse(typeof(CurrencyType), accountSummaryItem.Currency));
                            var amountTL = amount;
                            // TL and TRY are not converted. Otherwise the amount is converted with
                            // the day's rate and rounded to 2 places, e.g. 100 × 32.4567 =
                            // 3245.67. First throws when the currency is missing from
                            // DorlevelCurrencyTypes.
                            if (accountSummaryItem.Currency != "TL" && accountSummaryItem.Currency != "TRY")
                            {
                                var nonTlCurrencyType = Constant.DorlevelCurrencyTypes.First(p => p.Value == accountSummaryItem.Currency).Key;
                                var nonTlCurrNumber = ProcessHelper.GetDorlevelCurrencyNumber(nonTlCurrencyType);
                                var exchangeRate = GetCurrencyValue(accountSummaryItem.Date, nonTlCurrNumber, out var exchangeRateType);
                                amountTL = Math.Round(amount * exchangeRate, 2);
                            }

                            var bankSetting = ProcessHelper.GetBnkHesSabitDetailFromBankCode(accountSummaryItem.ErpBankCode);
                            var debtorBankCode = ProcessHelper.GetErpFromBnkDebt(accountSummaryItem.DebtorIban);

                            List<DorlevelCheckTransferModel> checkResult = new List<DorlevelCheckTransferModel>();
                            List<DorlevelTransferModel> transferSource = new List<DorlevelTransferModel>();
                            // Builds two lookups with the same date and converted amount. The
                            // first uses the bank setting's currency and the second uses the row's
                            // currency.
                            for (int i = 0; i < 2; i++)
                            {
                                if (i == 0)
                                {
                                    transferSource.Add(new DorlevelTransferModel
                                    {
                                        Date = date,
                                        Amount = amountTL,
                                        Curr = bankSetting.DovizTipi
                                    });
                                }
                                else if (i == 1)
                                {
                                    transferSource.Add(new DorlevelTransferModel
                                    {
                                        Date = date,
                                        Amount = amountTL,
                                        Curr = currency
                                    });
                                }
                            }

                            // Each pass replaces checkResult, so after the loop it holds only the
                            // result for the second entry, the row's own currency.
                            foreach (var item in transferSource)
                            {
                                checkResult = ProcessHelper.DorlevelGetTransferList(item.Date, item.Amount, item.Curr);
                            }

                            //Aynı bir fiş var ise.
                            if (checkResult != null && checkResult.Count > 0)
                            {
                                // Even when matching transfers exist, the user is asked only if
                                // this count exceeds 1; otherwise the slip is created directly.
                                var transferCount = ProcessHelper.DorlevelCheckTransferList(date, amountTL, currency, bankSetting.DovizTipi, debtOrCredit, accountSummaryItem.ErpBankCode, debtorBankCode);
                                if (transferCount > 1)
                                {
                                    var questionFormat = "{0} tarihinde {1} {2}'lik fiş daha önce oluşturulmuştur. Tekrar Oluşturmak istediğinize emin misiniz ?";
                                    // The amount is shown with "." for thousands and "," for
                                    // decimals, so 1234.5 appears as 1.234,50.
                                    var question = string.Format(questionFormat, accountSummaryItem.Date.ToShortDateString(), accountSummaryItem.Amount.ToString("#,##0.00", new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }), accountSummaryItem.Currency);
                                    var res = InfoMessage.Show(question, MessageBoxButtons.YesNo);
                                    if (res == DialogResult.Yes)
                                    {
                                        dialogVirmanNo = false;
                                        errorMessage = ProcessHelper.HavaleEftVirmanFisiOlustur(accountSummaryItem);
                                    }
                                    else
                                    {
                                        // Declining marks the row non-transferable in memory and
                                        // in VoucherTypeTable and refreshes its grid row.
                                        // dialogVirmanNo then keeps it out of AfterSave, and the
                                        // empty errorMessage is written to TransactionResult.
                                        dialogVirmanNo = true;
                                        accountSummaryItem.IsNonTransferable = true;
                                        accountSummaryItem.Status = EnumHelper.GetDescription(DataStatus.NonTransferable);

                                        ProcessHelper.VoucherTypeTable.InsertTable(accountSummaryItem.UniqueId, accountSummaryItem.VoucherType,
                                            (int)DataStatus.NonTransferable, false);
                                        gridView.RefreshRow(accountSummaryItem.SelectedIndex);
                                    }
                                }
                                else
                                {
                                    dialogVirmanNo = false;
                                    errorMessage = ProcessHelper.HavaleEftVirmanFisiOlustur(accountSummaryItem);
                                }
                            }
                            else
                            {
                                dialogVirmanNo = false;
                                errorMessage = ProcessHelper.HavaleEftVirmanFisiOlustur(accountSummaryItem);
                            }
                        }
                        else
                        {
                            dialogVirmanNo = false;
                            errorMessage = ProcessHelper.HavaleEftVirmanFisiOlustur(accountSummaryItem);
                        }
                    }
                    else if (accountSummaryItem.VoucherType == 3 || accountSummaryItem.VoucherType == 6)
                    {
                        // Types 3 and 6 that reach this point are sent as a one-row list to the
                        // same method the grouped path uses.
                        errorMessage = ProcessHelper.BankaBorcAlacakFisiOlustur(new List<DorlevelAccountSummaryData> { accountSummaryItem });
                    }
                    else if (accountSummaryItem.VoucherType == 4 || accountSummaryItem.VoucherType == 5)
                    {
                        errorMessage = ProcessHelper.CekSenetFisiOlustur(accountSummaryItem);
                    }
                    else if (accountSummaryItem.VoucherType == 8)
                    {
                        errorMessage = ProcessHelper.KasaFisiOlustur(accountSummaryItem);
                    }
                    // A voucher type matched by none of the branches leaves errorMessage empty
                    // from BeforeSave, so such a row still goes through AfterSave and is counted.
                    if (string.IsNullOrEmpty(errorMessage) && !dialogVirmanNo)
                    {
                        AfterSave(accountSummaryItem, null);
                        fisCount++;
                    }
                    else
                    {
                        gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "TransactionResult", errorMessage);
                    }
                }
                else
                {
                    gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "TransactionResult", errorMessage);
                }
            }

            return fisCount;
        }

        /// <summary>
        /// Records the row as paired, reads back its slip number, and updates the grid. The general
        /// explanation is chosen in this order: the row's own GeneralExplanation, then the
        /// genelAciklama argument, then Description. FisOlustur passes null, so its rows skip the
        /// middle choice.
        /// </summary>
        private void AfterSave(DorlevelAccountSummaryData accountSummaryItem, string genelAciklama)
        {
            ProcessHelper.VoucherTypeTable.InsertTable(accountSummaryItem.UniqueId, accountSummaryItem.VoucherType, (int)DataStatus.Paired, false);
            // The slip number is looked up by UniqueId, with the voucher type passed for both type
            // arguments and DebitOrCredit alongside.
            accountSummaryItem.ErpFicheNo = ProcessHelper.GetFicheNoByUniqueId(accountSummaryItem.UniqueId, (TransactionVoucherType)accountSummaryItem.VoucherType, (TransactionVoucherType)accountSummaryItem.VoucherType, accountSummaryItem.DebitOrCredit);

            // Check and bill rows get their bank, customer, salesperson, project and reference
            // columns filled from the stored check/bill records.
            if (accountSummaryItem.VoucherType == 4 || accountSummaryItem.VoucherType == 5)
                SetCheckBillColumns(accountSummaryItem.UniqueId, accountSummaryItem.SelectedIndex, accountSummaryItem.DebitOrCredit, accountSummaryItem.VoucherType);

            if (accountSummaryItem.VoucherType == 1 || accountSummaryItem.VoucherType == 2)
            {
                // Bank cards are updated only after a successful save, and only for types 1 and 2
                // with a manually entered bank code.
                if (accountSummaryItem.BankCodeManual)
                    ProcessHelper.UpdateBankCard(accountSummaryItem);
            }

            gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "ErpFicheNo", accountSummaryItem.ErpFicheNo);
            gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "TransactionResult", "Aktarım Yapıldı");
            gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "Status", EnumHelper.GetDescription(DataStatus.Paired));
            if (!string.IsNullOrEmpty(accountSummaryItem.GeneralExplanation))
            {
                genelAciklama = accountSummaryItem.GeneralExplanation;
            }
            else if (string.IsNullOrEmpty(genelAciklama))
            {
                genelAciklama = accountSummaryItem.Description;
            }

            gridView.SetRowCellValue(accountSummaryItem.SelectedIndex, "GeneralExplanation", genelAciklama);
        }

        /// <summary>
        /// Returns the first failing rule's message, or an empty string when every rule passes;
        /// callers treat an empty result as valid.
        /// </summary>
        private string BeforeSave(DorlevelAccountSummaryData accountSummaryItem)
        {
            if (string.IsNullOrEmpty(accountSummaryItem.NetHesCode))
            {
                return "Banka Hesap Kodu bulunamadı. Banka Hesap Kayıtlarında " + accountSummaryItem.AccountIban + " iban nolu hesabı kontrol ediniz.";
            }

            // Project, accounting reference and salesperson codes are required only while their
            // grid columns are visible. Types 4 and 5 are exempt from these checks.
            if (accountSummaryItem.VoucherType != 4 && accountSummaryItem.VoucherType != 5)
            {
                if (colProjectCode.Visible && string.IsNullOrEmpty(accountSummaryItem.ProjectCode))
                {
                    return "Proje uygulaması açık olduğundan, her kayıt için proje kodu seçimi zorunludur!";
                }
                if (colMuhRefCode.Visible && string.IsNullOrEmpty(accountSummaryItem.MuhRefCode))
                {
                    return "Muhasebe uygulaması açık olduğundan, her kayıt için muhasebe referans kodu seçimi zorunludur!";
                }
                if (colPlasiyerCode.Visible && string.IsNullOrEmpty(accountSummaryItem.PlasiyerCode))
                {
                    return "Plasiyer uygulaması açık olduğundan, her kayıt için plasiyer kodu seçimi zorunludur!";
                }
            }
            // This else-if chain reports at most one type-specific error. A type 3 row with an
            // accounting code still reaches the Dekont serial check. Types 4 and 5 are checked for
            // the check/bill number only when the Dekont serial is present.
            if (accountSummaryItem.VoucherType == 1 && (string.IsNullOrEmpty(accountSummaryItem.ErpCustomerCode) && string.IsNullOrEmpty(accountSummaryItem.ErpBankCode)))
            {
                return "ERP Cari Hesap bilgisi veya ERP Banka Kodu bilgisi zorunludur.";
            }
            else if (accountSummaryItem.VoucherType == 2 && string.IsNullOrEmpty(accountSummaryItem.ErpBankCode))
            {
                return "ERP Banka Kodu bilgisi zorunludur.";
            }
            else if (accountSummaryItem.VoucherType == 3 && string.IsNullOrEmpty(accountSummaryItem.AccountingCode))
            {
                return "ERP Muhasebe Kodu bilgisi zorunludur.";
            }
            else if ((accountSummaryItem.VoucherType == 3 || accountSummaryItem.VoucherType == 4 || accountSummaryItem.VoucherType == 5 || accountSummaryItem.VoucherType == 6) && string.IsNullOrEmpty(accountSummaryItem.DekontSeriNo))
            {
                return "Dekont Seri No bilgisi zorunludur. Lütfen Online Hesap Özeti Uygulaması -> Kural Tanımları ekranından doldurunuz.";
            }
            else if ((accountSummaryItem.VoucherType == 4 || accountSummaryItem.VoucherType == 5) && string.IsNullOrEmpty(accountSummaryItem.ErpCheckBillNo))
            {
                return "ERP Çek/Senet No bilgisi zorunludur.";
            }

            // Type 6 rows also require the codes that their TransactionSlipSettings fill in. When
            // the settings are null, the ?. makes each condition false and the checks are skipped.
            if (accountSummaryItem.VoucherType == 6)
            {
                if (!string.IsNullOrEmpty(accountSummaryItem.TransactionSlipSettings?.AccountingReferenceCode) && string.IsNullOrEmpty(accountSummaryItem?.MuhRefCode))
                {
                    return "Muhasebe uygulaması açık olduğundan, her kayıt için muhasebe referans kodu seçimi zorunludur!";
                }
                if (!string.IsNullOrEmpty(accountSummaryItem.TransactionSlipSettings?.PlasiyerCode) && string.IsNullOrEmpty(accountSummaryItem?.PlasiyerCode))
                {
                    return "Plasiyer uygulaması açık olduğundan, her kayıt için plasiyer kodu seçimi zorunludur!.";
                }
                if (!string.IsNullOrEmpty(accountSummaryItem.TransactionSlipSettings?.ProjectCode) && string.IsNullOrEmpty(accountSummaryItem?.ProjectCode))
                {
                    return "Proje uygulaması açık olduğundan, her kayıt için proje kodu seçimi zorunludur!";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the stored check/bill records for the row and writes their distinct values into
        /// grid cells, joined with ";".
        /// </summary>
        private void SetCheckBillColumns(string uniqueId, int selectedIndex, string debitOrCredit, int voucherType)
        {
            // Starts at 1 so that a voucher type other than 4 or 5 still reads the first detail
            // kind.
            int voucherTypeDetail = 1;

            if (voucherType == 4)
            {
                // "Credit", "Alacak" and "A" count as credit. Type 4 maps to 1 for credit and 2
                // otherwise; type 5 maps to 3 and 4. A type 5 row with "B" therefore gets 4.
                voucherTypeDetail = (debitOrCredit == "Credit" || debitOrCredit == "Alacak" || debitOrCredit == "A") ? 1 : 2;
            }

            if (voucherType == 5)
            {
                voucherTypeDetail = (debitOrCredit == "Credit" || debitOrCredit == "Alacak" || debitOrCredit == "A") ? 3 : 4;
            }

            List<CheckBillModel> checkBillDatas = ProcessHelper.GetCheckBillDekontFromTable(uniqueId, voucherTypeDetail);
            // Details 1 and 3 take VirmanHesapKodu and BorcCariKodu; details 2 and 4 take
            // BankaKodu and ScVerilenK.
            gridView.SetRowCellValue(selectedIndex, "ErpBankCode", voucherTypeDetail == 1 || voucherTypeDetail == 3
                ? string.Join(";", checkBillDatas.Select(s => s.VirmanHesapKodu).Distinct().ToList())
                : string.Join(";", checkBillDatas.Select(s => s.BankaKodu).Distinct().ToList()));

            gridView.SetRowCellValue(selectedIndex, "ErpCustomerCode", voucherTypeDetail == 1 || voucherTypeDetail == 3
                ? string.Join(";", checkBillDatas.Select(s => s.BorcCariKodu).Distinct().ToList())
                : string.Join(";", checkBillDatas.Select(s => s.ScVerilenK).Distinct().ToList()));

            // Distinct drops repeats, so two records with the same salesperson code give one
            // value. An empty list writes empty strings.
            gridView.SetRowCellValue(selectedIndex, "PlasiyerCode", string.Join(";", checkBillDatas.Select(s => s.PlasiyerCode).Distinct().ToList()));
            gridView.SetRowCellValue(selectedIndex, "ProjectCode", string.Join(";", checkBillDatas.Select(s => s.ProjectCode).Distinct().ToList()));
            gridView.SetRowCellValue(selectedIndex, "MuhRefCode", string.Join(";", checkBillDatas.Select(s => s.MuhRefCode).Distinct().ToList()));
        }

        /// <summary>
        /// Opens the focused row's ERP slip with false as the second argument; rows without a slip
        /// number are ignored.
        /// </summary>
        private void ficInceleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DorlevelAccountSummaryData selectedRow = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
            if (selectedRow != null && !string.IsNullOrEmpty(selectedRow.ErpFicheNo))
            {
                ProcessHelper.OpenErpSlip(selectedRow, false);
            }
        }

        /// <summary>
        /// Same as the handler above but passes true to OpenErpSlip.
        /// </summary>
        private void fisDegistirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedRow = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
            if (selectedRow != null && !string.IsNullOrEmpty(selectedRow.ErpFicheNo))
            {
                ProcessHelper.OpenErpSlip(selectedRow, true);
            }
        }
    }
}
