/*
 * Describes a report period and turns it into SQL filter text and printed captions. The period is
 * copied from ELogin, narrowed to one day by SetETimeBCAsNgayLV, or assigned directly. loaibc
 * picks how xCreateConditionLoaiBC filters and how xINThoiGianBC labels the period. Month keys
 * come in two shapes: year-then-month from tuthang, denthang and namthangbc, and month-then-year
 * from xThangNamBC. Each is matched against the column concatenation in the same order.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Entity.current;

namespace PELBETOR.Entity.Common
{
	public class ETimeBC
	{
		public ETimeBC()
		{
		}

		/// <summary>
		/// A null login leaves the strings null and ngaybc at DateTime's default. tungay, denngay
		/// and loaibc are not copied from the login.
		/// </summary>
		public ETimeBC(ELogin login)
		{
			if (login.IsNotNull())
			{
				this.ngaybc = login.ngaylv;
				this.thangbc = login.thanglv;
				this.nambc = login.namlv;
			}
		}

		public string thangbc { get; set; }
		public string nambc { get; set; }
		public DateTime ngaybc { get; set; }
		public DateTime tungay { get; set; }
		public DateTime denngay { get; set; }
		public Enum.Hos.v_LoaiBC loaibc { get; set; }
		string floaibc_string { get; set; }
		/// <summary>
		/// Setting the text also parses it into loaibc through ToEnum. Assigning loaibc directly
		/// does not update this text, so the two can differ.
		/// </summary>
		public string loaibc_string
		{
			get
			{
				return floaibc_string;
			}
			set
			{
				floaibc_string = value;
				loaibc = value.ToEnum<Enum.Hos.v_LoaiBC>();

			}
		}
		/// <summary>
		/// Year then month. A four-digit year with a two-digit month gives six-digit yyyyMM text.
		/// </summary>
		public string namthangbc
		{
			get
			{
				return "{0}{1}".toVFormat(nambc, thangbc);
			}
		}
		/// <summary>
		/// Month then year, joined with no padding, so thangbc must have the same digits as the
		/// stored month column it is compared with.
		/// </summary>
		public string xThangNamBC
		{
			get
			{
				return thangbc + nambc;
			}
		}

		/// <summary>
		/// yyyyMM text of equal length, so plain string comparison in SQL orders months by time.
		/// </summary>
		public string tuthang {
			get
			{
				return tungay.toStringChuan("yyyyMM");
			}
		}
		public string denthang {
			get
			{
				return denngay.toStringChuan("yyyyMM");
			}
		}
		/// <summary>
		/// Builds a PostgreSQL WHERE fragment (CAST, COALESCE, ||) for the period type in loaibc.
		/// Column names are inserted as given and values are rendered by the toPg helpers. Each
		/// piece gets " AND " only when conditionW already has text, so the result never starts
		/// with AND.
		/// </summary>
		public string xCreateConditionLoaiBC(string colNgayBC, string colThangBC = "", string colNamBC = "")
		{
			string conditionW = "";
			// Thang applies a date range on colNgayBC. When a month or year column is named, it
			// adds an exact match of month||year against xThangNamBC, and both parts are ANDed.
			if (this.loaibc == Entity.Enum.Hos.v_LoaiBC.Thang)
			{
				if (colNgayBC.IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
                    conditionW += "     CAST({0} AS DATE) >= {1} ".toVFormat(colNgayBC, tungay.toPgCompareDate());
                    conditionW += " AND CAST({0} AS DATE) <= {1} ".toVFormat(colNgayBC, denngay.toPgCompareDate());
                }
				if ((colThangBC + colNamBC).IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
					conditionW += " COALESCE({0},'') || COALESCE({1},'') = {2} ".toVFormat(colThangBC, colNamBC, xThangNamBC.toPgVAR());
                }
			}
			else if (this.loaibc == Entity.Enum.Hos.v_LoaiBC.ThangTheoGio)
			{
				if (colNgayBC.IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
                    // ThangTheoGio casts to TIMESTAMP, so the time parts of tungay and denngay
                    // count, unlike the DATE comparison in the Thang branch.
                    conditionW += "     CAST({0} AS TIMESTAMP) >= {1} ".toVFormat(colNgayBC, tungay.toPgCompareTimeStamp());
                    conditionW += " AND CAST({0} AS TIMESTAMP) <= {1} ".toVFormat(colNgayBC, denngay.toPgCompareTimeStamp());
                }
				if ((colThangBC + colNamBC).IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
					conditionW += " COALESCE({0},'') || COALESCE({1},'') = {2} ".toVFormat(colThangBC, colNamBC, xThangNamBC.toPgVAR());
                }
			}
			else if (this.loaibc == Entity.Enum.Hos.v_LoaiBC.KhoangThoiGian)
			{
				// ĐIỀU KIỆN CHUẨN: Theo ngay (tungay - denngay)
				if (colNgayBC.IsNotEmpty())
				{
					// KhoangThoiGian uses the day range when colNgayBC is given. The month range
					// is used only when colNgayBC is empty.
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
                    conditionW += "     CAST({0} AS DATE) >= {1} ".toVFormat(colNgayBC, tungay.toPgCompareDate());
                    conditionW += " AND CAST({0} AS DATE) <= {1} ".toVFormat(colNgayBC, denngay.toPgCompareDate());
                }
				else
				{
					// ĐIỀU KIỆN MỞ RỘNG của HOS: Theo thang (yyyymm-tuthang - denthang)
					if ((colThangBC + colNamBC).IsNotEmpty())
					{
						if (conditionW.IsNotEmpty())
							conditionW += " AND ";
						// The year column comes first so the concatenation is yyyyMM, comparable
						// with tuthang and denthang. A four-digit year and a two-digit month give
						// six-digit text.
						conditionW += "     COALESCE({0},'') || COALESCE({1},'') >= {2} ".toVFormat(colNamBC, colThangBC, tuthang.toPgVAR());
						conditionW += " AND COALESCE({0},'') || COALESCE({1},'') <= {2} ".toVFormat(colNamBC, colThangBC, denthang.toPgVAR());
					}
				}
			}
			else if (this.loaibc == Entity.Enum.Hos.v_LoaiBC.KhoangThoiGianTheoGio)
			{
				if (colNgayBC.IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
					// KhoangThoiGianTheoGio makes the same choice as KhoangThoiGian, but the day
					// bounds keep their time of day.
					conditionW += "     CAST({0} AS TIMESTAMP) >= {1} ".toVFormat(colNgayBC, tungay.toPgCompareTimeStamp());
					conditionW += " AND CAST({0} AS TIMESTAMP) <= {1} ".toVFormat(colNgayBC, denngay.toPgCompareTimeStamp());
				}
				else {

					// ĐIỀU KIỆN MỞ RỘNG của HOS: Theo thang (yyyymm-tuthang - denthang)
					if ((colThangBC + colNamBC).IsNotEmpty())
					{
						if (conditionW.IsNotEmpty())
							conditionW += " AND ";
						conditionW += "     COALESCE({0},'') || COALESCE({1},'') >= {2} ".toVFormat(colNamBC, colThangBC, tuthang.toPgVAR());
						conditionW += " AND COALESCE({0},'') || COALESCE({1},'') <= {2} ".toVFormat(colNamBC, colThangBC, denthang.toPgVAR());
					}
				}
			}
			else
			{
				// ĐIỀU KIỆN MẶC ĐỊNH: Theo thang (yyyymm-tuthang - denthang)
				if ((colThangBC + colNamBC).IsNotEmpty())
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
					// Every other loaibc filters by month range. It falls back to the date range
					// on colNgayBC when no month or year column is named.
					conditionW += "     COALESCE({0},'') || COALESCE({1},'') >= {2} ".toVFormat(colNamBC, colThangBC, tuthang.toPgVAR());
					conditionW += " AND COALESCE({0},'') || COALESCE({1},'') <= {2} ".toVFormat(colNamBC, colThangBC, denthang.toPgVAR());
				}
				else
				{
					if (conditionW.IsNotEmpty())
						conditionW += " AND ";
                    conditionW += "     CAST({0} AS DATE) >= {1} ".toVFormat(colNgayBC, tungay.toPgCompareDate());
                    conditionW += " AND CAST({0} AS DATE) <= {1} ".toVFormat(colNgayBC, denngay.toPgCompareDate());
                }
			}
			// This is reached when no branch added anything, for example Thang with all three
			// column names empty. " true " keeps the fragment usable where a condition is
			// expected.
			if (conditionW.IsEmpty())
				conditionW = " true ";
			return conditionW;
		}
		public string xINThoiGianBC
		{
			get
			{
				string sThoiGianBC = "";
				switch (loaibc)
				{
					case Entity.Enum.Hos.v_LoaiBC.Thang:
						// Compares the dd/MM/yyyy texts, so a period inside one day prints a
						// single date, which is the case SetETimeBCAsNgayLV produces. The / in
						// these patterns is the current culture's date separator.
						if (tungay.ToString("dd/MM/yyyy") == denngay.ToString("dd/MM/yyyy"))
							sThoiGianBC = "NGÀY " + tungay.ToString("dd/MM/yyyy");
						else
							sThoiGianBC = "TỪ NGÀY " + tungay.ToString("dd/MM/yyyy") + " ĐẾN NGÀY " + denngay.ToString("dd/MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.ThangTheoGio:
						sThoiGianBC = "TỪ NGÀY " + tungay.ToString("dd/MM/yyyy HH:mm:ss") + " ĐẾN NGÀY " + denngay.ToString("dd/MM/yyyy HH:mm:ss");
						break;
					// Quarters, half-years, nine months and year all print a month range after a
					// label. Both half-year kinds share the same label.
					case Entity.Enum.Hos.v_LoaiBC.QuiI:
						sThoiGianBC = " QUÍ 1, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.QuiII:
						sThoiGianBC = " QUÍ 2, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.QuiIII:
						sThoiGianBC = " QUÍ 3, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.QuiIV:
						sThoiGianBC = " QUÍ 4, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.SauThangDau:
						sThoiGianBC = " SÁU THÁNG, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.SauThangCuoi:
						sThoiGianBC = " SÁU THÁNG, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.ChinThang:
						sThoiGianBC = " CHÍN THÁNG, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.Nam:
						sThoiGianBC = " BÁO CÁO NĂM, ";
						sThoiGianBC += "TỪ THÁNG " + tungay.ToString("MM/yyyy") + " ĐẾN THÁNG " + denngay.ToString("MM/yyyy");
						break;
					case Entity.Enum.Hos.v_LoaiBC.KhoangThoiGian:
						sThoiGianBC = " BÁO CÁO KHOẢNG THỜI GIAN, ";
						sThoiGianBC += "TỪ NGÀY " + tungay.ToString("dd/MM/yyyy") + " ĐẾN NGÀY " + denngay.ToString("dd/MM/yyyy");
						break;
					// KhoangThoiGianTheoGio and any value not listed give empty text.
					default:
						sThoiGianBC = "";
						break;
				}
				return sThoiGianBC;
			}
		}
        /// <summary>
        /// Print time used by the captions. The constructors here do not set it, so it stays at
        /// DateTime's default until assigned.
        /// </summary>
        public DateTime xDateSYS { get; set; }
        public string xINNgayGioIn
        {
            get {
                return "Ngày giờ in: {0}".toVFormat(xDateSYS.toStringTimeChuan());
            }
        }
        public string xINDateSYS {
            get {
                return "Ngày {0} tháng {1} năm {2} ".toVFormat(
                    xDateSYS.toStringChuan("dd"),
                    xDateSYS.toStringChuan("MM"),
                    xDateSYS.toStringChuan("yyyy")
                    );
            }
        }
        /// <summary>
        /// thangbc and nambc are printed as stored, with no padding or check.
        /// </summary>
        public string xINThangNam
        {
            get {
                return "Tháng {0}/{1}".toVFormat(thangbc,nambc);
            }
        }
        public string xINThangNam2
        {
            get {
                return "Tháng {0} năm {1}".toVFormat(thangbc, nambc);
            }
        }
	}
}
