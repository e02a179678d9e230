/*
 * Pairs an account code with a bank code; both start null.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class NetHesModel
    {
        public string NetHesCode { get; set; }
        public string NetBankCode { get; set; }
        public NetHesModel()
        {
        }
    }
}
