/*
 * Mutable data holder for one check transfer line; TARIH is kept as text, so no date format is
 * enforced here.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class DorlevelCheckTransferModel
    {
        public int DOVIZTIPI { get; set; }
        public double TUTAR { get; set; }
        public string BA { get; set; }

        public string TARIH { get; set; }
        public string NETHESKODU { get; set; }
        public int LINENR { get; set; }
        public DorlevelCheckTransferModel()
        {
        }
    }
}
