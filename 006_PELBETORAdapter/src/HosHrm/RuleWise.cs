using System.Collections.Generic;
using System.Data;
using System.Linq;

using PELBETOR.Adapter.Common;

using PELBETOR.ClsPostgres;

using PELBETOR.Common;
using PELBETOR.Common.Gas;

using PELBETOR.Entity.current;
using PELBETOR.Entity.WiseEyeOn39;
using PELBETOR.Entity.WiseEyeOn39.Chamcong;

using static PELBETOR.Common.ClsExtensionMethods;

namespace PELBETOR.Adapter.HosHrm
{
	public static class RuleWise
	{
		/// <summary>
		/// Cached for the process lifetime once loaded; a failed load that returns null leaves it
		/// unset, so the next read queries again.
		/// </summary>
		static List<dmloaichamcong> fDsloaichamcong;

		/// <summary>
		/// Lấy danh sách loại chấm công sử dụng
		/// </summary>
		/// <returns></returns>
		public static List<dmloaichamcong> LoadDmloaichamcong()
		{
			List<dmloaichamcong> lstResult = new List<dmloaichamcong>();

			lstResult = findEntity.FindListBy<dmloaichamcong>(cmdOver: CmdOver.WiseEyeOn39, vCompare: v_Compare.All);

			return lstResult;
		}

		/// <summary>
		/// Danh sách loại chấm công sử dụng (không mất công gán lại nhiều lần)
		/// </summary>
		public static List<dmloaichamcong> Dsloaichamcong
		{
			get
			{
				// Only null triggers a reload; an empty list is kept and never refreshed.
				if (fDsloaichamcong.IsNull())
				{
					fDsloaichamcong = LoadDmloaichamcong();
				}
				return fDsloaichamcong;
			}
		}

		/// <summary>
		/// Danh sách loại chấm công ngày thường
		/// </summary>
		public static List<dmloaichamcong> DsloaichamcongNgaythuong
		{
			get
			{
				List<dmloaichamcong> lstResult = new List<dmloaichamcong>();

				if (Dsloaichamcong.IsNotNullAndAny())
				{
					// Only categories typed as normal day or compensatory normal day are kept;
					// everything else is dropped.
					lstResult = Dsloaichamcong.Where(x => x.vLoaiChamcong == v_LoaiChamcong.NGAY_THUONG || x.vLoaiChamcong == v_LoaiChamcong.NGAY_THUONG_BU).ToList();
				}
				// Callers always get a list, never null, even when nothing matches.
				if (lstResult.IsNull()) lstResult = new List<dmloaichamcong>();

				return lstResult;
			}
		}

		//-------------------------------------------------------
		static List<dmnhanvien> fDsnhanvienHrm;
		/// <summary>
		/// DS Nhân viên hrm
		/// </summary>
		public static List<dmnhanvien> DsnhanvienHrm
		{
			get
			{
				if (fDsnhanvienHrm.IsNull())
				{
					// Filtered once on first use: only staff whose hrm value converts to exactly 1
					// are cached.
					fDsnhanvienHrm = HisObj.Dmnhanvien.ToList();
					if (fDsnhanvienHrm.IsNotNullAndAny())
					{
						fDsnhanvienHrm = fDsnhanvienHrm.Where(x => x.hrm.toDecimal() == decimal.One).ToList();
					}
				}
				return fDsnhanvienHrm;
			}
		}
	}
}
