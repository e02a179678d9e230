namespace fenmeLia.Models
{
    /// <summary>
    /// The dashboard's projected totals as the page reads them: customer and bank debits and
    /// credits, and the cash on hand (BankTitle). Amounts are the database's text.
    /// </summary>
    public class ApproximateData
    {
        public string Debt { get; set; }
        public string CreditBalance { get; set; }
        public string BankTitle { get; set; }
    }
}
