/*
 * Shapes imported rows. chitietcls is one test order line with patient details and a result, and
 * tonghopbn groups such lines under one patient record. chidinhclsCon extends current.chidinhcls
 * with a list of further current.chidinhcls rows, forming a parent-child order.
 */
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosAdmin.EImportTPXls
{
    public class chitietcls
    {
        public string SoPhieuyeucau { get; set; }
        public string Sobhyt { get; set; }
        public string MaBenhNhan { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// An OLE Automation date serial: the whole part counts days and the fraction is the time
        /// of day, so x.5 is noon. ngaycd converts it on every read and throws ArgumentException if
        /// the number is outside the range DateTime.FromOADate accepts.
        /// </summary>
        public double NgayChiDinh { get; set; }
        public DateTime ngaycd { get { return DateTime.FromOADate(NgayChiDinh); } }

        public string TenBenhNhan { get; set; }
        public string GioiTinh { get; set; }
        public double NamSinh { get; set; }
        public string DiaChi { get; set; }
        public string MaDoiTuong { get; set; }
        public string MaBacSi { get; set; }
        public string MaKhoaPhong { get; set; }
        public string MaDichVu { get; set; }
        public string TenDichVu { get; set; }
        public string Ketqua { get; set; }
    }

    public class tonghopbn
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string holot { get; set; }
        public string ten { get; set; }
        public decimal gioitinh { get; set; }
        public DateTime ngaysinh { get; set; }
        public string diachi { get; set; }
        public string ngaydk { get; set; }
        public List<chitietcls> lstChiTiet { get; set; }
    }
    public class chidinhclsCon : current.chidinhcls
    {
        public List<current.chidinhcls> lstChidinhclsCon { get; set; }
    }
}
