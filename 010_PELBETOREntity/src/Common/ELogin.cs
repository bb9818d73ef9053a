/*
 * Holds the signed-in session for report screens: account, name, signature image, owner form,
 * working day, month and year, plus one header, stock-report and fee-report holder each. Every
 * constructor builds the holders through initHosBC and ends with setETimeBC, which rebuilds timeBC
 * from the working fields. The form, when given, is attached last.
 */
using Microsoft.SqlServer.Server;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using v_LoaiTongHop = PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV.v_LoaiTongHop;

namespace PELBETOR.Entity.Common
{
	public class ELogin
	{
		public ELogin()
		{
			timeBC = new ETimeBC();
			initHosBC();

			setETimeBC();
		}
		public ELogin(Form parentForm)
		{
			this.timeBC = new ETimeBC();
			initHosBC();

			setETimeBC();
			this.parentForm = parentForm;
		}
		/// <summary>
		/// The working fields are assigned before setETimeBC so that the rebuilt timeBC copies
		/// them. The ETimeBC created first is thrown away.
		/// </summary>
		public ELogin(string taiKhoanLV, string namLV, string thangLV, DateTime ngayLV)
		{
			this.timeBC = new ETimeBC();
			initHosBC();

			this.taikhoanlv = taiKhoanLV;
			this.namlv = namLV;
			this.thanglv = thangLV;
			this.ngaylv = ngayLV;

			setETimeBC();
		}
		public ELogin(string taiKhoanLV, string namLV, string thangLV, DateTime ngayLV, Form parentForm)
		{
			this.timeBC = new ETimeBC();
			initHosBC();

			this.taikhoanlv = taiKhoanLV;
			this.namlv = namLV;
			this.thanglv = thangLV;
			this.ngaylv = ngayLV;

			setETimeBC();
			this.parentForm = parentForm;
		}

		private void initHosBC()
		{
			hosmedbc = new EHosMedBC();
			hosbc = new EHosBC();
			hosfeesbc = new EHosFeesBC();
		}

		public string taikhoanlv { get; set; }
		public Form parentForm { get; set; }
		public string hotenlv { get; set; }

		// ngày, tháng, năm làm việc hiện tại lưu vào 1 biến toàn chương trình
		public DateTime ngaylv { get; set; }
		public string thanglv { get; set; }
		public string namlv { get; set; }
		public ETimeBC timeBC { get; set; }
		public EHosMedBC hosmedbc { get; set; }
		public EHosFeesBC hosfeesbc { get; set; }
		public EHosBC hosbc { get; set; }

		/// <summary>
		/// Replaces timeBC with a new object that copies only ngaylv, thanglv and namlv. Any
		/// tungay, denngay, loaibc or xDateSYS on the old object is lost.
		/// </summary>
		public void setETimeBC()
		{
			timeBC = new ETimeBC(this);
		}

		/// <summary>
		/// Joins the locality name with the day, month and year of timeBC.xDateSYS, not of ngaylv.
		/// It returns empty text when either object is null.
		/// </summary>
		public string diaphuong_datesys
		{
			get
			{
				if (hosbc.IsNotNull() && timeBC.IsNotNull())
					return "{0}, Ngày {1} tháng {2} năm {3} ".toVFormat(
						hosbc.sys_diaphuong,						
						timeBC.xDateSYS.toStringChuan("dd"),
						timeBC.xDateSYS.toStringChuan("MM"),
						timeBC.xDateSYS.toStringChuan("yyyy")
						);
				else return "";
			}
		}
		public cauhinhmay cauhinhmay { get; set; }

		/// <summary>
		/// Narrows the report to the working day: 00:00:01 to 23:59:59 of ngaylv, with loaibc set
		/// to Thang. The SQL filter and the caption therefore cover that single date. loaibc_string
		/// is left unchanged.
		/// </summary>
		public void SetETimeBCAsNgayLV()
		{
			if (timeBC.IsNull()) timeBC = new ETimeBC();
			timeBC.thangbc = thanglv;
			timeBC.nambc = namlv;
			timeBC.ngaybc = ngaylv;
			timeBC.tungay = new DateTime(ngaylv.Year, ngaylv.Month, ngaylv.Day, 0, 0, 1);
			timeBC.denngay = new DateTime(ngaylv.Year, ngaylv.Month, ngaylv.Day, 23, 59, 59);
			timeBC.loaibc = Enum.Hos.v_LoaiBC.Thang;
		}

		/// <summary>
		/// Only an object that passes IsTypeOf2 for ETimeBC replaces timeBC. Null or any other type
		/// leaves timeBC as it was.
		/// </summary>
		public void ForceSetTimeBCByXRptTime(object objTimeBC)
		{
			if(objTimeBC.IsNotNull() && objTimeBC.IsTypeOf2<ETimeBC>())
				timeBC = objTimeBC.CastToModel<ETimeBC>();
		}
        public System.Drawing.Image taikhoanlv_chuky
        {
            get;
            set;
        }
    }
}
