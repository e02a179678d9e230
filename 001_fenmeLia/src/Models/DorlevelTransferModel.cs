/*
 * Minimal transfer record: date as a string, a double amount and an integer currency.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class DorlevelTransferModel
    {
        public string Date { get; set; }
        public double Amount { get; set; }
        public int Curr { get; set; }
    }
}
