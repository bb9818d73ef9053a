/*
 * Carries the filter choices for fee and service summary reports. These are the kind of visit, the
 * ledger type, several enum switches for grouping and display, and string fields named for SQL IN
 * lists of service, room, store, test-type and package codes. Nothing here builds or checks those
 * strings.
 */
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using System;
using System.Collections.Generic;
using v_LoaiKCB = PELBETOR.Entity.Enum.Hos.v_LoaiKCB;

namespace PELBETOR.Entity.Common
{
	public class EHosFeesBC
	{
		public EHosFeesBC()
		{
		}

		public v_LoaiKCB vLoaiKCB { get; set; }
        
		public Enum.HosFees.Reports.v_LoaiBL vLoaiBL { get; set; }
		public Enum.HosFees.Reports.TongHopDV.v_CoTDvTN vCoTDvTN { get; set; }
		public Enum.HosFees.Reports.TongHopDV.v_LoaiTongHop vLoaiTongHop { get; set; }
		public Enum.HosFees.Reports.TongHopDV.v_TheHien vTheHien { get; set; }
		public Enum.HosFees.Reports.TongHopDV.v_Thuoc_ChiTietKhoChanLoaiXN vThuoc_ChiTietKhoChanLoaiXN { get; set; }
		public Enum.HosFees.Reports.TongHopDV.v_LoaiVPNhaThuoc vLoaiVPNhaThuoc { get; set; }
		/// <summary>
		/// This is a list form of vLoaiVPNhaThuoc that allows several values at once. The class
		/// does not keep it in step with the single value.
		/// </summary>
		public List<Enum.HosFees.Reports.TongHopDV.v_LoaiVPNhaThuoc> vLoaiVPNhaThuocList { get; set; }

		public string TongHopDV_SqlIN_MaDV { get; set; }
		public string TongHopDV_SqlIN_MaPhong { get; set; }
		public string TongHopDV_SqlIN_KhoCLS { get; set; }
		public string TongHopDV_SqlIN_LoaiCLS { get; set; }
		public string TongHopDV_SqlIN_LoaiGoiSanh { get; set; }
	}
}
