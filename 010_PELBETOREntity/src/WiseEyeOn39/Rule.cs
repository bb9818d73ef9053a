/*
 * Builds duty-schedule detail rows and looks up employees, units and attendance types from static
 * collections that callers fill in before use. Default weekly rows come from
 * CreateDsLichtrucDefault, which skips employee-days already covered by the summaries. Single rows
 * come from CreateLichtrucchitiet, and extra duty-exit rows from
 * CreateLichtrucchitietIsNgayRatruc. Both of these take each window's time from the attendance
 * type and anchor it to a concrete date through CreateDateBy. Lookups that miss return a new empty
 * object instead of null. The attendance-type dictionary is built once and cached.
 */
namespace PELBETOR.Entity.WiseEyeOn39
{
    using PELBETOR.Common;
    using PELBETOR.Common.Gas;
    using PELBETOR.Entity.current;
    using PELBETOR.Entity.WiseEyeOn39.Chamcong;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class Rule
    {
        /// <summary>
        /// These shared lists are public static and are read directly by the methods below, so they
        /// must be assigned before those methods are called.
        /// </summary>
        public static List<dmnhanvien> Dsnhanvien;
        public static List<dmloaichamcong> Dsloaichamcong;
        public static List<dmdonvi> Dsdonvi;
        public static List<CheckInOut> DsCheckInOut;
        /// <summary>
        /// Maps the morning, afternoon and duty types to display labels; any other value gives an
        /// empty string.
        /// </summary>
        public static string v_LoaiChamcongToString(v_LoaiChamcong vLoaiChamcong)
        {
            switch (vLoaiChamcong)
            {
                case v_LoaiChamcong.ChamcongSang:
                    return "Ngày công sáng";
                case v_LoaiChamcong.ChamcongChieu:
                    return "Ngày công chiều";
                case v_LoaiChamcong.ChamcongTruc:
                    return "Ngày công trực";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the first employee whose manv matches without regard to case. If there is no
        /// list or no match, it returns a new dmnhanvien, never null.
        /// </summary>
        public static dmnhanvien GetNhanvien(string manv)
        {
            if (Dsnhanvien.IsNotNullAndAny())
            {
                var ds = Dsnhanvien.Where(x => x.manv.EqualsIgnoreCase(manv).IsTrue());
                if (ds.IsNotNullAndAny())
                    return ds.First();
            }

            return new dmnhanvien();
        }


        /// <summary>
        /// Recomputed on every read: the morning and afternoon types only. Duty types are left out,
        /// so default schedules cover ordinary workdays.
        /// </summary>
        public static List<dmloaichamcong> DsloaichamcongNgaythuong
        {
            get
            {
                var ds = new List<dmloaichamcong>();
                if (Dsloaichamcong.IsNotNullAndAny())
                {
                    ds = Dsloaichamcong.Where(x => x.vLoaiChamcong == v_LoaiChamcong.ChamcongSang || x.vLoaiChamcong == v_LoaiChamcong.ChamcongChieu).ToList();
                }
                if (ds.IsNull())
                    ds = new List<dmloaichamcong>();
                return ds;

            }
        }


        /// <summary>
        /// For each employee, it checks the seven days from ngaybd through ngaybd+6. On a day with
        /// no existing detail row for that employee and week start, it adds one row per
        /// ordinary-day type. Example: one existing duty on day 2 and two ordinary types give 6
        /// free days × 2 = 12 rows for that employee.
        /// </summary>
        public static List<lichtrucchitiet> CreateDsLichtrucDefault(DateTime ngaybd, List<lichtructonghop> dsTructonghop)
        {
            var dsKQ = new List<PELBETOR.Entity.WiseEyeOn39.Chamcong.lichtrucchitiet>();
            if (Dsnhanvien.IsNotNullAndAny())
            {
                var dsHavetruc = CreateDSChitiettruc(dsTructonghop);
                Dsnhanvien.ForEach(nhanvien =>
                {
                    var dsloai = DsloaichamcongNgaythuong;
                    for (int i = 0; i <= 6; i++)
                    {
                        // Dates are compared through toDecimalDate, so rows count as the same day
                        // whatever their time part.
                        var kt = dsHavetruc.Where(x => x.manv == nhanvien.manv && x.ngaybd.toDecimalDate() == ngaybd.toDecimalDate() && x.ngaytruc.toDecimalDate() == ngaybd.AddDays(i).toDecimalDate());
                        if (kt.IsNullOrNotAny())
                        {
                            dsloai.ForEach(loaichamcong =>
                            {
                                dsKQ.Add(new lichtrucchitiet(ngaybd, ngaybd.AddDays(i), nhanvien, loaichamcong));
                            });
                        }
                    }

                });
            }
            return dsKQ;
        }

        public static bool IsAddLichtrucDefault(List<lichtructonghop> dsTructonghop, DateTime ngaybd, DateTime ngaytruc, dmnhanvien nhanvien, dmloaichamcong chamcong)
        {
            var kq = true;
            if (dsTructonghop.IsNullOrNotAny())
                return true;
            else
            {
                if (nhanvien.IsNull()) nhanvien = new dmnhanvien();
                if (chamcong.IsNull()) chamcong = new dmloaichamcong();

            }
            return kq;
        }


        /// <summary>
        /// Flattens every summary's CreateDSChitiet output into one list; null or empty input gives
        /// an empty list.
        /// </summary>
        public static List<lichtrucchitiet> CreateDSChitiettruc(List<lichtructonghop> dsTructonghop)
        {
            var dsKQ = new List<lichtrucchitiet>();
            if (dsTructonghop.IsNullOrNotAny()) return dsKQ;
            dsTructonghop.ForEach(x =>
            {
                dsKQ.forceAddRange(x.CreateDSChitiet());
            });
            return dsKQ;
        }

        /// <summary>
        /// Cache behind Dicloaichamcong. It stays null while Dsloaichamcong is null or empty, so
        /// the build is retried on the next read. Once built, later changes to Dsloaichamcong are
        /// not seen until this field is set back to null.
        /// </summary>
        public static Dictionary<string, dmloaichamcong> fDicloaichamcong;
        /// <summary>
        /// ToDictionary throws when two types share a maloai or when a maloai is null.
        /// </summary>
        public static Dictionary<string, dmloaichamcong> Dicloaichamcong
        {
            get
            {
                if (fDicloaichamcong.IsNull())
                {
                    if (Dsloaichamcong.IsNotNullAndAny())
                    {
                        fDicloaichamcong = Dsloaichamcong.ToDictionary(x => x.maloai, y => y);
                    }
                }
                return fDicloaichamcong;
            }
        }

        /// <summary>
        /// Returns a new dmloaichamcong with no maloai when the code is unknown, which callers
        /// detect by checking maloai.
        /// </summary>
        public static dmloaichamcong SearchLoaichamcongByMaloai(string maloai)
        {
            if (Dicloaichamcong.IsNotNullAndAny() && Dicloaichamcong.ContainsKey(maloai))
                return Dicloaichamcong[maloai];
            else return new dmloaichamcong();
        }

        /// <summary>
        /// Builds "ngaybd|manv|ngaytruc" with the same formatting as the overload below, so keys
        /// from raw values and keys from rows match.
        /// </summary>
        public static string CreateKeyCheckLichtrucchitiet(DateTime? ngaybd, string manv, DateTime? ngaytruc)
        {
            return ngaybd.toDateTime().toStringChuan() + "|" + manv.toVString() + "|" + ngaytruc.toDateTime().toStringChuan();
        }



        public static string CreateKeyCheckLichtrucchitiet(lichtrucchitiet lichtrucchitiet)
        {
            return lichtrucchitiet.ngaybd.toDateTime().toStringChuan() + "|" + lichtrucchitiet.manv.toVString() + "|" + lichtrucchitiet.ngaytruc.toDateTime().toStringChuan();
        }

        /// <summary>
        /// Takes year, month and day from the first value and hour, minute and second from the
        /// second. Example: duty day D with a stored time of 07:30:00 gives D at 07:30:00.
        /// </summary>
        public static DateTime CreateDateBy(DateTime? dateByYMD, DateTime? dateByHMS)
        {
            var dt = dateByYMD.toDateTime();
            var hms = dateByHMS.toDateTime();
            return new DateTime(dt.Year, dt.Month, dt.Day, hms.Hour, hms.Minute, hms.Second);
        }

        /// <summary>
        /// Creates a detail row. The time windows are filled in only when the attendance code
        /// resolves to a real type.
        /// </summary>
        public static PELBETOR.Entity.WiseEyeOn39.Chamcong.lichtrucchitiet CreateLichtrucchitiet(DateTime ngaybd, string madonvi, string manv, string maloaichamcong, DateTime ngaytruc)
        {
            var obj = new lichtrucchitiet()
            {
                ngaybd = ngaybd,
                madonvi = madonvi,
                manv = manv,
                maloaichamcong = maloaichamcong,
                ngaytruc = ngaytruc
            };
            // An unknown employee yields the enroll number of an empty dmnhanvien.
            obj.userenrollnumber = GetNhanvien(manv).userenrollnumber;
            var loai = SearchLoaichamcongByMaloai(obj.maloaichamcong);
            if (loai.IsNotNull() && loai.maloai.IsNotEmpty())
            {
                obj.v_LoaiChamcong = loai.v_LoaiChamcong;
                obj.giovao_bd = CreateDateBy(obj.ngaytruc, loai.giovao_bd);
                obj.giovao_bc = CreateDateBy(obj.ngaytruc, loai.giovao_bc);
                obj.giovao_kt = CreateDateBy(obj.ngaytruc, loai.giovao_kt);
                obj.isgiorakhacngay = loai.isgiorakhacngay;
                // Example: a type with in-time 22:00, out-time 06:00 and isgiorakhacngay true
                // gives out and duty-exit windows at 06:00 on ngaytruc+1.
                var ngaytrucratruc = obj.ngaytruc;
                if (obj.isgiorakhacngay.toBool())
                    ngaytrucratruc = ngaytrucratruc.toDateTime().AddDays(1);

                obj.isratruc = loai.isratruc;
                obj.giora_bd = CreateDateBy(ngaytrucratruc, loai.giora_bd);
                obj.giora_bc = CreateDateBy(ngaytrucratruc, loai.giora_bc);
                obj.giora_kt = CreateDateBy(ngaytrucratruc, loai.giora_kt);

                obj.ratruc_bd = CreateDateBy(ngaytrucratruc, loai.ratruc_bd);
                obj.ratruc_kt = CreateDateBy(ngaytrucratruc, loai.ratruc_kt);
            }
            return obj;
        }



        /// <summary>
        /// Returns one row per duty-exit option of the given type, and an empty list when there are
        /// none. Each row uses the option's own attendance code.
        /// </summary>
        public static List<PELBETOR.Entity.WiseEyeOn39.Chamcong.lichtrucchitiet> CreateLichtrucchitietIsNgayRatruc(DateTime ngaybd, string madonvi, string manv, string maloaichamcong, DateTime ngaytruc)
        {
            var result = new List<PELBETOR.Entity.WiseEyeOn39.Chamcong.lichtrucchitiet>();

            var loaicaichamcong = SearchLoaichamcongByMaloai(maloaichamcong);
            if (loaicaichamcong.optionratrucs.IsNotNullAndAny())
            {
              
                loaicaichamcong.optionratrucs.ForEach(x =>
                {
                    // The row's duty date is ngaytruc moved by the option enum's integer value in
                    // days, and every window is anchored to that moved day.
                    var obj = new lichtrucchitiet()
                    {
                        ngaybd = ngaybd,
                        madonvi = madonvi,
                        manv = manv,
                        maloaichamcong = x.maloai,
                        ngaytruc = ngaytruc.AddDays((int)x.v_LoaiOptionRatruc)
                    };
                    obj.userenrollnumber = GetNhanvien(manv).userenrollnumber;

                    var loai = SearchLoaichamcongByMaloai(x.maloai);
                    obj.v_LoaiChamcong = loai.v_LoaiChamcong;
                    obj.giovao_bd = CreateDateBy(obj.ngaytruc, loai.giovao_bd);
                    obj.giovao_bc = CreateDateBy(obj.ngaytruc, loai.giovao_bc);
                    obj.giovao_kt = CreateDateBy(obj.ngaytruc, loai.giovao_kt);
                    obj.isgiorakhacngay = null;


                    obj.isratruc = null;
                    // These rows are marked as exit-day rows: the day-shift and duty flags are
                    // cleared and they have no duty-exit window.
                    obj.isngayratruc = true;
                    obj.giora_bd = CreateDateBy(obj.ngaytruc, loai.giora_bd);
                    obj.giora_bc = CreateDateBy(obj.ngaytruc, loai.giora_bc);
                    obj.giora_kt = CreateDateBy(obj.ngaytruc, loai.giora_kt);
                    obj.ratruc_bd = null;
                    obj.ratruc_kt = null;
                    result.Add(obj);
                 
                }
                );
            }
            return result;
        }
        public static int? SophutChenhlech { get; set; }

        public static Dictionary<string, dmnhanvien> DicDmnhanvien { get; set; }

        /// <summary>
        /// Exact key lookup in DicDmnhanvien, which must be assigned first. Dictionary.ContainsKey
        /// throws on a null manv.
        /// </summary>
        public static dmnhanvien FindNhanvienForce(string manv)
        {
            if (DicDmnhanvien.ContainsKey(manv))
                return DicDmnhanvien[manv];
            return new dmnhanvien();
        }

        public static Dictionary<string, dmdonvi> DicDmdonvi { get; set; }

        /// <summary>
        /// A null or empty madv is screened out before the lookup, because ContainsKey throws on a
        /// null key; a miss returns an empty dmdonvi.
        /// </summary>
        public static dmdonvi FindDonviForce(string madv)
        {
            if ((madv ?? "").IsNotEmpty())
            {
                if (DicDmdonvi.ContainsKey(madv))
                    return DicDmdonvi[madv];
            }
            return new dmdonvi();
        }

        /// <summary>
        /// Goes from employee to unit code to unit, returning an empty dmdonvi when either step
        /// finds nothing.
        /// </summary>
        public static dmdonvi FindDonviForceByManv(string manv)
        {
            var madv = FindNhanvienForce(manv).madv ?? "";
            if ((madv).IsNotEmpty())
            {
                if (DicDmdonvi.ContainsKey(madv))
                    return DicDmdonvi[madv];
            }
            return new dmdonvi();
        }


    }
}
