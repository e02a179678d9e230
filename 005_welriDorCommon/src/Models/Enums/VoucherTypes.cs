namespace welriDor.Common.Models.Enums
{
    /// <summary>
    /// The cloud app's names for the voucher kinds of a statement line, by the TransactionVoucherType
    /// value each stands for: the two transfer kinds take an opposite currency amount, the bank
    /// kinds a receipt number, the card payment a credit card and the cash payment a safe
    /// deposit.
    /// </summary>
    public enum VoucherTypes : short
    {
        ApprovedEmployeeExpenses = 1,
        CompanyExpenses = 2,
        EmployeeExpensesSource = 3,
        CompanyCreditCardPaymentIn = 6,
        CompanyCashPayment = 8
    }
}
