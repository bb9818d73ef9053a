/*
 * Builds SQL for the WiseEyeOn39 database and loads duty-schedule detail rows, punch records and
 * rows flagged isgiorakhacngay and isratruc for the report period in Login.timeBC, optionally
 * limited to a set of employees. LoadData is the entry point: it fills Rule.Dsloaichamcong if it
 * is empty, merges the employees of the chosen units into the employee list, loads punches into
 * the static Rule.DsCheckInOut, then loads schedule rows and drops those that match a flagged row.
 * Login must be set before any query is built, because every builder reads its period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using PELBETOR.Adapter.Common;

using PELBETOR.ClsPostgres;

using PELBETOR.Common;
using PELBETOR.Common.Gas;

using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.WiseEyeOn39;
using PELBETOR.Entity.WiseEyeOn39.Chamcong;

using static PELBETOR.Common.ClsExtensionMethods;
using static PELBETOR.Common.Lamdba;
using Rule = PELBETOR.Entity.WiseEyeOn39.Rule;

namespace PELBETOR.Adapter.HosHrm.Reports
{

	public class AGiolamviec
	{

		/// <summary>
		/// Must be non-null with timeBC set, since all three SQL builders read the report period
		/// from it.
		/// </summary>
		public ELogin Login = null;

		/// <summary>
		/// Lịch trực chi tiết
		/// </summary>
		public lichtrucchitiet Elichtrucchitiet = new lichtrucchitiet();
		/// <summary>
		/// DM loại chấm công
		/// </summary>
		public dmloaichamcong Edmloaichamcong = new dmloaichamcong();
		/// <summary>
		/// Chấm công các ngày
		/// </summary>
		public CheckInOut ECheckInOut = new CheckInOut();

		public AGiolamviec(ELogin login)
		{
			this.Login = login;
		}

		static string SqlText(string value)
		{
			// Doubles single quotes so a code such as ab'c becomes ab''c and stays inside one
			// quoted literal; null is returned unchanged.
			return value == null ? value : value.Replace("'", "''");
		}
		//-----------------------------------------------------------------------
		/// <summary>
		/// Lấy DLL bảng lịch trực chi tiết
		/// </summary>
		/// <param name="dsNhanvien"></param>
		/// <returns></returns>
		public string xSQL(List<dmnhanvien> dsNhanvien)
		{
			string result = "";
			try
			{
				result = "";
				result += " SELECT oid,* ";
				result += " FROM " + Elichtrucchitiet.OfTable() + " AS ct ";
				result += " WHERE 1=1 ";
				result += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("ngaytruc"));
				// A null or empty list adds no IN clause, so the query then covers every employee
				// in the period.
				if (dsNhanvien.IsNotNullAndAny())
				{
					result += " AND manv IN (" + dsNhanvien.Select(x => SqlText(x.manv).addBothfixString("'")).toJoin(",") + ") ";
				}
			}
			catch (Exception ex)
			{
				throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
			}
			return result;
		}

		/// <summary>
		/// Lấy dll bảng checkinout
		/// </summary>
		/// <param name="dsNhanvien"></param>
		/// <returns></returns>
		public string xSQLCheckInOut(List<dmnhanvien> dsNhanvien)
		{
			string result = "";
			try
			{
				result = "";
				result += " SELECT * ";
				result += " FROM " + PELBETOR.Common.O.OfTableByInitialCase(ECheckInOut) + " ";
				result += " WHERE 1=1 ";

				// The range is widened by one day on each side: a period from day 5 to day 10
				// fetches punches from day 4 to day 11, compared as yyyyMMdd text.
				DateTime dtVal = Login.timeBC.tungay.newDateByAddDays(-1);
				result += "     AND TO_CHAR(\"TimeStr\",'YYYYMMDD')>= '" + dtVal.toStringChuan("yyyyMMdd") + "'";

				DateTime dtVal2 = Login.timeBC.denngay.newDateByAddDays(1);
				result += "     AND TO_CHAR(\"TimeStr\",'YYYYMMDD')<= '" + dtVal2.toStringChuan("yyyyMMdd") + "'";
				if (dsNhanvien.IsNotNullAndAny())
				{
					// Enroll numbers are formatted with no decimals and invariant culture, so they
					// enter the SQL as bare numeric literals without quotes.
					result += " AND \"UserEnrollNumber\" IN (" + dsNhanvien.Select(x => x.userenrollnumber.toDecimal().ToString("0", CultureInfo.InvariantCulture)).toJoin(",") + ") ";
				}
			}
			catch (Exception ex)
			{
				throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
			}
			return result;
		}

		/// <summary>
		/// Lấy DLL bảng lịch trực chi tiết (RÁ TRỰC)
		/// </summary>
		/// <param name="dsNhanvien"></param>
		/// <returns></returns>
		public string xSQLRatruc(List<dmnhanvien> dsNhanvien)
		{
			string result = "";
			try
			{
				result = "";
				result += " SELECT oid,* ";
				result += " FROM " + Elichtrucchitiet.OfTable() + " AS ct ";
				result += " WHERE 1=1 ";
				// Both flags must be true; COALESCE treats a NULL flag as false, so such rows are
				// left out.
				result += "     AND COALESCE(isgiorakhacngay,FALSE)=TRUE ";
				result += "     AND COALESCE(isratruc,FALSE)=TRUE ";
				result += "     AND {0} ".toVFormat(Login.timeBC.xCreateConditionLoaiBC("ratruc_bd"));
				if (dsNhanvien.IsNotNullAndAny())
				{
					result += " AND manv IN (" + dsNhanvien.Select(x => SqlText(x.manv).addBothfixString("'")).toJoin(",") + ") ";
				}
			}
			catch (Exception ex)
			{
				throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
			}
			return result;
		}

		/// <summary>
		/// Set Danh sách nhân viên
		/// </summary>
		/// <param name="dsDonvi"></param>
		/// <param name="dsNhanvien"></param>
		/// <returns></returns>
		List<dmnhanvien> SetDmnhanvien(List<dmdonvi> dsDonvi, List<dmnhanvien> dsNhanvien)
		{
			List<dmnhanvien> lstNhanvien = HisObj.Dmnhanvien;

			if (dsNhanvien.IsNull()) dsNhanvien = new List<dmnhanvien>();

			if (dsDonvi.IsNotNullAndAny())
			{
				// Each unit code is wrapped in pipes, for example A1 and B2 give "|A1|,|B2|", so
				// an employee in unit A does not match A1 by substring.
				string allMadv = dsDonvi.Select(x => x.madv.addBothfixString("|")).toJoin(",");
				var lstTemp = lstNhanvien.Where(x => allMadv.Contains("|" + x.madv + "|"));
				dsNhanvien.forceAddRange(lstTemp);
			}

			// Employees given directly and also found through a unit can appear twice, and
			// Distinct removes entries the entity's equality treats as the same.
			var temp = dsNhanvien.Distinct().ToList();

			dsNhanvien = temp;

			return dsNhanvien;
		}

		/// <summary>
		/// Lấy dữ liệu máy chấm công
		/// </summary>
		/// <param name="dsNhanvien"></param>
		public void LoadCheckInOut(List<dmnhanvien> dsNhanvien)
		{
			using (DataTable dataTable = CmdOver.WiseEyeOn39.GetDataTable(xSQLCheckInOut(dsNhanvien)))
			{
				if (dataTable.IsRowCountGreater0())
				{
					// With no rows the shared punch list is cleared.
					Rule.DsCheckInOut = dataTable.ToListByNewtonJson<CheckInOut>();
				}
				else
				{
					Rule.DsCheckInOut = new List<CheckInOut>();
				}
			}
		}

		/// <summary>
		/// Lấy DataLL
		/// </summary>
		/// <param name="dsDonvi"></param>
		/// <param name="dsNhanvien"></param>
		/// <returns></returns>
		public List<lichtrucchitiet> LoadData(List<dmdonvi> dsDonvi, List<dmnhanvien> dsNhanvien, Form formParent)
		{
			List<lichtrucchitiet> lstResult = new List<lichtrucchitiet>();
			try
			{
				// The shared type list is filled from the RuleWise cache only when it is null or
				// empty, so a list set earlier is kept.
				if (Rule.Dsloaichamcong.IsNullOrNotAny()) Rule.Dsloaichamcong = RuleWise.Dsloaichamcong;

				dsNhanvien = SetDmnhanvien(dsDonvi, dsNhanvien);

				XWait.waitAddNewLine("Đang lấy dữ liệu máy chấm công....", formParent);
				LoadCheckInOut(dsNhanvien);

				List<lichtrucchitiet> lstTruc = new List<lichtrucchitiet>();

				XWait.waitAddNewLine("Đang lấy dữ từ bảng chấm trực....", formParent);
				using (DataTable dataTable = CmdOver.WiseEyeOn39.GetDataTable(xSQL(dsNhanvien)))
				{
					if (dataTable.IsRowCountGreater0())
					{
						lstTruc = dataTable.ToListByNewtonJson<lichtrucchitiet>();

						//------------Lịch trực ở Rá trực---------
						List<lichtrucchitiet> lstRatruc = new List<lichtrucchitiet>();

						// The flagged rows are queried only when schedule rows exist; with no
						// schedule rows the result is an empty list.
						using (DataTable dt = CmdOver.WiseEyeOn39.GetDataTable(xSQLRatruc(dsNhanvien)))
						{
							if (dt.IsRowCountGreater0())
							{
								lstRatruc = dt.ToListByNewtonJson<lichtrucchitiet>();
							}
						}

						if (lstRatruc.IsNotNullAndAny())
						{
							// The group key and the dictionary key are the same text, so several
							// flagged rows for one employee and start day collapse into one entry
							// and do not cause a duplicate-key error.
							var dicRatruc = lstRatruc.GroupBy(x => x.manv + "|" + x.ratruc_bd.toStringChuan()).ToDictionary(grp => grp.First().manv + "|" + grp.First().ratruc_bd.toStringChuan(), x => x);

							// A schedule row is dropped when its manv plus ngaytruc text equals a
							// flagged row's manv plus ratruc_bd text, for example NV1 on a day
							// that a flagged row for NV1 starts.
							lstTruc = lstTruc.Where(x => !dicRatruc.ContainsKey(x.manv + "|" + x.ngaytruc.toStringChuan())).ToList();
						}
					}
				}

				lstResult = lstTruc;
			}
			catch (Exception ex)
			{
				throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
			}
			return lstResult;
		}

		public List<dmnhanvien> LoadDSNhanvien()
		{
			var lstResult = HisObj.Dmnhanvien;
			if (lstResult.IsNotNullAndAny())
			{
				// Only employees whose hrm value converts to 1 are kept; a null or empty source
				// list is returned as it is.
				lstResult = lstResult.Where(x => x.hrm.toDecimal() == decimal.One).ToList();
			}
			return lstResult;
		}
	}
}
