/*
 * Describes one surgical-team assignment: a staff member, their role, the procedure and its
 * patient, linked through LanTruoc to a previous assignment. sophut carries the gap in minutes
 * between the two and is set from outside. Every *_LanTruoc property and cungbenhnhan read
 * straight through LanTruoc, so LanTruoc must be assigned before any of them is read. That
 * includes a grid reading all generated columns.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.ENVPhauThuat
{
    #region SFW_GetEntity
    public class Ekippt
    {
        [Display(AutoGenerateField = true, Name = "ID", Description = "ID Phẫu thuật (ekippt)")]
        public string id { get; set; }                 //ekippt.id
        [Display(AutoGenerateField = true, Name = "Mã NV", Description = "Mã nhân viên (ekippt)")]
        public string manv { get; set; }               //ekippt.manv
        /// <summary>
        /// The full name arrives already joined from holot and ten; the class never splits or
        /// rebuilds it.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "NV thực hiện", Description = "Họ tên nhân viên thực hiện (dmnhanvien)")]
        public string hotennv { get; set; }            //dmnhanvien.holot + ' ' + dmnhanvien.ten
        [Display(AutoGenerateField = true, Name = "Loại CV", Description = "Loại công việc (ekippt)")]
        public string loai { get; set; }               //ekippt.loai
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng, dịch vụ (phauthuat)")]
        public string macls { get; set; }              //phauthuat.macls
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên cận lâm sàng, dịch vụ (dmnhanvien)")]
        public string tencls { get; set; }
        [Display(AutoGenerateField = true, Name = "Giờ BĐ", Description = "Ngày giờ bắt đầu (phauthuat)")]
        public DateTime ngaygiobd { get; set; }        //phauthuat.ngaygiobd
        [Display(AutoGenerateField = true, Name = "Giờ KT", Description = "Ngày giờ kết thúc (phauthuat)")]
        public DateTime ngaygiokt { get; set; }        //phauthuat.ngaygiokt
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân (phauthuat)")]
        public string mabn { get; set; }               //phauthuat.mabn
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh (phauthuat)")]
        public string makb { get; set; }               //phauthuat.makb
        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án (phauthuat)")]
        public string maba { get; set; }               //phauthuat.maba
        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị (phauthuat)")]
        public string madv { get; set; }               //phauthuat.madv
        [Display(AutoGenerateField = true, Name = "Bệnh nhân", Description = "Họ tên bệnh nhân (dmbenhnhan)")]
        public string hotenbn { get; set; }            //dmbenhnhan.holot + ' ' + dmbenhnhan.ten
        [Display(AutoGenerateField = true, Name = "Ngày sinh con", Description = "Ngày sinh thông tin con (ttcon)")]
        public DateTime? ngaysinh { get; set; }        //ttcon.ngaysinh
        [Display(AutoGenerateField = true, Name = "Kho CLS", Description = "Kho cận lâm sàng (dmbenhnhan)")]
        public string Kho { get; set; }
        [Display(AutoGenerateField = true, Name = "Số phút", Description = "Số phút giữa 2 lần thực hiện gần nhất (-1: thực hiện lần đầu trong kỳ báo cáo)")]
        public decimal sophut { get; set; }
        [Display(AutoGenerateField = true)]
        public bool cungbenhnhan { get { return mabn + makb + maba == LanTruoc.mabn + LanTruoc.makb + LanTruoc.maba?true:false;} }
        [Display(AutoGenerateField = true)]
        public Ekippt LanTruoc { get; set; }
        [Display(AutoGenerateField = true, Name = "Giờ BĐ", Description = "Ngày giờ bắt đầu lần trước (phauthuat)")]
        public DateTime? ngaygiobd_LanTruoc { get { return LanTruoc.ngaygiobd; } }
        [Display(AutoGenerateField = true, Name = "Giờ BĐ", Description = "Ngày giờ bắt đầu lần trước (phauthuat)")]
        public DateTime? ngaygiokt_LanTruoc { get { return LanTruoc.ngaygiokt; } }
        [Display(AutoGenerateField = true, Name = "Mã BA", Description = "Mã bệnh án lần trước (phauthuat)")]
        public string maba_LanTruoc { get { return LanTruoc.maba; } }
        [Display(AutoGenerateField = true, Name = "Mã BN", Description = "Mã bệnh nhân lần trước (phauthuat)")]
        public string mabn_LanTruoc { get { return LanTruoc.mabn; } }
        [Display(AutoGenerateField = true, Name = "Mã KB", Description = "Mã khám bệnh lần trước (phauthuat)")]
        public string makb_LanTruoc { get { return LanTruoc.makb; } }
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng, dịch vụ lần trước (phauthuat)")]
        public string macls_LanTruoc { get { return LanTruoc.macls; } }
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng, dịch vụ lần trước (phauthuat)")]
        public string tencls_LanTruoc { get { return LanTruoc.tencls; } }
        [Display(AutoGenerateField = true, Name = "Bệnh nhân Lần trước", Description = "Bệnh nhân lần trước (phauthuat)")]
        public string hotenbn_LanTruoc { get { return LanTruoc.hotenbn; } }
        [Display(AutoGenerateField = true, Name = "Ngày sinh con", Description = "Ngày sinh thông tin con lần trước (ttcon)")]
        public DateTime? ngaysinh_LanTruoc { get { return LanTruoc.ngaysinh; } }
    }
    #endregion
}
