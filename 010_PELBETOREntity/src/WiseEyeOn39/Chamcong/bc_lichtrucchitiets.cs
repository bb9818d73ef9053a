/*
 * Turns shift detail rows into attendance report rows. Each public CreateBC method takes
 * Dschitiets, keeps the late, early-leave or absent rows, or all of them, and passes that subset
 * to CreateBC. CreateBC groups the subset by employee code, shift date and enrollment number and
 * builds one bc_lichtrucchitiet per group. For each group, GetGio, GetSophut and GetSoGioLamviec
 * read the first row whose GetLoaiChamcong matches morning, afternoon or duty, and dp raises the
 * late or early flag if any row carries it. When Dschitiets is null or empty, every Create method
 * returns a new empty list.
 */
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Entity.WiseEyeOn39.Chamcong
{
	public  class bc_lichtrucchitiets
	{
		public List<lichtrucchitiet> Dschitiets { get; set; }
		public bc_lichtrucchitiets()
		{

		}
		public bc_lichtrucchitiets(List<lichtrucchitiet> lichtrucchitiets)
		{

			this.Dschitiets = lichtrucchitiets;
		}
		public List<bc_lichtrucchitiet> CreateBCVaoTre()
		{
			if (Dschitiets.IsNotNullAndAny())
			{
				var dv = Dschitiets.Where(x => x.VaoTre == v_LoaiVaora.VaoTre).ToList();

				return CreateBC(dv);
			}
			return new List<bc_lichtrucchitiet>();
		}
		public List<bc_lichtrucchitiet> CreateBCRaSom()
		{
			if (Dschitiets.IsNotNullAndAny())
			{
				var dv = Dschitiets.Where(x => x.RaSom == v_LoaiVaora.RaSom).ToList();

				return CreateBC(dv);
			}
			return new List<bc_lichtrucchitiet>();
		}
		public List<bc_lichtrucchitiet> CreateBCVang()
		{
			if (Dschitiets.IsNotNullAndAny())
			{
				// A row counts as absent when Vang appears in either VaoTre or RaSom. A row with
				// Vang in both still appears once, because Where tests each row only once.
				var dv = Dschitiets.Where(x => x.VaoTre == v_LoaiVaora.Vang || x.RaSom == v_LoaiVaora.Vang).ToList();

				return CreateBC(dv);
			}
			return new List<bc_lichtrucchitiet>();
		}
		public List<bc_lichtrucchitiet> CreateBCChitiet()
		{
			if (Dschitiets.IsNotNullAndAny())
			{				
				 return CreateBC(Dschitiets.ToList());
			}
			return new List<bc_lichtrucchitiet>();
		}
		private List<bc_lichtrucchitiet> CreateBC(List<lichtrucchitiet> lichtrucchitiets)
		{
			var ret = new List<bc_lichtrucchitiet>();
			if(lichtrucchitiets.IsNotNullAndAny())
			{				
				// Rows sharing manv, ngaytruc and userenrollnumber merge into one report row. For
				// example, one employee's morning and afternoon rows on the same day give a single
				// row that fills both hcsang and hcchieu. ngaytruc is renamed ngaylv in the key
				// and passed through toDateTime. grp.ToList() runs again for every property.
				ret = lichtrucchitiets.GroupBy(x => new { x.manv, ngaylv = x.ngaytruc, x.userenrollnumber })
					.Select(grp => new bc_lichtrucchitiet() {
						manv = grp.Key.manv,
						userenrollnumber = grp.Key.userenrollnumber,
						ngaylv = grp.Key.ngaylv.toDateTime(),
						hcsang_vao = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongSang, true),
						hcsang_ra = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongSang, false),
						hcchieu_vao = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongChieu, true),
						hcchieu_ra = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongChieu, false),
						chamtruc_vao = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongTruc, true),
						chamtruc_ra = GetGio(grp.ToList(), v_LoaiChamcong.ChamcongTruc, false),

						hcsang_sophut_vao = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongSang, true),
						hcsang_sophut_ra = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongSang, false),
						hcchieu_sophut_vao = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongChieu, true),
						hcchieu_sophut_ra = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongChieu, false),
						chamtruc_sophut_vao = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongTruc, true),
						chamtruc_sophut_ra = GetSophut(grp.ToList(), v_LoaiChamcong.ChamcongTruc, false),

						VaoTre = dp(grp.ToList(), v_LoaiVaora.VaoTre),
						RaSom = dp(grp.ToList(), v_LoaiVaora.RaSom),

						hcsang_sogiolamviec = GetSoGioLamviec(grp.ToList(), v_LoaiChamcong.ChamcongSang),
						hcchieu_sogiolamviec = GetSoGioLamviec(grp.ToList(), v_LoaiChamcong.ChamcongChieu),
						chamtruc_sogiolamviec = GetSoGioLamviec(grp.ToList(), v_LoaiChamcong.ChamcongTruc)
					}).ToList();
			}
			return ret;
		}

		public double? GetSophut(List<lichtrucchitiet> lichtrucchitiets, v_LoaiChamcong v_LoaiChamcong, bool isNgaygioVao)
		{
			if (lichtrucchitiets.IsNotNullAndAny())
			{
				var ds = lichtrucchitiets.Where(x => x.GetLoaiChamcong() == v_LoaiChamcong);
				if (ds.IsNotNullAndAny())
				{
					return isNgaygioVao ? Math.Abs(ds.First().SophutVao.toDouble()) : Math.Abs(ds.First().SophutRa.toDouble());
				}
			}
			return null;
		}
		/// <summary>
		/// Takes the in or out time of the first row of the requested type and returns an empty
		/// string, not null, when none matches, so report cells stay blank.
		/// </summary>
		public string GetGio(List<lichtrucchitiet> lichtrucchitiets, v_LoaiChamcong v_LoaiChamcong, bool isNgaygioVao)
		{
			if (lichtrucchitiets.IsNotNullAndAny())
			{
				var ds = lichtrucchitiets.Where(x => x.GetLoaiChamcong() == v_LoaiChamcong);
				if (ds.IsNotNullAndAny())
				{
					return isNgaygioVao ? ToStringHHmm(ds.First().ngaygio_vao) : ToStringHHmm(ds.First().ngaygio_ra);					
				}
			}
			return "";
		}
		/// <summary>
		/// Returns the first matching row's SoGioLamviec string as stored, or an empty string when
		/// the type is absent.
		/// </summary>
		public string GetSoGioLamviec(List<lichtrucchitiet> lichtrucchitiets, v_LoaiChamcong v_LoaiChamcong)
		{
			if (lichtrucchitiets.IsNotNullAndAny())
			{
				var ds = lichtrucchitiets.Where(x => x.GetLoaiChamcong() == v_LoaiChamcong);
				if (ds.IsNotNullAndAny())
				{
					return ds.First().SoGioLamviec;
				}
			}
			return "";
		}

		/// <summary>
		/// Dates that IsNullDateInDB flags become an empty string; any other date is formatted with
		/// the pattern HH:mm.
		/// </summary>
		public string ToStringHHmm(DateTime? ngay)
		{
			if (ngay.IsNullDateInDB())
				return "";
			else
				return ngay.toStringChuan("HH:mm");
		}



		/// <summary>
		/// Returns the requested flag when at least one row in the group carries it in the matching
		/// field, otherwise Binhthuong. For example, a group with one late row among three still
		/// reports VaoTre. Only VaoTre and RaSom are looked for; any other request leaves ds null.
		/// </summary>
		internal static v_LoaiVaora dp(List<lichtrucchitiet> dsGroup, v_LoaiVaora v_LoaiVaora)
		{
			if (dsGroup.IsNotNullAndAny())
			{
				IEnumerable<lichtrucchitiet> ds = null;
				if (v_LoaiVaora == v_LoaiVaora.VaoTre)
					ds = dsGroup.Where(x => x.VaoTre == v_LoaiVaora.VaoTre);
				else if (v_LoaiVaora == v_LoaiVaora.RaSom)
					ds = dsGroup.Where(x => x.RaSom == v_LoaiVaora.RaSom);
				if (ds.IsNotNullAndAny())
				{
					return v_LoaiVaora;
				}
			}
			return v_LoaiVaora.Binhthuong;
		}

	}
}
