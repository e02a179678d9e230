/*
 * Four form kinds, customer or own, for cheques and Pnotes, each with a Turkish display text in
 * its Description attribute.
 */
using System.ComponentModel;

namespace welriDor.Common.Models.Enums
{
    public enum ChequePnoteFormType
    {
        [Description("Müşteri Çekleri")] CustomerCheques,
        [Description("Kendi Çeklerimiz")] OwnCheques,
        [Description("Müşteri Senetleri")] CustomerPnotes,
        [Description("Kendi Senetlerimiz")] OwnPnotes
    }
}
