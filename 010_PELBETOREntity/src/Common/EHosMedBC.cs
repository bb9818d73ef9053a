/*
 * Holds the text needed by stock reports: inventory-count committee lists, receiving-record
 * signers, and invoice and voucher fields with the issuing and receiving units and staff. It also
 * keeps static lists of movement-type codes that callers use to sort codes into issue or receipt.
 */
using PELBETOR.Common;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.Common
{
	public class EHosMedBC
	{
		public EHosMedBC()
		{
		}

		// 1. Kiểm kê
		public string makhocp { get; set; }
		public string tenkhocp { get; set; }
		public string tendv { get; set; }
		public string kiemke_dshoidong { get; set; }
		public string kiemke_dschucvu { get; set; }
		public string kiemke_daidien { get; set; }
		public string kiemke_kktaikho { get; set; }
		public string kiemke_tenhh_tt22 { get; set; }

		// 2. Biên bản kiểm nhập
		public string bbkiemnhap_phiatren { get; set; }
		public string bbkiemnhap_dshoten { get; set; }
		public string bbkiemnhap_dschucvu { get; set; }
		public string bbkiemnhap_dsghichu { get; set; }

		// 3. Hóa đơn chứng từ
		public string bc_maso { get; set; }
		public string bc_so { get; set; }
		public string bc_thongtu { get; set; }
		public DateTime bc_ngayhd { get; set; }
		public string bc_sohd { get; set; }
		public string bc_kyhieu { get; set; }
		public string bc_ghichu { get; set; }
		/// <summary>
		/// Builds the line "Ngày dd tháng MM năm yyyy" from bc_ngayhd, formatting each part with
		/// its own dd, MM or yyyy pattern. It returns empty text only when IsNotNull rejects the
		/// date.
		/// </summary>
		public string bc_ngayhd_ngaythangnam
		{
			get {
				if (bc_ngayhd.IsNotNull()) return "Ngày {0} tháng {1} năm {2}".toVFormat(
					bc_ngayhd.toStringChuan("dd"),
					bc_ngayhd.toStringChuan("MM"),
					bc_ngayhd.toStringChuan("yyyy")
				);
				else return "";
			}
		}
		public string bc_xuatkho_madv { get; set; }
		public string bc_xuatkho_tendv { get; set; }
		public string bc_xuatkho_manv { get; set; }
		public string bc_xuatkho_hotennv { get; set; }
		public string bc_nhapkho_madv { get; set; }
		public string bc_nhapkho_tendv { get; set; }
		public string bc_nhapkho_manv { get; set; }
		public string bc_nhapkho_hotennv { get; set; }

		// Các danh sách loại xuất nhập

		public static List<String> loaixn_all = new List<String> { "xtx", "xth", "xkh", "xbl", "xbb", "xkp", "xhb","ndt", "nkl", "xnb", "xql", "nkp", "ntx", "nls", "nkt", "tto", "xtt", "ttt", "ntt" };
		/// <summary>
		/// loaixn_all above holds exactly the 19 codes that appear in this list or in loaixn_nhap.
		/// All three lists are static and shared by every instance.
		/// </summary>
		public static List<String> loaixn_xuat = new List<String> {"xql", "xtx", "xth", "xkh", "xbl", "xnb", "xbb", "nkl", "xtt", "xkp", "xhb" };
		/// <summary>
		/// Four codes (xql, xnb, nkl, xtt) appear both here and in loaixn_xuat, so a check against
		/// both lists can place one code on both sides.
		/// </summary>
		public static List<String> loaixn_nhap = new List<String> {"ndt" , "nkl", "xnb", "xql", "nkp", "ntx", "nls","nkt", "tto", "xtt", "ttt", "ntt" };

	}
}
