/*
 * Plain data class HoadonGPP holds string header fields and a hoa_don_chi_tiet list of
 * HoaDonChiTiet lines. It has no constructor, so the list is null until assigned.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class HoadonGPP
    {
        public string ma_hoa_don { get; set; }
        public string ma_co_so { get; set; }

        public string  ma_don_thuoc_quoc_gia { get; set; }

        public string ngay_ban { get; set; }
        public string ho_ten_nguoi_ban { get; set; }
        public String ho_ten_khach_hang { get; set; }
        public List<HoaDonChiTiet> hoa_don_chi_tiet { get; set; }
    }

}
