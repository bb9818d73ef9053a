/*
 * Data shapes for a PhieuXuat document with a chi_tiet list of ChiTietPX lines. ChiTietPX repeats
 * the fields and IsEmpty=false markings of ChiTietPN as a separate type. Dates are strings and
 * amounts are Int64.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class ChiTietPX
    {
        [PELBETOR(IsEmpty = false)]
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
        public Int64 so_luong { get; set; }
        public Int64 don_gia { get; set; }
        [PELBETOR(IsEmpty = false)]
        public string don_vi_tinh { get; set; }
    }

    public class PhieuXuat
    {
        public string ma_phieu { get; set; }
        public string ma_co_so { get; set; }
        public string ngay_xuat { get; set; }
        /// <summary>
        /// Int32 type code. It is 0 when not assigned.
        /// </summary>
        public Int32 loai_phieu_xuat { get; set; }  
        public string ghi_chu { get; set; }
        public string ten_co_so_nhan { get; set; }
        /// <summary>
        /// Null until assigned, because there is no initializer.
        /// </summary>
        public List<ChiTietPX> chi_tiet { get; set; }
    }
}
