/*
 * Mutable data holder for one check or bill entry with its number, due date, local and foreign
 * amounts and ERP codes; DisplayName attributes give Turkish labels for the members shown to
 * users.
 */
using NetOpenX50;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class CheckBillModel
    {
        [DisplayName("Çek/Senet No")]
        public string CheckBillNo { get; set; }

        [DisplayName("Vade Tarihi")]
        public DateTime DueDate { get; set; }

        [DisplayName("Tutar")]
        public double Amount { get; set; }
        public string PlasiyerCode { get; set; }
        public string ProjectCode { get; set; }
        public string MuhRefCode { get; set; }

        [DisplayName("Seri No")]
        public string SeriNo { get; set; }
        /// <summary>
        /// These codes carry no DisplayName, so they get no Turkish label.
        /// </summary>
        public string ScVerilenK { get; set; }
        public string BankaKodu { get; set; }
        public string VirmanHesapKodu { get; set; }
        public string BorcCariKodu { get; set; }
        public string Description { get; set; }

        [DisplayName("Para Birimi")]
        public string Currency { get; set; }

        [DisplayName("Dövizli Tutar")]
        public double DovTutar { get; set; }

        [DisplayName("Döviz Cinsi")]
        public string DovCinsi { get; set; }
        public string ScYeri { get; set; }
        /// <summary>
        /// Defaults to csMCEK, the zero member of TCekSenType, until set.
        /// </summary>
        public TCekSenType CekSenType { get; set; }
        public int DOVTIP { get; set; }

        public double DEKTUTAR { get; set; }

        public double DEKDOVTUT { get; set; }
    }
}
