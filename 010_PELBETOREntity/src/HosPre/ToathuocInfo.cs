/*
 * Gathers what prescription printing needs into ToathuocInfo. Its constructor creates the document
 * fields (Chungtu), system flags (TSystem), logo and mavach bytes (TLogo), signature bytes
 * (TChuky) and doctor fields (Nhanvien), so none of these five parts is null after construction.
 * Chungtu sets all its text fields to "" and its numbers to 0, TSystem sets only tt05, and the
 * byte arrays start null. enumLoaiToa selects the prescription kind and defaults to ToaThuong.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.HosPre
{
    /// <summary>
    /// Wrapper passed to prescription printing. Three classes here, Chungtu, Nhanvien and this one,
    /// share their names with other classes in PELBETOR.Entity.HosMed, so code importing both
    /// namespaces must qualify them.
    /// </summary>
    public class ToathuocInfo
    {
        public ToathuocInfo()
        {
            Chungtu = new Chungtu();
            System = new TSystem();
            Logo = new TLogo();
            Chuky = new TChuky();
            Nhanvien = new Nhanvien();
        }

        public Chungtu Chungtu { get; set; }
        /// <summary>
        /// Inside ToathuocInfo the simple name System binds to this property, not to the System
        /// namespace, so framework types used in this class must be written with global::System.
        /// </summary>
        public TSystem System { get; set; }
        public TLogo Logo { get; set; }
        public TChuky Chuky { get; set; }
        public Nhanvien Nhanvien { get; set; }

        public enum LoaiToa
        {
            ToaThuong = 0,
            ToaNghien = 1,
            ToaHuongThan = 2,
        };
        /// <summary>
        /// This is a public field rather than a property, so binding that reads only properties
        /// will not see it; it starts at ToaThuong, the zero value.
        /// </summary>
        public LoaiToa enumLoaiToa;
    }

    /// <summary>
    /// Prescription document fields. This is a different class from PELBETOR.Entity.HosMed.Chungtu.
    /// </summary>
    public class Chungtu
    {
        public string chandoan { get; set; } = "";
        public string chedoan { get; set; } = "";
        public string cachuong { get; set; } = "";
        public string cmnd { get; set; } = "";
        public string cmndqh { get; set; } = "";
        public string congkhoan { get; set; } = "";
        public string diachi { get; set; } = "";
        public string dienthoai { get; set; } = "";
        public string dienthoaibn { get; set; } = "";
        public string dienthoaiqh { get; set; } = "";
        public string dotdieutri { get; set; } = "";
        public string dvtuoi { get; set; } = "";
        public string ghichu { get; set; } = "";
        public string giayks { get; set; } = "";
        public string gioitinh { get; set; } = "";
        public string handung { get; set; } = "";
        public string hotenbn { get; set; } = "";
        public string mabn { get; set; } = "";
        public string makb { get; set; } = "";
        public string madonthuoc { get; set; } = "";
        public string maicd { get; set; } = "";
        public string mayhct { get; set; } = "";
        public string ngaysinh { get; set; } = "";
        public string nguoinhan { get; set; } = "";
        public string phantram { get; set; } = "";
        public string sinhhoat { get; set; } = "";
        public string soct { get; set; } = "";
        public decimal songayuong { get; set; } = 0;
        public decimal songayuongN { get; set; } = 0;
        public decimal songayuongHT { get; set; } = 0;
        public string sophieu { get; set; } = "";
        public string soyte { get; set; } = "";
        public string subtitle { get; set; } = "";
        public string taikhamngaykhi { get; set; } = "";
        public string tenbv { get; set; } = "";
        public string tenkhoa { get; set; } = "";
        public string tenphong { get; set; } = "";
        public string thebhyt { get; set; } = "";
        public string title { get; set; } = "";
        public decimal tuoi { get; set; } = 0;
        public decimal cannang { get; set; } = 0;
        /// <summary>
        /// ngayin, ngaytaikham and taikham have no initializer and get "" only from the
        /// constructor. ngayky is a DateTime and stays at default(DateTime), 1 January of year 1,
        /// until set.
        /// </summary>
        public string ngayin { get; set; }
        public DateTime ngayky { get; set; }
        public string ngaytaikham { get; set; }
        public string taikham { get; set; }

        public string chidinhcls { get; set; } = "";

        public string chidinhclsbhyt { get; set; } = "";

        /// <summary>
        /// Repeats most of the initializer assignments. These run after the initializers, so the
        /// result is the same "", but they also cover the three text fields that lack an
        /// initializer. makb is not reassigned here and keeps the "" from its initializer.
        /// </summary>
        public Chungtu()
        {
            this.chandoan = "";
            this.chedoan = "";
            this.cachuong = "";
            this.cmnd = "";
            this.cmndqh = "";
            this.congkhoan = "";
            this.diachi = "";
            this.dienthoai = "";
            this.dienthoaibn = "";
            this.dienthoaiqh = "";
            this.dotdieutri = "";
            this.dvtuoi = "";
            this.ghichu = "";
            this.giayks = "";
            this.gioitinh = "";
            this.handung = "";
            this.hotenbn = "";
            this.mabn = "";
            this.madonthuoc = "";
            this.maicd = "";
            this.mayhct = "";
            this.ngaysinh = "";
            this.nguoinhan = "";
            this.phantram = "";
            this.sinhhoat = "";
            this.soct = "";
            this.songayuong = 0;
            this.songayuongN = 0;
            this.songayuongHT = 0;
            this.sophieu = "";
            this.soyte = "";
            this.subtitle = "";
            this.taikhamngaykhi = "";
            this.tenbv = "";
            this.tenkhoa = "";
            this.tenphong = "";
            this.thebhyt = "";
            this.title = "";
            this.taikham = "";
            this.ngaytaikham = "";
            this.ngayin = "";
            this.chidinhcls = "";
            this.chidinhclsbhyt = "";
        }
    }

    public class Nhanvien
    {
        /// <summary>
        /// Both fields start as "", so a fresh instance prints blanks.
        /// </summary>
        public string hotenbs { get; set; } = "";
        public string taikhoan { get; set; } = "";
    }

    public class TSystem
    {
        /// <summary>
        /// Only tt05 is set. toathuocthang, tt44 and inclstrongtoa stay null until a caller assigns
        /// them, so string comparisons on them must allow null.
        /// </summary>
        public TSystem()
        {
            this.tt05 = "";
        }
        public string tt05 { get; set; }
        public string toathuocthang { get; set; }
        public string tt44 { get; set; }
        public string inclstrongtoa { get; set; }
    }
    public class TLogo
    {
        public TLogo() { }
        /// <summary>
        /// Both buffers start null; no size or format is enforced.
        /// </summary>
        public byte[] byteLogo { get; set; }
        public byte[] byteMavach { get; set; }
    }

    public class TChuky
    {
        public TChuky() { }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public byte[] byteChuky { get; set; }
    }
}
