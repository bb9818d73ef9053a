/*
 * Plain data classes for an account record and the facility details attached to it, with no logic
 * beyond constructors. InfoAccount combines one Infobenhvien, one Infonhathuoc and a list of
 * InfoIp entries, plus its own code and connection text. Most properties on the nested classes
 * carry a PELBETOR attribute whose field_description holds a display label. InfoDKFile is a
 * separate flat, all-string row with no attributes.
 */
using PELBETOR.Common;
using RestSharp;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class InfoAccount
    {
        /// <summary>
        /// Creates the nested objects and the list up front, so Benhvien, Nhathuoc, DsIp, Ipketnoi
        /// and Idcomment are never null on a new instance and callers can fill them directly.
        /// mabvbh is not set and starts as null.
        /// </summary>
        public InfoAccount()
        {
            this.Benhvien = new Infobenhvien();
            this.Nhathuoc = new Infonhathuoc();
            this.DsIp = new List<InfoIp>();
            this.Ipketnoi = "";
            this.Idcomment = "";
        }
        public string mabvbh { get; set; }
        public Infobenhvien Benhvien { get; set; }
        public Infonhathuoc Nhathuoc { get; set; }
        /// <summary>
        /// Holds any number of addresses. InfoDKFile instead carries at most three, in ip1 to ip3.
        /// </summary>
        public List<InfoIp> DsIp { get; set; }
        /// <summary>
        /// Ipketnoi also exists on Infonhathuoc and Infobenhvien as separate properties. Nothing in
        /// these classes copies one value to another.
        /// </summary>
        public string Ipketnoi { get; set; }
        public string Idcomment { get; set; }
    }

    public class InfoIp
    {
        public InfoIp()
        {
            // stt is nullable, but the constructor sets it to 0 through default(decimal), so a new
            // InfoIp reads 0 rather than null. ip and ghichu start as empty strings.
            this.stt = (decimal)default(decimal);
            this.ip = "";
            this.ghichu = "";
        }
        [PELBETOR(field_description = "STT")]
        public decimal? stt { get; set; }

        [PELBETOR(field_description = "Địa chỉ IP")]
        public string ip { get; set; }

        [PELBETOR(field_description = "Ghi chú")]
        public string ghichu { get; set; }

    }

    public class Infonhathuoc
    {
        /// <summary>
        /// Only stt (set to 0) and tennhathuoc (set to "") are initialized. mabvbh, the address
        /// fields and every contact field stay null until assigned.
        /// </summary>
        public Infonhathuoc()
        {
            this.stt = (decimal)default(decimal);
            this.tennhathuoc = "";
        }

        [PELBETOR(field_description = "Mã số")]
        public string mabvbh { get; set; }

        [PELBETOR(field_description = "STT")]
        public decimal? stt { get; set; }

        [PELBETOR(field_description = "Tên nhà thuốc")]
        public string tennhathuoc { get; set; }

        [PELBETOR(field_description = "Tỉnh")]
        public string tinh { get; set; }

        [PELBETOR(field_description = "Mã Tỉnh")]
        public string idtinh { get; set; }

        [PELBETOR(field_description = "Huyện")]
        public string huyen { get; set; }

        [PELBETOR(field_description = "Mã Huyện")]
        public string idhuyen { get; set; }

        [PELBETOR(field_description = "Xã")]
        public string xa { get; set; }

        [PELBETOR(field_description = "Mã Xã")]
        public string idxa { get; set; }

        [PELBETOR(field_description = "Địa chỉ")]
        public string diachi { get; set; }

        [PELBETOR(field_description = "Số đăng ký nhà thuốc")]
        public string sodangkynhathuoc { get; set; }

        [PELBETOR(field_description = "Giấy phép kinh doanh")]
        public string giayphepkinhdoanh { get; set; }

        [PELBETOR(field_description = "Loại hình nhà thuốc")]
        public string loaihinhnhathuoc { get; set; }

        [PELBETOR(field_description = "Tên người đại diện")]
        public string tendaidien { get; set; }


        [PELBETOR(field_description = "Chứng minh nhân dân NĐD")]
        public string cmndaidien { get; set; }

        [PELBETOR(field_description = "Số điên thoại NĐD")]
        public string dienthoaidaidien { get; set; }

        [PELBETOR(field_description = "Email")]
        public string emaildaidien { get; set; }

        [PELBETOR(field_description = "Người chịu trách nhiệm")]
        public string tenchiutrachnhiem { get; set; }

        [PELBETOR(field_description = "Số chứng chỉ hành nghề")]
        public string chungchihanhnghe { get; set; }

        [PELBETOR(field_description = "Trình độ chuyên môn")]
        public string chuyenmonchiutrachnhiem { get; set; }

        [PELBETOR(field_description = "SĐT người chịu trách nhiệm")]
        public string dienthoaichiutrachnhiem { get; set; }

        [PELBETOR(field_description = "Email người chịu trách nhiệm")]
        public string mailchiutrachnhiem { get; set; }

        [PELBETOR(field_description = "IP kết nối")]
        public string Ipketnoi { get; set; }

    }

    /// <summary>
    /// stt is a string here, unlike the decimal? stt in Infonhathuoc and InfoIp. The empty
    /// constructor leaves every property null.
    /// </summary>
    public class Infobenhvien
    {

        public Infobenhvien()
        {
        }

        [PELBETOR(field_description = "Mã số")]
        public string mabvbh { get; set; }

        [PELBETOR(field_description = "STT")]
        public string stt { get; set; }

        [PELBETOR(field_description = "Mã cơ sở khám bệnh")]
        public string macskcb { get; set; }

        [PELBETOR(field_description = "Tên cơ sở khám bệnh")]
        public string tencskcb { get; set; }

        [PELBETOR(field_description = "Loại bệnh viện (Hạng bv)")]
        public string loaibenhvien { get; set; }

        [PELBETOR(field_description = "Tỉnh")]
        public string tinh { get; set; }

        [PELBETOR(field_description = "Mã Tỉnh")]
        public string idtinh { get; set; }

        [PELBETOR(field_description = "Huyện")]
        public string huyen { get; set; }

        [PELBETOR(field_description = "Mã Huyện")]
        public string idhuyen { get; set; }

        [PELBETOR(field_description = "Xã")]
        public string xa { get; set; }

        [PELBETOR(field_description = "Mã Xã")]
        public string idxa { get; set; }

        [PELBETOR(field_description = "Địa chỉ")]
        public string diachi { get; set; }

        [PELBETOR(field_description = "Tuyến")]
        public string tuyenbv { get; set; }

        [PELBETOR(field_description = "IP kết nối")]
        public string Ipketnoi { get; set; }
    }

    /// <summary>
    /// Flat row in which every value is a string, including stt. The empty constructor leaves all
    /// of them null, and no property carries a PELBETOR attribute.
    /// </summary>
    public class InfoDKFile
    {
        public InfoDKFile()
        {
        }

        public string stt { get; set; }

        public string mabvbh { get; set; }

        public string tendv { get; set; }

        public string ip1 { get; set; }

        public string ip2 { get; set; }

        public string ip3 { get; set; }

        public string tennhathuoc { get; set; }

        public string sodangky { get; set; }

        public string loaihinh { get; set; }

        public string idtinh { get; set; }

        public string idhuyen { get; set; }

        public string diachi { get; set; }

        public string tennguoidaidien { get; set; }

        public string tennguoichiutrachnhiem { get; set; }

        public string chungchihanhnghe { get; set; }

    }

}
