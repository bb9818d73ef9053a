/*
 * Builds the SQL text and cached lookups for a service summary report over receipt rows in
 * current.thuchi. The login's report settings supply the date-range, unit, room, inpatient-flag
 * and pharmacy-type conditions. When lstFilterThuchi holds rows, xSQLTTDvaTN and xSQLCongNo narrow
 * by those rows' oids instead of those settings, while xSQLThuChi always uses the date range.
 * Unit, report-name and patient lists load once on first read and are then reused. MapColumnBC
 * later renames or drops pivoted columns whose names carry a prefix plus a unit code.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.Enum.HosFees.Reports;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using PELBETOR.SQLPg;

namespace PELBETOR.Adapter.HosFees.Reports
{
	public partial class ATongHopDV
	{
		#region PUBLIC
		/// <summary>
		/// Prefixes of pivoted per-unit columns; MapColumnBC strips them to recover the unit code,
		/// e.g. "autotheodv_tien_K01" gives "K01".
		/// </summary>
		public string PrefixSoLuot = "autotheodv_soluot_";
		public string PrefixTien = "autotheodv_tien_";
		public Entity.Common.ELogin login = null;
		public Entity.HosFees.Reports.TongHopDV.TongHop ETongHop = new Entity.HosFees.Reports.TongHopDV.TongHop();
		public Entity.HosFees.Reports.TongHopDV.ChiTiet EChiTiet = new Entity.HosFees.Reports.TongHopDV.ChiTiet();
		public bool CoMGTT = false;
		public TongHop objCreateGrid = new TongHop();

		/// <summary>
		/// Probes for an oid column on chidinhcls; any exception from the probe shows a wait
		/// message and adds the oid structure before the report runs.
		/// </summary>
		public ATongHopDV(Entity.Common.ELogin login)
		{
			this.login = login;

			try
			{
				CmdPgSQL.GetString("SELECT oid FROM current.chidinhcls LIMIT 1;");
			}
			catch
			{
				XWait.wait("Đang thêm cấu trúc oid trong chidinhcls...", this.login.parentForm);
				ClsDBStruc.CreateOidTable(new chidinhcls());
				XWait.nowait();
			}
		}
		#endregion

		#region SQL
		/// <summary>
		/// When non-null and non-empty, xSQLFilterThuChi restricts queries to these rows' oids.
		/// </summary>
		private List<thuchi> lstFilterThuchi = null;
		/// <summary>
		/// Selects free receipts ('pttd') plus receipts ('pt') whose voucher number matches a
		/// collected debt. Each one is shaped as a single line of quantity 1 priced at thucthu,
		/// with fixed 'TTDTN' labels, so it fits the same columns as service lines. The inner join
		/// keeps only units with loaidv = 1.
		/// </summary>
		public string xSQLTTDvaTN {
			get {
				string c = "";

				c += " SELECT ";
				c += "         tc.mabn, tc.makb AS soid, CAST(tc.thucthu AS decimal) AS thucthu, ";
				c += "         tc.soct, tc.ngayct, COALESCE(tc.tachhd,'') AS tachhd, CAST(COALESCE(tc.nhathuoc,0) AS decimal) AS nhathuoc, ";
				c += "         CAST(COALESCE(tc.psptthu,0) AS decimal) AS psptthu, ";
				c += "         CAST(COALESCE(tc.psvanchuyen,0) AS decimal) AS psvanchuyen, ";
				c += "         CAST(COALESCE(tc.loaibldv,0) AS decimal) AS loaibldv, ";
				c += "         CAST(COALESCE(tc.noitru,0) AS decimal) AS noitru, ";
				c += "         CAST(tc.thucthubh AS decimal) AS thucthubh, ";
				c += "         CAST(tc.thucthutp AS decimal) AS thucthutp, ";
				c += "         CAST(tc.thucthu_thuong AS decimal) AS thucthu_thuong, ";
				c += "         CAST(tc.thucthu_dichvu AS decimal) AS thucthu_dichvu, ";
				c += "         CAST(COALESCE(tc.tachhd_ps,0) AS decimal) AS tachhd_ps, ";
				c += "         COALESCE(tc.quyen,'') AS quyen, ";
				c += "         COALESCE(tc.khct,'') AS kyhieu, ";
				c += "         COALESCE(tc.sobl,'') AS sobl, ";
				c += "         'TTDTN' AS macls, 'Thu tự do và thu nợ' AS tencls, ";
				c += "         CAST(COALESCE(tc.thucthu,0) AS decimal) AS dongia, ";
				c += "         CAST(COALESCE(tc.thucthu,0) AS decimal) AS giabh, ";
				c += "         CAST(0 AS decimal) AS chenhlech, ";
				c += "         CAST(COALESCE(tc.thucthu,0) AS decimal) AS thanhtien, ";
				c += "         CAST(0 AS decimal) AS miengiam, ";
				c += "         CAST(0 AS decimal) AS pttraituyen, ";
				c += "         CAST(1 AS decimal) AS soluong, ";
				c += "         CAST(0 AS decimal) AS dichvu, ";
				c += "         CAST(0 AS decimal) AS bhyt, ";
				c += "         CAST(0 AS decimal) AS ktcao, ";
				c += "         CAST(COALESCE(dt.bhyt,0) AS decimal) AS dtbhyt, ";
				c += "         CASE WHEN dt.bhyt IN (1,2) THEN TRUE ELSE FALSE END AS bdtbhyt, ";
				c += "         'TTDTN' AS kho, 'Thu tự do và thu nợ' AS tenkho, ";
				c += "         'TTDTN' AS maloai, 'Thu tự do và thu nợ' AS tenloai, ";
				c += "         '' AS soctvp, '' AS soctvphd, '' AS soctvpcl, ";
				c += "         TRUE AS cphicls, ";
				c += "         tc.madv, dv.tendv, ";
				c += "         '' AS chuan_sql ";
				c += " FROM current.thuchi AS tc ";
				c += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = tc.madt ";
				c += " INNER JOIN current.dmdonvi AS dv ON dv.madv = tc.madv AND dv.loaidv = 1 ";
				c += " WHERE   tc.xoa = 0 ";
				c += "     AND (tc.loai IN ('pttd') OR ";
				c += "         (tc.loai IN ('pt') AND tc.soct IN (SELECT soctvp FROM current.benhnhanno WHERE xoa = 0 AND dathu = 1)) ";
				c += "         )";
				c += xSQLFilterThuChi;
				// With an oid filter, the listed receipts are taken as they are and none of the
				// date, unit, room, inpatient or pharmacy conditions below are added.
				if (ClsExtensionMethods.IsEmpty(xSQLFilterThuChi)) {
					c += ClsExtensionMethods.toVFormat("     AND {0} ", login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
					c += GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND tc.madv ", login.hosfeesbc.TongHopDV_SqlIN_MaDV);
					c += GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND tc.maphong ", login.hosfeesbc.TongHopDV_SqlIN_MaPhong);
					// Both or Unspecified adds noitru = 0, KND adds noitru = 1, and any other
					// value adds no noitru condition.
					if (vLoaiKCB == v_LoaiKCB.Both || vLoaiKCB == v_LoaiKCB.Unspecified) {
						c += " AND tc.noitru = 0 ";
					} else if (vLoaiKCB == v_LoaiKCB.KND) {
						c += " AND tc.noitru = 1 ";
					}
					c += xSQL_vLoaiVPNhaThuocList_ON_thuchi();
				}

				return c;
			}
		}

		/// <summary>
		/// Returns full receipt rows for types pt, ttu and ttd in the report's date range; unlike
		/// the other queries it never applies the oid filter.
		/// </summary>
		public string xSQLThuChi {
			get {
				string c = "";

				c += " SELECT  tc.*, tc.oid FROM current.thuchi AS tc ";

				c += " WHERE   tc.xoa = 0 ";
				c += ClsExtensionMethods.toVFormat("     AND {0} ", login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
				c+= @"     AND tc.loai IN ('pt','ttu','ttd') ";
				if (vLoaiKCB == v_LoaiKCB.Both || vLoaiKCB == v_LoaiKCB.Unspecified) {
					c += " AND tc.noitru = 0 ";
				} else if (vLoaiKCB == v_LoaiKCB.KND) {
					c += " AND tc.noitru = 1 ";
				}
				c += xSQL_vLoaiVPNhaThuocList_ON_thuchi();

				return c;
			}
		}
		private string xSQLFilterThuChi {
			get {
				string c = "";
				if (lstFilterThuchi.IsNotNull() && lstFilterThuchi.Count > 0) {
					// Oids are joined into a comma list, e.g. oids 5 and 9 give " AND tc.oid IN
					// (5,9) ".
					c += ClsExtensionMethods.toVFormat(" AND tc.oid IN ({0}) ", lstFilterThuchi.Select(x => ClsExtensionMethods.toVString((object)x.Oid)).toJoin(","));
				}
				return c;
			}
		}
		/// <summary>
		/// Returns distinct patient, visit, unit and object rows that have a debt record matched on
		/// makb or maba, with that record's waiver and actual-collected amounts; only debt records
		/// whose waiver plus collected exceeds zero join.
		/// </summary>
		public string xSQLCongNo {
			get {
				string c = "";

				c += " SELECT  DISTINCT tc.mabn, tc.makb, tc.madv, tc.madt, ";
				c += "         dt.bhyt AS dtbhyt, ";
				c += "         COALESCE(cn.miengiam) AS miengiam, COALESCE(cn.thatthu,0) AS thatthu ";

				c += " FROM current.thuchi AS tc ";
				c += " INNER JOIN current.congno AS cn ON cn.mabn = tc.mabn AND (cn.makb = tc.makb OR cn.maba = tc.makb) ";
				c += "     AND COALESCE(cn.miengiam,0) + COALESCE(cn.thatthu,0) > 0 ";
				c += " INNER JOIN current.dmdoituong AS dt ON dt.madt = tc.madt ";

				c += " WHERE   tc.xoa = 0 ";
				c += xSQLFilterThuChi;
				// Added whether or not the oid filter is present, so receipts with a zero
				// waiver-plus-collected total are always excluded.
				c += " AND COALESCE(tc.miengiam,0) + COALESCE(tc.thatthu,0) > 0 ";
				if (ClsExtensionMethods.IsEmpty(xSQLFilterThuChi)) {
					
					c += ClsExtensionMethods.toVFormat("     AND {0} ", login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
					c += @"     AND tc.loai IN ('pt','ttu','ttd') ";
					if (vLoaiKCB == v_LoaiKCB.Both || vLoaiKCB == v_LoaiKCB.Unspecified) {
						c += " AND tc.noitru = 0 ";
					} else if (vLoaiKCB == v_LoaiKCB.KND) {
						c += " AND tc.noitru = 1 ";
					}
					c += xSQL_vLoaiVPNhaThuocList_ON_thuchi();
				}

				return c;
			}
		}

		#region GetListENTITY

		/// <summary>
		/// Loaded from the database on first read and filtered to units with loaidv = 1, the same
		/// rule the receipt join uses.
		/// </summary>
		private List<dmdonvi> fdmdonvi = null;
		private List<dmdonvi> dmdonvi {
			get {
				if (fdmdonvi.IsNull()) {
					fdmdonvi = findEntity.findList<dmdonvi>();
					fdmdonvi = fdmdonvi.Where(x => x.loaidv.Equals(1)).ToList();
				}
				return fdmdonvi;
			}
		}
		private List<bctonghopdv> fbctonghopdv = null;
		private List<bctonghopdv> bctonghopdv {
			get {
				if (fbctonghopdv.IsNull()) {
					// If the table is absent an empty list is cached, so MapColumnBC falls back to
					// the names in dmdonvi for every column.
					if (ClsDBStruc.ExistsTable(O.OfTable(Entity.currentObj.bctonghopdv))) {
						fbctonghopdv = findEntity.findList<bctonghopdv>();
					}
					else {
						fbctonghopdv = new List<bctonghopdv>();
					}

				}
				return fbctonghopdv;
			} 
		}
		private List<dmbenhnhan> fdmbenhnhan = null;
		public List<dmbenhnhan> dmbenhnhan {
			get {
				if (fdmbenhnhan.IsNull()) {
					fdmbenhnhan = findEntity.findList<dmbenhnhan>();
				}
				return fdmbenhnhan;
			}
		}
		/// <summary>
		/// Nullable so that IsNull can tell "not yet read" apart from a stored value; the system
		/// setting "bctonghop" is fetched only once.
		/// </summary>
		private decimal? fsys_bctonghop = null;
		private decimal Sys_bctonghop {
			get {
				if (fsys_bctonghop.IsNull()) fsys_bctonghop = HisSystemObj.FindGiaTriSYS("bctonghop").toDecimal();
				return fsys_bctonghop.toDecimal();
			}
		}
		#endregion

		/// <summary>
		/// Renames pivoted columns to display names, taken from bctonghopdv first and dmdonvi
		/// second; a column found in neither keeps its name. The column list is built before the
		/// loop, so renaming or removing a column does not disturb the enumeration.
		/// </summary>
		private void MapColumnBC(ref DataTable dtDVNgang)
		{
			if (dtDVNgang.IsNull() || dtDVNgang.Columns.Count == 0) return;
			List<string> lstColumnsRef = Lamdba.ListColumns(dtDVNgang).Where(x => x.startsWith("autotheodv")).ToList();
			foreach (string columnName in lstColumnsRef)
			{
				// Strips both prefixes to leave the bare unit code used to look up both lists.
				string madv_PrefixNghiemThu_ColumnName = columnName.replaceForce(PrefixSoLuot, "").replaceForce(PrefixTien, "");
				string Prefix = "";
				// Records which prefix applied so the renamed column keeps it; a name starting
				// only with "autotheodv" gets an empty prefix.
				if (columnName.startsWith(PrefixSoLuot)) Prefix = PrefixSoLuot;
				if (columnName.startsWith(PrefixTien)) Prefix = PrefixTien;
				IEnumerable<bctonghopdv> bctonghopdv_f = bctonghopdv.newListIfNull().Where(x => x.madv.forceEqual(madv_PrefixNghiemThu_ColumnName));
				if (bctonghopdv_f.Any())
				{
					// Visible entries are always renamed. A hidden entry is dropped only when its
					// values sum to zero over all rows, and is otherwise still renamed.
					if (bctonghopdv_f.First().visible.Equals(decimal.One))
					{
						dtDVNgang.Columns[columnName].ColumnName = Prefix + bctonghopdv_f.First().tendv_bc;
					}
					else if (dtDVNgang.AsEnumerable().Sum(r => r[columnName].toDecimal()) == decimal.Zero)
					{
						dtDVNgang.Columns.Remove(columnName);
					}
					else
					{
						dtDVNgang.Columns[columnName].ColumnName =  Prefix + bctonghopdv_f.First().tendv_bc;
					}
				}
				else
				{
					// Used only when bctonghopdv has no entry for the code; the first unit with a
					// matching madv supplies the name.
					IEnumerable<dmdonvi> dmdonvi_f = dmdonvi.newListIfNull().Where(x => x.madv.forceEqual(madv_PrefixNghiemThu_ColumnName));
					if (dmdonvi_f.Any())
					{
						dtDVNgang.Columns[columnName].ColumnName = Prefix + dmdonvi_f.First().tendv;
					}
				}
			}

		}
		#endregion

		#region PropertyEnum
		/// <summary>
		/// These properties read login.hosfeesbc on every access, so settings changed between
		/// builds show up in the next SQL text.
		/// </summary>
		public v_TheHien vTheHien {
			get { return login.hosfeesbc.vTheHien; }
		}
		public v_LoaiTongHop vLoaiTongHop {
			get { return login.hosfeesbc.vLoaiTongHop; }
		}
		public v_CoTDvTN vCoTDvTN {
			get { return login.hosfeesbc.vCoTDvTN; }
		}
		public v_LoaiBL vLoaiBL {
			get { return login.hosfeesbc.vLoaiBL; }
		}
		public v_LoaiKCB vLoaiKCB {
			get { return login.hosfeesbc.vLoaiKCB; }
		}
		public v_LoaiVPNhaThuoc vLoaiVPNhaThuoc {
			get { return login.hosfeesbc.vLoaiVPNhaThuoc; }
		}
		public List<v_LoaiVPNhaThuoc> vLoaiVPNhaThuocList {
			get { return login.hosfeesbc.vLoaiVPNhaThuocList; }
		}
		#endregion
	}
}
