/*
 * Builds the SQL text for a distinct list of patients, taken from treatment records joined to the
 * patient catalog and ordered by patient and record code. When VDataToSync is BCTheoKyThang, the
 * query also pulls address columns through commune, district and province joins and keeps only
 * treatment dates matching the report period on login.timeBC. Two catalog lists load on first
 * access and are cached in fields.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.Lorrinor.Other;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using current = PELBETOR.Entity.current;
using lorrinor = PELBETOR.Entity.lorrinor;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
	{
		#region thongtinchung

		/// <summary>
		/// The default of -1 means no LIMIT; for example 50 appends " LIMIT 50 ".
		/// </summary>
		public string xSQLDSBenhNhan(decimal soluongBenhAn=-1)
		{
			try
			{
				string sql = "";
				// DISTINCT collapses the duplicate rows a patient gets from several treatment
				// records with the same pair of codes.
				sql += " SELECT DISTINCT ";
				sql += "     qtdieutri.{0} AS {1}, ".toVFormat(currentObj.lorrinor_qtdieutri.OfName(x => x.mabn), dsbenhnhan.OfName(x => x.mabn));
				sql += "     qtdieutri.{0} AS {1}, ".toVFormat(currentObj.lorrinor_qtdieutri.OfName(x => x.mabenhan), dsbenhnhan.OfName(x => x.maba_arv));
				sql += "     bn.{0} AS {1}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.holot), dsbenhnhan.OfName(x => x.holot));
				sql += "     bn.{0} AS {1}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.ten), dsbenhnhan.OfName(x => x.ten));
                if (VDataToSync == v_DataToSync.BCTheoKyThang)
                {
                    // These columns need the xa, huyen and tinh aliases, so they must share the
                    // same condition as the joins further down.
                    sql += "     bn.maxa, xa.tenxa, xa.mahuyen, huyen.tenhuyen, huyen.matinh, tinh.tentinh, ";
                    sql += "     bn.{0} AS {0}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.maxa546));
                    sql += "     bn.{0} AS {0}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.mahuyen546));
                    sql += "     bn.{0} AS {0}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.matinh546));
                    sql += "     bn.{0} AS {0}, ".toVFormat(currentObj.dmbenhnhan.OfName(x => x.diachi));
                }
				// This final column closes the select list, so every earlier column can end with a
				// comma in either branch.
				sql += "     '' AS chuan_sql ";

				sql += " FROM {0} AS qtdieutri ".toVFormat(currentObj.lorrinor_qtdieutri.OfTable());
				sql += " INNER JOIN {0} AS bn ON bn.mabn = qtdieutri.mabn ".toVFormat(currentObj.dmbenhnhan.OfTable());
				if (VDataToSync == v_DataToSync.BCTheoKyThang)
				{
					// LEFT JOINs keep patients whose codes have no catalog match, leaving their
					// names null.
					sql += " LEFT JOIN current.dmxa AS xa ON xa.maxa = bn.maxa ";
					sql += " LEFT JOIN current.dmhuyen AS huyen ON huyen.mahuyen = xa.mahuyen ";
					sql += " LEFT JOIN current.dmtinh AS tinh ON tinh.matinh = huyen.matinh ";

					//kiem tra ngay dieu tri trong qtdieutri
					sql += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("qtdieutri.{0}".toVFormat(currentObj.lorrinor_qtdieutri.OfName(x => x.ngaydt)), "", ""));

				}

				sql += "ORDER BY qtdieutri.{0},qtdieutri.{1}  ".toVFormat(currentObj.lorrinor_qtdieutri.OfName(x => x.mabn), currentObj.lorrinor_qtdieutri.OfName(x => x.mabenhan));
                // Without the BCTheoKyThang branch there is no WHERE, so the limit applies to all
                // treatment records.
                if (soluongBenhAn != -1)
                    sql += " LIMIT {0} ".toVFormat(soluongBenhAn);

				return sql;

			}
			catch (Exception ex)
			{
				// Rethrows the error wrapped together with this method's info.
				throw ex.newException(new StackFrame().GetMethod());
			}
		}
		
		
		#region properties
		List<lorrinor.lorrinor_dmchon> lstDMChon
		{
			get
			{
				// Queries only while the field is null; later gets return the cached list.
				if (m_lstDMChon.IsNull()) m_lstDMChon = findEntity.findList<lorrinor.lorrinor_dmchon>();
				return m_lstDMChon;
			}
		}
		List<current.dmdoituong> lstDMDoiTuong
		{
			get
			{
				if (m_lstDMDoiTuong.IsNull()) m_lstDMDoiTuong = findEntity.findList<current.dmdoituong>();
				return m_lstDMDoiTuong;
			}
		}
		#endregion
		#endregion thongtinchung
	}
}
