using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Người có quan hệ với bệnh nhân (bạn tình, con...).
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_quanhe
    {
        public long? oid { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string id { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string id_quanhe { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal? namsinh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? nhiemhiv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? dieutriarv { get; set; }
        [Display(GroupName = "varchar")]
        public string noidieutriarv { get; set; }
    }
}
