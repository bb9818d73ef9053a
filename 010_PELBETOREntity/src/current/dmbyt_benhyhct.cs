/*
 * Holds one row of the dmbyt_benhyhct list: a nullable numeric stt plus six string columns, among
 * them the ma_yhct and maicd10 codes and several names of up to 500 characters, each with its
 * column type in Display.GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_benhyhct
    {

        public dmbyt_benhyhct()
        {

        }

        [Display(GroupName = "numeric(10,0)")]
        public Nullable<decimal> stt { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string ma_yhct { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string ten_benh_yhct { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string maicd10 { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string ten_benh_hien_dai { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string ten_mau_0102 { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string chuong { get; set; }

    }

}
