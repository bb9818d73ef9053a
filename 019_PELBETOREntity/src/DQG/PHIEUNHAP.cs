/*
 * Data shapes for a Phieunhap document, made of header values and a chi_tiet list of ChiTietPN
 * lines. Dates are kept as strings. Quantities and prices are Int64, so fractional amounts cannot
 * be represented.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class ChiTietPN
    {
        [PELBETOR(IsEmpty=false)]
         public string ma_thuoc { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string ten_thuoc { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string so_lo { get; set; }
        public string ngay_san_xuat { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string han_dung { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string so_dklh { get; set; }
        /// <summary>
        /// Whole numbers only. A quantity such as 2.5 cannot be stored in so_luong or don_gia.
        /// </summary>
        public Int64 so_luong { get; set; }
        public Int64 don_gia { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string don_vi_tinh { get; set; }

    }

    /// <summary>
    /// Stock receipt. Detail lines in ChiTietPN marked IsEmpty=false are the fields the PELBETOR
    /// attribute treats as required; ngay_san_xuat carries no such mark.
    /// </summary>
    public class Phieunhap
    {
        public string ma_phieu { get; set; }
        public string ma_co_so { get; set; }
        public string ngay_nhap { get; set; }
        /// <summary>
        /// Int32 type code. It is 0 when not assigned.
        /// </summary>
        public Int32 loai_phieu_nhap { get; set; }
        public string ghi_chu { get; set; }
        public string ten_co_so_cung_cap { get; set; } 
        /// <summary>
        /// Has no initializer, so it is null until the caller assigns a list.
        /// </summary>
        public List<ChiTietPN> chi_tiet { get; set; }
    }



}
