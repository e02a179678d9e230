namespace welriDor.Common.Models.Enums
{
    /// <summary>
    /// Progress of a statement line as WELRIDOR_VOUCHERTYPE.Status keeps it; the values are those
    /// of DataStatus that 001 stores there.
    /// </summary>
    public enum ProgressStatus
    {
        NonTransferable = 3
    }
}
