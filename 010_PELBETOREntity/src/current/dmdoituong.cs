/*
 * Defines a plain data record tagged "current", each auto-property annotated with column type text
 * in Display's GroupName. Unlike the other records, most numeric members here are plain decimal
 * rather than decimal?.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdoituong
    {
         public dmdoituong()
		{ }
        [Display(GroupName = "varchar(10)")]
        public string madt { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tendt { get; set; }
        /// <summary>
        /// tienck and the decimals after it are non-nullable, so a new instance reads 0 and cannot
        /// show a missing value; numeric(6,0) allows whole numbers up to 999999 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal tienck { get; set; }
        [Display(GroupName = "numeric(6,0)")]
        public decimal tienckdv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal cothe { get; set; }
        [Display(GroupName = "numeric(6,0)")]
        public decimal tienskb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ma_medisoft { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal id_syt_hcm { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal kttck { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ktdongchitra01 { get; set; }
        /// <summary>
        /// sdnguonkhac is the only nullable numeric member here, so its null stays distinct from 0.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sdnguonkhac { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string loaidt { get; set; }
    }
}
