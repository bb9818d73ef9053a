/*
 * Declares three data rows with no behaviour: a service line with its insurance price, ratio and
 * catalog price; a visit with its main and secondary diagnosis codes; and a service catalog entry
 * paired with its parent entry.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EFixXml
{
    #region SFW_GetEntity
    public class fix_tile_congkham
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public string madv { get; set; }
        public string maphong { get; set; }
        public DateTime ngaykcb { get; set; }
        public decimal giabh { get; set; }
        public decimal tile { get; set; }
        /// <summary>
        /// Holds giabh, giabhdm and tile side by side, but nothing here relates them, so any check
        /// between price and ratio is left to the caller.
        /// </summary>
        public decimal giabhdm { get; set; }
    }
    #endregion

    #region SFW_GetEntity
    public class fix_psdangky_maicdp
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public DateTime ngaydk { get; set; }
        public DateTime ngayinphieu { get; set; }
        public string maicd { get; set; }
        public string kqcdoan { get; set; }
        public string maicdp { get; set; }
        /// <summary>
        /// maicdp and maicdp_dung are separate fields; the class keeps both as given and never
        /// copies one into the other.
        /// </summary>
        public string maicdp_dung { get; set; }
    }
    #endregion

    #region SFW_GetEntity
    public class fix_dmcls_macls_byt
    {
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã CLS (con)")]
        public string macls { get; set; }             //dmcls.macls
        /// <summary>
        /// Parent key of the child row, hidden from generated columns. macls_cha shows the parent's
        /// own code, taken from the joined parent row.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string macha { get; set; }             //dmcls.macha
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên CLS (con)")]
        public string tencls { get; set; }            //dmcls.tencls
        [Display(AutoGenerateField = true, Name = "Mã BYT", Description = "Mã BYT (con)")]
        public string macls_byt { get; set; }         //dmcls.macls_byt
        [Display(AutoGenerateField = true, Name = "Mã CLS cha", Description = "Mã CLS (cha)")]
        public string macls_cha { get; set; }         //dmcls_cha.macls
        [Display(AutoGenerateField = true, Name = "Tên CLS cha", Description = "Tên CLS cha")]
        public string tencls_cha { get; set; }        //dmcls_cha.tencls
        [Display(AutoGenerateField = true, Name = "Mã BYT cha", Description = "Mã BYT (cha)")]
        public string macls_byt_cha { get; set; }     //dmcls_cha.macls_byt
    }
    #endregion
}
