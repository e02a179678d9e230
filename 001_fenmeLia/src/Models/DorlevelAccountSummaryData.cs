/*
 * Holds one bank account movement together with the ERP codes, voucher type and status attached to
 * it; DisplayName attributes give the Turkish column labels. Most members are plain settable
 * properties, while FicheType, DebitOrCredit, StringAmount and StringBalance are computed on each
 * read from VoucherType, Type, Amount, Balance and Currency, so they never need to be kept in sync
 * by hand.
 */
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Utility;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class DorlevelAccountSummaryData
    {
        [DisplayName("Tarih")]
        public DateTime Date { get; set; }
        [DisplayName("Saat")]
        public string Time { get; set; }

        [DisplayName("Açıklama")]
        public string Description { get; set; }

        [DisplayName("İşlem Tipi")]
        public string ProcessType { get; set; }

        [DisplayName("Tutar")]
        public double Amount { get; set; }

        /// <summary>
        /// Nullable, so a missing rate stays null rather than defaulting to zero.
        /// </summary>
        [DisplayName("Döviz Kuru")]
        public double? CurrencyRate { get; set; }

        [DisplayName("İşlem Tipi")]
        public string TransactionCode { get; set; }

        [DisplayName("Karşı Hesap Bank-Şube Kodu")]
        public string ReceiverBankBranchCode { get; set; }

        [DisplayName("Karşı Hesap No/Iban")]
        public string ReceiverAccountIban { get; set; }

        [DisplayName("ERP Banka Hesap Kodu")]
        public string ErpBankCode { get; set; }

        [DisplayName("ERP Cari Hesap Kodu")]
        public string ErpCustomerCode { get; set; }

        [DisplayName("ERP Çek/Senet No")]
        public string ErpCheckBillNo { get; set; }

        /// <summary>
        /// Casts the stored int VoucherType to TransactionVoucherType and returns that member's
        /// description through EnumHelper, so changing VoucherType changes this label at once.
        /// </summary>
        [DisplayName("Fiş Türü")]
        public string FicheType => EnumHelper.GetDescription((TransactionVoucherType)VoucherType);

        [DisplayName("Erp Kredi Kartı No")]
        public string ErpCreditCardNo { get; set; }

        [DisplayName("Durum")]
        public string Status { get; set; }

        [DisplayName("ERP Fiş No")]
        public string ErpFicheNo { get; set; }

        [DisplayName("Para Birimi")]
        public string Currency { get; set; }
        public bool BankCodeManual { get; set; }
        public bool CustomerCodeManual { get; set; }
        /// <summary>
        /// Returns "A" only when Type is exactly "Credit" or "Alacak", case-sensitive; null counts
        /// as empty, so null, "", "Debit" or "credit" all give "B".
        /// </summary>
        public string DebitOrCredit => (Type ?? "") == "Credit" || (Type ?? "") == "Alacak" ? "A" : "B";
        public string DebtorIban { get; set; }
        public string ReceiverIban { get; set; }
        public string UniqueId { get; set; }
        public string ReceiverBankCode { get; set; }
        public string ReceiverBranchCode { get; set; }
        public string ReceiverAccountNo { get; set; }
        public string TransactionDateTime { get; set; }
        public int VoucherType { get; set; }
        public string Type { get; set; }
        [DisplayName("Tutar")]
        public string StringAmount => Amount.ToString("#,##0.00", new System.Globalization.NumberFormatInfo() { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }) + " " + Currency;
        [DisplayName("Güncel Bakiye")]
        public string StringBalance => Balance != null ? Balance?.ToString("#,##0.00", new System.Globalization.NumberFormatInfo() { NumberDecimalSeparator = ",", NumberGroupSeparator = "." }) + " " + Currency : "";
        [DisplayName("Proje Kodu")]
        public string ProjectCode { get; set; }
        [DisplayName("Muhasebe Ref. Kodu")]
        public string MuhRefCode { get; set; }
        [DisplayName("Plasiyer Kodu")]
        public string PlasiyerCode { get; set; }

        public bool HasVoucherTypeChanged { get; set; }

        [DisplayName("ERP Muhasebe Kodu")]
        public string AccountingCode { get; set; }
        public string DekontSeriNo { get; set; }

        [DisplayName("Genel Açıklama")]
        public string GeneralExplanation { get; set; }

        [DisplayName("Dekont No")]
        public string DekontNo { get; set; }

        [DisplayName("Erp Kasa Kodu")]
        public string ErpSafeDepositCode { get; set; }

        /// <summary>
        /// Nullable like CurrencyRate, while OppositeCurrType below is a plain int that starts at
        /// zero.
        /// </summary>
        [DisplayName("Karşı Hesap Döviz Kuru")]
        public double? OppositeCurrAmount { get; set; }

        [DisplayName("Karşı Hesap Para Birimi")]
        public string OppositeCurr { get; set; }

        public int OppositeCurrType { get; set; }

        [DisplayName("İşlem Durumu")]
        public string TransactionResult { get; set; }
        public int SelectedIndex { get; set; }
        public string MissingField { get; set; }

        /// <summary>
        /// Balance is a nullable decimal while Amount is a double, so the two strings are formatted
        /// from different numeric types.
        /// </summary>
        [DisplayName("Güncel Bakiye")]
        public decimal? Balance { get; set; }
        public string BankDekontNo { get; set; }
        public bool IsNonTransferable { get; set; }

        [DisplayName("Banka")]
        public string AccountBankName { get; set; }

        [DisplayName("Hesap No/Iban")]
        public string AccountIban { get; set; }

        public string AccountId { get; set; }
        public string AccountNumber { get; set; }
        public string AccountBankCode { get; set; }
        public string AccountBankId { get; set; }
        public string AccountCurrency { get; set; }
        public string NetHesCode { get; set; }
        public string NetBankCode { get; set; }


        [DisplayName("TransactionSlipSettings")]
        public SlipSettings TransactionSlipSettings { get; set; }
    }
}
