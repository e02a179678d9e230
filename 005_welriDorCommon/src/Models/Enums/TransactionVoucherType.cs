/*
 * Transaction voucher kinds numbered 1 to 9, each with a Turkish display text in its Description
 * attribute. No member is 0, so an unset value or default(TransactionVoucherType) names no defined
 * kind.
 */
using System.ComponentModel;

namespace welriDor.Common.Models.Enums
{
    public enum TransactionVoucherType
    {
        [Description("Havale/EFT Fişi")]
        HavaleEft = 1,

        [Description("Virman")]
        Transfer = 2,

        [Description("Banka İşlem Fişi")]
        Other = 3,

        [Description("Çek Tahsil/Ödeme Fişi")]
        Check = 4,

        [Description("Senet Tahsil/Ödeme Fişi")]
        Bill = 5,

        [Description("Kredi Kartı Fişi")]
        CreditCard = 6,

        [Description("Hizmet Faturası")]
        ServiceInvoice = 7,

        [Description("Kasa İşlem Fişi")]
        SafeDeposit = 8,

        [Description("Mahsup Fişi")]
        Offset = 9,
    }
}
