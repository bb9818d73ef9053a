/*
 * Carries one flat record made of string fields, one date and four decimal amounts, all as public
 * settable properties with no logic or checks, so whatever builds it decides every value. The
 * parameterless constructor lets a mapper or serializer create an empty instance and then set
 * properties by name. Unset strings stay null, the decimals stay 0 and ngaypt stays
 * DateTime.MinValue, so a reader cannot tell a missing date or amount from a real one.
 */
using Newtonsoft.Json;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
namespace PELBETOR.Entity.HosHrm.EPTTT
{
    public class dschitiet
    {
        public dschitiet() { }
        public string maba { get; set; }
        public string mabn { get; set; }
        public string hoten { get; set; }
        public string diachi { get; set; }
        public string gioitinh { get; set; }
        public string tuoibn { get; set; }
        public string bhyt { get; set; }
        public string tinhhinhpt { get; set; }
        public string madv { get; set; }
        public string tendv { get; set; }
        public string chandoan { get; set; }
        public DateTime ngaypt { get; set; }
        public string macls { get; set; }
        public string tencls { get; set; }
        public string tencls_tt50 { get; set; }
        public string maloai { get; set; }
        public string tenppvc { get; set; }
        public string id { get; set; }
        public string manv { get; set; }
        public string loai { get; set; }
        public string hotennv { get; set; }   
        public string thuchien_chinh { get; set; }
        public string thuchien_phu { get; set; }
        public string thuchien_giupviec { get; set; }
        public string ptloai { get; set; }
        public string hinhthuc { get; set; }
        public string tenloai { get; set; }

        public string cls_maloai { get; set; }
        public string pt_maloai { get; set; }
        public string ek_maloai { get; set; }
        /// <summary>
        /// tien, loaipt_tien, dongia and thanhtien_vtth are stored side by side, and none is
        /// computed from another here.
        /// </summary>
        public decimal tien { get; set; }
        public decimal loaipt_tien { get; set; }

        public string macc_hanhnghe_cv2348 { get; set; }
        public decimal dongia { get; set; }

        public decimal thanhtien_vtth { get; set; }
    }
}
