/*
 * Plain data class for one row, with each property mirroring a column. Each property's Display
 * GroupName holds the column's SQL type as text rather than a display group. There is no logic,
 * and the parameterless constructor leaves every string null and every decimal at 0.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbenhvien
    {
        public dmbenhvien() { }

        [Display(GroupName = "varchar(20)")]
        public string mabv { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string tenbv { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string diachi { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string dienthoai { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string email { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string website { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string masyt { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string maloai { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string matinh { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string hang { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string fax { get; set; }

        /// <summary>
        /// numeric(1,0) allows one digit and no fraction, so bhyt, like the other numeric(1,0)
        /// columns here, fits -9 to 9 even though decimal accepts far larger values.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal chuyenvien { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal tuyencmkt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal cskcb { get; set; }
        
        [Display(GroupName = "numeric(1,0)")]
        public decimal cungtuyen { get; set; }

        /// <summary>
        /// numeric(10,0) allows up to ten integer digits, the same type dmdantoc gives its
        /// id_syt_hcm.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal id_syt_hcm { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }

        [Display(GroupName = "varchar(50)")]
        public string mahuyen { get; set; }
    }
}
