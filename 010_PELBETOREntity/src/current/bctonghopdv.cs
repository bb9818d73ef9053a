/*
 * Holds a madv with its report name tendv_bc, a thutu sort key and a numeric visible flag, plus
 * visibleBool, which reads and writes that flag as a bool.
 */
namespace PELBETOR.Entity.current
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class bctonghopdv
    {
        public bctonghopdv() {}
        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị (current.dmdonvi)", GroupName = "varchar(20)")]
        public string madv { set; get; }     
        
        [Display(Name = "Tên ĐV trên báo cáo", Description = "Tên đơn vị thể hiện trên báo cáo tổng hợp theo dịch vụ", GroupName = "varchar (255)")]        
        public string tendv_bc { get; set; }

        [Display(Name = "Thứ tự", Description = "Thứ tự sắp xếp (tăng dần)", GroupName = "numeric(2,0)")]
        public decimal thutu { get; set; }

        
        /// <summary>
        /// visible is marked AutoGenerateField = false, so UI generators that honor that flag show
        /// only visibleBool and edit visible through it.
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Thể hiện", Description = "Thể hiện trên báo cáo (0: Không thể hiện, 1: Thể hiện)", GroupName = "numeric(1,0)")]        
        public decimal visible { get; set; }

        [Display(Name = "Thể hiện", Description = "Thể hiện trên báo cáo (0: Không thể hiện, 1: Thể hiện)")]
        public bool visibleBool
        {
            get
            {                
                // Decimal equality ignores trailing zeros, so 1 and 1.00 both read as true, while
                // any other value, such as 0 or 2, reads as false.
                return visible.Equals(1.0m) ? true : false;
            }
            set
            {
                // Only 1 or 0 is ever written: a stored 2 reads as false, and setting visibleBool
                // to true then turns it into 1.
                if (value == true)
                    visible = 1.0m;
                else visible = 0.0m;                
            }
        }

    }

}
