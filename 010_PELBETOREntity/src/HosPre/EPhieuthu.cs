/*
 * Holds the data for one printed prescription. Toathuoc carries patient, diagnosis and header
 * text, with attached lists of pshdxn drug lines, logo images and signature images. Every scalar
 * field starts as "" or 0, so a fresh Toathuoc prints blanks instead of failing on null. The three
 * lists have no initializer and stay null until assigned.
 */
using PELBETOR.Common;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosPre
{
    public class Toathuoc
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

        public string hotenbs { get; set; } = "";

        public string mabn { get; set; } = "";

        public string madonthuoc { get; set; } = "";

        public string maicd { get; set; } = "";

        public string ngayin { get; set; } = "";

        public string ngayky { get; set; } = "";

        public string ngaysinh { get; set; } = "";

        public string ngaytaikham { get; set; } = "";

        public string nguoinhan { get; set; } = "";

        public string phantram { get; set; } = "";

        public string sinhhoat { get; set; } = "";

        public string soct { get; set; } = "";

        /// <summary>
        /// songayuong, tuoi and cannang are decimals defaulting to 0, unlike the text fields around
        /// them.
        /// </summary>
        public decimal songayuong { get; set; } = 0;

        public string sophieu { get; set; } = "";

        public string soyte { get; set; } = "";

        public string subtitle { get; set; } = "";

        public string taikhamngaykhi { get; set; } = "";

        public string taikhoan { get; set; } = "";

        public string tenbv { get; set; } = "";

        public string tenkhoa { get; set; } = "";

        public string tenphong { get; set; } = "";

        public string thebhyt { get; set; } = "";

        public string title { get; set; } = "";

        public decimal tuoi { get; set; } = 0;

        public decimal cannang { get; set; } = 0;

        /// <summary>
        /// Pshdxn, Logo and Chuky are null on a new Toathuoc, so code that adds to or iterates them
        /// must assign a list first.
        /// </summary>
        public List<pshdxn> Pshdxn { get; set; }

        public List<Logo> Logo { get; set; }

        public List<Chuky> Chuky { get; set; }
    }

    public class pshdxn
    {
        public string cachuong { get; set; } = "";

        public string dvt { get; set; } = "";

        public string khongtheodon { get; set; } = "";

        public string lieu_dung { get; set; } = "";

        public string mahh { get; set; } = "";

        public string maloai { get; set; } = "";

        /// <summary>
        /// soluong and soluong1 are numeric while soluongstr is separate text; none of them is
        /// derived from another here.
        /// </summary>
        public decimal soluong { get; set; } = 0;

        public decimal soluong1 { get; set; } = 0;

        public string soluongstr { get; set; } = "";

        public string stt { get; set; } = "";

        public string tenhc { get; set; } = "";

        public string tenhh { get; set; } = "";

        public decimal thanhtien { get; set; } = 0;
    }

    public class Logo
    {
        public Logo() { }

        /// <summary>
        /// Both image buffers start as null; the class holds raw bytes and does not check their
        /// format.
        /// </summary>
        public byte[] logo { get; set; }
        public byte[] mavach { get; set; }
    }

    public class Chuky
    {
        public Chuky() { }

        /// <summary>
        /// Signature bytes; null until assigned.
        /// </summary>
        public byte[] chuky { get; set; }
    }
}
