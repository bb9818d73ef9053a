/*
 * Builds, as text, one SQL SELECT that reads treatment-process rows for one patient and one ARV
 * record, without running it. Each row of lorrinor_qtdieutri is joined to its registration and to
 * lookup tables for accident, unit, patient category, staff and hospital. Each output column is
 * aliased to a member name of Lan_kham, Kham_hiv or Chi_so_hieu_sinh, so one flat row carries
 * values for all three targets. Many columns are fixed constants or are derived through CASE
 * expressions. The caller supplies the identifiers and executes the returned text.
 */
using System;
using PELBETOR;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.lorrinor;
using PELBETOR.Entity.Lorrinor.XmlArv;

namespace PELBETOR.Adapter.Lorrinor {
	public partial class ALorrinorXml {
		/// <summary>
		/// Returns the query text for patient mabn and ARV record maba_arv; makb optionally narrows
		/// the result to a single visit. Table names come from O.OfTable, and column and alias
		/// names come from O2.OfName using the member the lambda selects, applied to the class
		/// fields currentObj, lan_kham, kham_hiv and chi_so_hieu_sinh.
		/// </summary>
		public string xSQLLanKham_QTDieuTri(string mabn, string maba_arv, string makb = "") {
			// The statement is built up in this string one fragment at a time, in the order the
			// columns appear in the SELECT list.
			var r_s = "";
			try {
				r_s = "";
				r_s += " SELECT ";
				// Each fragment follows the pattern source column AS target member name, with
				// toVFormat filling {0} and {1}. Here the visit key makb becomes the Ma_lk column.
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.makb), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_lk));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.mabn), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_bn));
				// Card, registering hospital and validity dates come from the joined registration
				// row dk. When no registration matches, these columns are null.
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.mathe), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_the));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.mabvdk), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_dkbd));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.ngaybd), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Gt_the_tu));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.ngaykt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Gt_the_den));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.dtss), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_khuvuc));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.ngaymienct), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Mien_cung_ct));
				// The diagnosis code and name columns are emitted as empty strings. The treatment
				// row's own diagnosis values appear later under the qtdieutri_ aliases.
				r_s += "     '' AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_benh));
				r_s += "     '' AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ten_benh));
				r_s += "     '' AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_benhkhac));
				// The CASE branches are tested in order. With tinhtrang = 1 the result is 2
				// whatever tuyen holds; otherwise a nonzero tuyen gives 3, and anything else gives
				// 1. For example, tinhtrang 0 and tuyen 2 yield 3.
				r_s += "     CAST(CASE WHEN dk.tinhtrang = 1 THEN 2 ";
				r_s += "               WHEN dk.tuyen <> 0 THEN 3 ";
				r_s += "               ELSE 1 END AS decimal) AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_lydo_vvien));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.manoigt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_noi_chuyen));
				// A missing or empty accident code gives 0. Otherwise the mapped code from dmnntn
				// is used, falling back to 0 when that lookup finds no row.
				r_s += "     CAST((CASE WHEN COALESCE(tainan.mann,'') = '' THEN 0 ELSE COALESCE(nntainan.ma_tai_nan_cv2348,0) END) AS decimal) AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_tai_nan));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngaydt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ngay_vao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngaykt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ngay_ra));
				// The number of treatment days is the constant 1 for every row.
				r_s += "     1 AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.So_ngay_dtri));
				// idketqua has no table prefix, so it resolves only while no other joined table
				// has a column of that name.
				r_s += "     {0} AS {1},".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.idketqua), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ket_qua_dtri));
				// idtinhtrangkt is compared as text after COALESCE. '5' maps to 2, '3' to 3 and
				// '4' to 4; null and any other value map to 1.
				r_s += "     CASE WHEN COALESCE(qtdieutri.{0},'')='5' THEN CAST(2 as decimal) ".toVFormat("idtinhtrangkt");
				r_s += "          WHEN COALESCE(qtdieutri.{0},'')='3' THEN CAST(3 as decimal) ".toVFormat("idtinhtrangkt");
				r_s += "          WHEN COALESCE(qtdieutri.{0},'')='4' THEN CAST(4 as decimal) ".toVFormat("idtinhtrangkt");
				r_s += "          ELSE 1 END AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Tinh_trang_rv));
				// The payment date is taken from the registration date dk.ngaydk.
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.ngaydk), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ngay_ttoan));
				// All the cost and payment total columns that follow are the constant decimal 0.
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_thuoc));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_thuoc_bh));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_thuoc_nguon_arv));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_thuoc_nguon_cdc));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_thuoc_nguon_ctmtqg));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_vtyt));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_vtyt_bh));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_tongchi));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_bntt));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_bncct));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_bhtt));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_nguonkhac));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_ngoaids));
				r_s += "     CAST(0 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.T_so_tien_dt_bhyt));
				// The settlement month and year come from the registration's thangkt and namkt
				// columns.
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.thangkt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Thang_qt));
				r_s += "     dk.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<psdangky>(currentObj.psdangky, x => x.namkt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Nam_qt));
				// The visit type is the constant decimal 2 on every row.
				r_s += "     CAST(2 as decimal) AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_loai_kcb));
				// The department code comes from a unit joined only when loaidv = 1. With no match
				// the value becomes an empty string.
				r_s += "     COALESCE(dv.ma_khoa_cv2348,'') AS {0},".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_khoa));
				// The facility code is the mabvbh parameter value turned into a literal by
				// toPgVAR. Every row gets the same value.
				r_s += "     {0} AS {1}, ".toVFormat(HOSSytem.GetThamSo("mabvbh").toPgVAR(), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_cskcb));
				r_s += "     {0} AS {1}, ".toVFormat("0".toPgVAR(), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.Ma_pttt_qt));
				// From here the aliases target Kham_hiv members instead of Lan_kham members.
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ttdangky), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Tinh_trang_dk));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.viemganghiro), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Vien_gan_ghi_ro));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.khacghiro), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Trieu_chung_khac_ghi_ro));
				// The examination category is dmdoituong.bhyt for the row's madt. It is null when
				// madt has no match.
				r_s += "     dt.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<dmdoituong>(currentObj.dmdoituong, x => x.bhyt), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Doi_tuong_kham));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.gdlamsang), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Gd_lam_sang_hiv));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.sllao), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Sang_loc_lao));
				// The first symptom flag equal to 1 decides the code, checked in the order
				// ktrieuchung, ho, sot, sutcan, mohoi. For example, ho = 1 and sot = 1 give 1,
				// because ho is tested first. Null flags count as 0, and when no flag is 1 the
				// result is 5.
				r_s += "     CASE WHEN COALESCE(qtdieutri.{0},0) = 1 THEN 0 ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ktrieuchung));
				r_s += "          WHEN COALESCE(qtdieutri.{0},0) = 1 THEN 1 ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ho));
				r_s += "          WHEN COALESCE(qtdieutri.{0},0) = 1 THEN 2 ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.sot));
				r_s += "          WHEN COALESCE(qtdieutri.{0},0) = 1 THEN 3 ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.sutcan));
				r_s += "          WHEN COALESCE(qtdieutri.{0},0) = 1 THEN 4 ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.mohoi));
				r_s += "          ELSE 5 END ";
				r_s += "          AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Trieu_chung_lao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.khacct), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Trieu_chung_lao_khac));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.kqsllao), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Kq_xn_lao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngaykdlao), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ngay_khang_dinh_lao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngaykllao), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ngay_khoi_lieu_lao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.trieuchung), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Trieu_chung));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.nguoinhalinhthuoc), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Nguoi_nha_linh_thuoc));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngayhen), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ngay_hen_tai_kham));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.diff), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.So_ngay_tre_hen));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.idtinhtrang), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Tuan_thu_dieu_tri));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.manv), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ma_bac_si));
				// The doctor's name joins holot and ten with a space. Under standard || semantics
				// the name is null if either part is null or if no staff row matches.
				r_s += "     nv.holot||' '||nv.ten AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ten_bac_si));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.manoichuyen), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ma_noi_chuyen_den));
				r_s += "     bv.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<dmbenhvien>(currentObj.dmbenhvien, x => x.tenbv), PELBETOR.Common.O2.OfName<Kham_hiv>(kham_hiv, x => x.Ten_noi_chuyen_den));
				// The vital-sign columns that follow are aliased to Chi_so_hieu_sinh members.
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.chieucao), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Chieu_cao));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.cannang), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Can_nang));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.huyetap), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Huyet_ap));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.nhietdo), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Nhiet_do));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.mach), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Mach));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.nhiptho), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.Nhip_tho));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.bmi), PELBETOR.Common.O2.OfName<Chi_so_hieu_sinh>(chi_so_hieu_sinh, x => x.BMI));
				// The benefit level is 100 minus the registration's ptthu, with null counting as
				// 0. For example, ptthu 20 gives 80, and a missing registration gives 100.
				r_s += "     CAST((100-COALESCE(dk.ptthu,0)) AS DECIMAL) AS {0}, ".toVFormat(PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.muc_huong));
				//Danh dau
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ngaydt), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_ngaydt));
				// These qtdieutri_ columns carry raw treatment-row values, including primary and
				// secondary diagnosis codes and text, next to the mapped columns above.
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.maicd), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_maicd));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.kqcdoan), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_kqcdoan));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.maicdp), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_maicdp));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.kqcdoanp), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_kqcdoanp));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.oid), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_oid));
				r_s += "     qtdieutri.{0} AS {1}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.madieutri), PELBETOR.Common.O2.OfName<Lan_kham>(lan_kham, x => x.qtdieutri_madieutri));
				// oid and ghichu are selected again without aliases, so they also come back under
				// their own column names.
				r_s += "     qtdieutri.oid, ";
				r_s += "     qtdieutri.{0}, ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.ghichu));
				// This final column has no trailing comma, which lets every earlier fragment end
				// with one. Any new column must go before it.
				r_s += "     '' AS chuan_sql ";
				r_s += " FROM {0} AS qtdieutri ".toVFormat(PELBETOR.Common.O.OfTable(currentObj.lorrinor_qtdieutri));
				r_s += " LEFT JOIN {0} AS dk ".toVFormat(PELBETOR.Common.O.OfTable(currentObj.psdangky));
				// Registration rows are matched on both mabn and makb. Because every join is LEFT,
				// treatment rows without a registration are still returned.
				r_s += "     ON dk.mabn = qtdieutri.mabn AND dk.makb = qtdieutri.makb ";
				// The accident table is reached through dk, not through qtdieutri, so accident
				// data appears only when a registration row matched.
				r_s += " LEFT JOIN current.tainan AS tainan ON tainan.mabn = dk.mabn AND tainan.makb = dk.makb ";
				r_s += " LEFT JOIN current.dmnntn AS nntainan ON nntainan.mann = tainan.mann ";
				// Keeping loaidv = 1 inside ON preserves rows that have no matching unit. The same
				// test in WHERE would drop them.
				r_s += " LEFT JOIN current.dmdonvi AS dv ON dv.loaidv = 1 AND dv.madv = dk.madv ";
				r_s += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = qtdieutri.madt ";
				r_s += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = qtdieutri.manv ";
				r_s += " LEFT JOIN current.dmbenhvien AS bv ON bv.mabv = qtdieutri.manoichuyen ";
				// Both the patient and the ARV record identifiers are always required filters,
				// inserted as literals through toPgVAR.
				r_s += " WHERE qtdieutri.mabn = {0} AND qtdieutri.mabenhan = {1} ".toVFormat(mabn.toPgVAR(), maba_arv.toPgVAR());
				// When makb is given, the result is limited to that visit. Otherwise every visit
				// of the record is returned.
				if (makb.IsNotEmpty()) {
					r_s += " AND qtdieutri.{0} = {1} ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.makb), makb.toPgVAR());
				}
				// Sorting by oid returns the rows in a fixed order.
				r_s += " ORDER BY qtdieutri.{0} ".toVFormat(PELBETOR.Common.O2.OfName<lorrinor_qtdieutri>(currentObj.lorrinor_qtdieutri, x => x.oid));
			} catch (Exception r_ex) {
				// Any error while building the text is rethrown through newException, with this
				// method, mabn and maba_arv attached. makb is not included.
				throw r_ex.newException(new System.Diagnostics.StackFrame().GetMethod(),
					mabn, maba_arv);
			}
			// Only the SQL text is returned. Nothing is executed in this method.
			return r_s;
		}
	}
}
