/*
 * Holds one visit's timeline for a waiting-time report. It covers registration, examination, the
 * earliest lab, imaging and function-test orders with their result times, and the waits and
 * durations derived from them. Every time after NgayDK is nullable, so a step with no value can
 * stay null rather than take a default date. Durations are stored as given and never recomputed
 * from the dates in this class, so the caller keeps them consistent.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.ThoiGianKB
{
    #region SFW_GetEntity
    public class chitiet
    {
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã số bệnh nhân")]
        public string MaBN { get; set; }       //dkc.mabn
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã số khám bệnh")]
        public string MaKB { get; set; }       //dkc.makb
        [Display(AutoGenerateField = true, Name = "Họ tên bệnh nhân", Description = "Họ tên bệnh nhân")]
        public string HoTenBN { get; set; }    //upper(p.holot + ' ' + p.ten) 
        [Display(AutoGenerateField = true, Name = "Tên đối tượng", Description = "Đối tượng bệnh nhân")]
        public string TenDT { get; set; }      //dt.tendt
        [Display(AutoGenerateField = true, Name = "Ngày đăng ký", Description = "Ngày đăng ký")]
        public DateTime NgayDK { get; set; }     //dkc.ngaydk
        [Display(AutoGenerateField = true, Name = "Ngày khám bệnh", Description = "Ngày khám bệnh")]
        public DateTime? NgayKB { get; set; }     //pt.ngay
        [Display(AutoGenerateField = true, Name = "Chỉ định XN", Description = "Ngày giờ chỉ định xét nghiệm (nhỏ nhất nếu chỉ định nhiều XN)")]
        public DateTime? NgayCDXN { get; set; }   //xn.ngaygio
        [Display(AutoGenerateField = true, Name = "Kết quả XN", Description = "Ngày giờ trả kết quả xét nghiệm")]
        public DateTime? NgayXN { get; set; }     //xn.ngaygioketqua
        [Display(AutoGenerateField = true, Name = "Chỉ định HA", Description = "Ngày giờ chỉ định CĐHA (nhỏ nhất nếu chỉ định nhiều CĐHA)")]
        public DateTime? NgayCDHA { get; set; }   //ha.ngaygiobd
        [Display(AutoGenerateField = true, Name = "Kết quả HA", Description = "Ngày giờ trả kết quả chẩn đoán hình ảnh")]
        public DateTime? NgayHA { get; set; }     //ha.ngaygiokt
        [Display(AutoGenerateField = true, Name = "Chỉ định TDCN", Description = "Ngày giờ chỉ định TDCN (nhỏ nhất nếu chỉ định nhiều TDCN)")]
        public DateTime? NgayCDCN { get; set; }   //cn.giobd
        [Display(AutoGenerateField = true, Name = "Kết quả CN", Description = "Ngày giờ trả kết quả thăm dò chức năng")]
        public DateTime? NgayCN { get; set; }     //cn.giokt
        [Display(AutoGenerateField = true, Name = "Kết thúc khám", Description = "Ngày giờ kết thúc khám bệnh")]
        public DateTime? NgayKT { get; set; }     //pt.ketthuc
        [Display(AutoGenerateField = true, Name = "Thời gian KB", Description = "Thời gian Khám bệnh từ lúc đăng ký đến lúc khám bệnh")]
        public TimeSpan? ThoiGianKB { get; set; } //DATEDIFF(SECOND, dkc.ngaydk, pt.ngay) AS tg_kb
        [Display(AutoGenerateField = true, Name = "Thời gian XN", Description = "Thời gian xét nghiệm từ lúc chỉ định đến trả kết quả xét nghiệm")]
        public TimeSpan? ThoiGianXN { get; set; }  //DATEDIFF(SECOND, xn.ngaygio, xn.ngaygioketqua) AS tg_xn
        [Display(AutoGenerateField = true, Name = "Thời gian HA", Description = "Thời gian CĐHA từ lúc chỉ định đến trả kết quả CĐHA")]
        public TimeSpan? ThoiGianHA { get; set; }  //DATEDIFF(SECOND, ha.ngaygiobd, ha.ngaygiokt) AS tg_ha
        [Display(AutoGenerateField = true, Name = "Thời gian CN", Description = "Thời gian TDCN từ lúc chỉ định đến trả kết quả TDCN")]
        public TimeSpan? ThoiGianCN { get; set; }  //DATEDIFF(SECOND, CN.ngaygiobd, CN.giokt) AS tg_cn
        [Display(AutoGenerateField = true, Name = "Tổng thời gian khám", Description = "Tổng thời gian khám bệnh")]
        public TimeSpan? ThoiGianKham { get; set; }//ei.tgkham
        [Display(AutoGenerateField = true, Name = "Thời gian chờ HA", Description = "Thời gian từ lúc chỉ định đến lúc thực hiện")]
        public TimeSpan? ThoiGianChoHA { get; set; }  //DATEDIFF(SECOND, ha.ngaygio, ha.ngaygiobd) AS cho_ha
        [Display(AutoGenerateField = true, Name = "Thời gian chờ CN", Description = "Thời gian từ lúc chỉ định đến lúc thực hiện")]
        public TimeSpan? ThoiGianChoCN { get; set; }  //DATEDIFF(SECOND, CN.ngaygio, CN.giobd) AS cho_cn
        [Display(AutoGenerateField = true, Name = "Thời gian chờ XN", Description = "Thời gian từ lúc chỉ định đến lúc thực hiện")]
        public TimeSpan? ThoiGianChoXN { get; set; }  //v_xn.tg_xn_cho
        [Display(AutoGenerateField = false)]
        public DateTime? NgayRatoa  { get; set; }  //dr.ngay
        [Display(AutoGenerateField = false)]
        public DateTime? NgayIntoa { get; set; }  //r.ngayin
    }
    #endregion
}
