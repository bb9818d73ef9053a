using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Quá trình điều trị: mỗi lần khám của bệnh nhân ARV.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_qtdieutri
    {
        public long? oid { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mabenhan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madieutri { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaydt { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaykt { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayhen { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manv { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? cannang { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? chieucao { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? bmi { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? mach { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? nhietdo { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string huyetap { get; set; }
        [Display(GroupName = "numeric(10,2)")]
        public decimal? nhiptho { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? ho { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sot { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? sutcan { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? mohoi { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? khacct { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? ktrieuchung { get; set; }
        [Display(GroupName = "varchar")]
        public string khacghiro { get; set; }
        [Display(GroupName = "varchar")]
        public string trieuchung { get; set; }
        [Display(GroupName = "varchar")]
        public string gdlamsang { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string idketqua { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string idtinhtrang { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoan { get; set; }
        [Display(GroupName = "varchar")]
        public string kqcdoanp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maicd { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maicdp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manoichuyen { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaykdlao { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaykllao { get; set; }
        [Display(GroupName = "numeric(5,0)")]
        public decimal? sllao { get; set; }
        [Display(GroupName = "varchar")]
        public string kqsllao { get; set; }
        [Display(GroupName = "varchar")]
        public string nguoinhalinhthuoc { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string ttdangky { get; set; }
        [Display(GroupName = "varchar")]
        public string viemganghiro { get; set; }
        [Display(GroupName = "varchar")]
        public string diff { get; set; }
    }
}
