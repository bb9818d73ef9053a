/*
 * Helper members of ApiHddt that gather and reshape PostgreSQL data from the current schema for
 * invoices: receipt (thuchi) rows, patient details, grouped pharmacy lines and per-item amounts
 * parsed from the receipt reason. Options, invoice type codes, the reason catalog and the usage
 * flag are loaded on first access and cached in backing fields. CheckThuchiInfo fills a missing
 * address and payment method on the thuchi and writes the address back to the table.
 * GetDmbenhnhanInfo falls back to GetBanleInfoForce when no patient row exists. The remaining
 * helpers format amounts, ages and lookup keys and record call history.
 */
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.current;
using System;
using System.Reflection;
using System.Text;
using System.Linq.Expressions;
using System.Windows.Forms;
using PELBETOR.Adapter.Common;
using System.Data;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using Npgsql;
using PELBETOR.SQLPg;
using System.Security.Cryptography;

using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using System.Collections.Generic;
using System.Linq;
using current = PELBETOR.Entity.current;

namespace PELBETOR.Adapter.HosFees
{
    public partial class ApiHddt
    {
        /// <summary>
        /// Looks up the 'xbl' chungtu row for a thuchi only when makb equals mabn; any other thuchi
        /// gets a new empty chungtu, so callers must test fields such as sohd rather than null.
        /// </summary>
        public static current.chungtu GetBanleInfoForce(current.thuchi thuchi)
        {
            if (thuchi.makb == thuchi.mabn)
            {
                string sql = "";
                sql += " SELECT * FROM current.chungtu ";
                // Rows flagged as deleted are skipped, with a NULL xoa counted as not deleted.
                sql += " WHERE COALESCE(xoa,0) = 0 AND loaixn = 'xbl' ";
                sql += $"     AND mabn = {thuchi.mabn.toPgVAR()} ";
                sql += $"     AND makh = {thuchi.makb.toPgVAR()} ";
                // Only the first matching row is used when several exist.
                var dr = CmdPgSQL.getFirstRow(sql);
                return dr.ToEntityByNewtonJson<current.chungtu>();
            }
            else
                return new current.chungtu();
        }
        /// <summary>
        /// Options are read once through HisObj and then reused from fOptionAllHis for the life of
        /// this instance.
        /// </summary>
        public Option OptionAllHis => fOptionAllHis ?? (fOptionAllHis = HisObj.GetOptionHddtAllHis());
        /// <summary>
        /// The list is rebuilt whenever the backing field is null or empty; the order matters
        /// because FindInvoiceTypeCode returns the first prefix that matches.
        /// </summary>
        List<string> DsInvoiceTypeCode => fDsInvoiceTypeCode.IsNullOrNotAny() ? fDsInvoiceTypeCode = new List<string>() { "01GTKT", "02GTTT", "07KPTQ", "03XKNB", "04HGDL" } : fDsInvoiceTypeCode;
        /// <summary>
        /// Returns the code that khct starts with, e.g. "01GTKT0/001" gives "01GTKT"; a null or
        /// unmatched khct gives "".
        /// </summary>
        string FindInvoiceTypeCode(string khct)
        {
            foreach (var item in DsInvoiceTypeCode)
            {
                if ((khct ?? "").StartsWith(item))
                {
                    return item;
                }
            }
            return "";
        }

        /// <summary>
        /// Enabled only when the use-by value passes Option.CheckCanIsUseHddtByUseby and the
        /// options have sudung set; the result is cached in fSudung after the first read.
        /// </summary>
        public bool Sudung
        {
            get
            {
                if (fSudung.IsNull())
                {
                    var useBy = HisPrivateCode.GetHddtUseBy();
                    fSudung = Option.CheckCanIsUseHddtByUseby(useBy) && OptionAllHis.sudung;
                }
                return fSudung.toBool();
            }
        }
        /// <summary>
        /// Falls back to Unknown whenever Sudung is false, whatever the options say.
        /// </summary>
        public v_UseHddtBy UseHddtBy => Sudung ? OptionAllHis.v_UseHddtBy : v_UseHddtBy.Unknown;

        public string UrlPortalViewInvoice { get; set; }

        /// <summary>
        /// Builds a historyweb row and inserts it at once; start time comes from the caller and end
        /// time is taken when the row is built, so the row covers the call's duration.
        /// </summary>
        private void CreateHistoryWeb(DateTime datestart, string inputs, string outputs, MethodBase method, params object[] argParaValue)
        {
            try
            {
                var entity = new historyweb(OverDataHddt.DATESYS, inputs, outputs, method, argParaValue);
                entity.datestart = datestart;
                entity.dateend = CmdPgSQL.DATESYS;
                OverDataHddt.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(entity, v_Datetime.ConvertByPostgreSQL));
            }
            catch (Exception ex)
            {
                // Errors are logged with this method and rethrown, so a failed history insert also
                // fails the caller.
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Same row as CreateHistoryWeb, but the INSERT is returned with a trailing ";" so the
        /// caller can append it to a batch instead of running it here.
        /// </summary>
        private string CreateHistoryWebSQL(DateTime datestart, string inputs, string outputs, MethodBase method, params object[] argParaValue)
        {
            try
            {
                var entity = new historyweb(OverDataHddt.DATESYS, inputs, outputs, method, argParaValue);
                entity.datestart = datestart;
                entity.dateend = CmdPgSQL.DATESYS;
                return GenerateInsert.CreateSQLInsertAllFields(entity, v_Datetime.ConvertByPostgreSQL) + ";";
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Mutates the given thuchi: a missing address is looked up first in dmbenhnhan and then in
        /// the 'xbl' chungtu, and a missing payment method is defaulted; a null thuchi throws.
        /// </summary>
        void CheckThuchiInfo(current.thuchi thuchi)
        {
            if (thuchi.IsNull()) throw new Exception("Chưa khởi tạo đối tượng thuchi.");

            if (thuchi.diachi.IsEmpty())
            {
                thuchi.diachi = CmdPgSQL.GetString("SELECT diachi FROM current.dmbenhnhan WHERE mabn={0}".toVFormat(thuchi.mabn.toPgVAR()));
                if (thuchi.diachi.IsEmpty())
                {
                    thuchi.diachi = CmdPgSQL.GetString("SELECT diachibl FROM current.chungtu WHERE mabn={0} AND makh={1} AND loaixn='xbl' AND xoa=0;".toVFormat(thuchi.mabn.toPgVAR(), thuchi.makb.toPgVAR()));
                }

                // The found address is saved back to the thuchi row, matched on its key fields, so
                // the next call finds it filled in.
                if (thuchi.diachi.IsNotEmpty())
                    CmdPgSQL.ExecuteSQL(GenerateUpdate.CreateSQLUpdateOfFieldsByFields(thuchi, v_Compare.Equal, v_Datetime.ConvertByPostgreSQL, v_Coalesce.None,
                                                       O2.OfParaName(thuchi, x => new { diachi = x.diachi }),
                                                       O2.OfParaName(thuchi, x => new { x.mabn, x.soct, x.makb, x.noitru, x.xoa, x.sobl, x.quyen, x.khct, x.loai })
                                                       ));
            }
            if (thuchi.hinhthucthanhtoan.IsEmpty())
            {
                thuchi.hinhthucthanhtoan = Common.HisSystemObj.FindGiaTriSYS("hinhthucthanhtoan_macdinh").toVString();
            }
            // "TM" is the last default, used when the system setting is also empty.
            if (thuchi.hinhthucthanhtoan.IsEmpty()) thuchi.hinhthucthanhtoan = "TM";
            CheckPrefixFKey(thuchi);
        }
        /// <summary>
        /// Returns one line per product and price on this receipt: quantities and amounts are
        /// summed within each group, deleted rows and non-positive quantities are excluded, and
        /// lines are ordered by stt; no rows gives an empty list.
        /// </summary>
        List<ChitietPshdxnNhathuoc> GetChitietPshdxnNhathuocs(current.thuchi thuchi)
        {
            string sql = "";
            sql += " SELECT  hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0) AS dmthuoc_vatnhap, ";
            sql += "         SUM(hd.soluong) AS soluong, hd.giaban, SUM(hd.thanhtien) AS thanhtien, ";
            sql += "         hd.stt, ";
            sql += "         '' AS chuan_sql ";
            sql += " FROM current.pshdxn AS hd ";
            sql += " LEFT JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
            sql += " WHERE COALESCE(hd.xoa,0) = 0 ";
            sql += "     AND COALESCE(hd.soluong,0)>0  ";
            sql += "     AND COALESCE(hd.mabn,'') = " + thuchi.mabn.toPgVAR() + " ";
            sql += "     AND COALESCE(hd.makh,'') = " + thuchi.makb.toPgVAR() + " ";
            sql += "     AND COALESCE(hd.soctvp,'') = " + thuchi.soct.toPgVAR() + " ";
            sql += " GROUP BY hd.mahh, thuoc.tenhh, thuoc.dvt, COALESCE(thuoc.vatnhap,0), ";
            sql += "         hd.giaban, hd.stt  ";
            sql += " ORDER BY hd.stt ";

            var dt = CmdPgSQL.GetDataTable(sql);
            if (dt.IsRowCountGreater0())
                return dt.ToListByNewtonJson<ChitietPshdxnNhathuoc>();
            return new List<ChitietPshdxnNhathuoc>();
        }
        /// <summary>
        /// Picks the direction of the swap: by default '.' becomes ',', and with
        /// PhanCachSoTienHddtIsDauChamDauPhay ',' becomes '.'.
        /// </summary>
        string ReplacePhancachTien(string input, v_PhanCachSoTienLydothu v_PhanCachSoTienLydothu)
        {
            char search = '.';
            char replacement = ',';
            if (v_PhanCachSoTienLydothu == v_PhanCachSoTienLydothu.PhanCachSoTienHddtIsDauChamDauPhay)
            {
                search = ',';
                replacement = '.';
            }
            return ReplacePhancachTien(input, search, replacement);
        }
        /// <summary>
        /// Splits on the search char and rejoins, putting the replacement back only between two
        /// digits; a search char without a digit on both sides is dropped. Example: "1.000.000"
        /// with '.' to ',' gives "1,000,000", while "A. 5" gives "A 5".
        /// </summary>
        string ReplacePhancachTien(string input, char search, char replacement)
        {
            if (input.IsEmpty()) return input;
            else if (!input.Contains(search)) return input;
            List<string> split = input.Split(search).ToList();
            List<string> dsNeedJoins = new List<string>();
            int index = 0;
            split.ForEachIfNotNull(y =>
            {
                int indexRow = index++;
                bool b = false;
                try
                {
                    // Last() throws on an empty piece, which counts as no digit.
                    b = char.IsDigit(y.Last());
                }
                catch
                {
                    b = false;
                }
                if (b)
                {
                    try
                    {
                        // Reading past the final piece throws and is caught, so the last piece
                        // never gets a trailing replacement.
                        b = char.IsDigit(split[indexRow + 1].First());
                    }
                    catch
                    {
                        b = false;
                    }
                }
                dsNeedJoins.Add(y + (b ? replacement.ToString() : ""));
            });
            return dsNeedJoins.ToStringJoin("");
        }
        /// <summary>
        /// Returns null when the patient has no dmbenhnhan row and no usable 'xbl' chungtu.
        /// </summary>
        dmbenhnhan GetDmbenhnhanInfo(current.thuchi thuchi)
        {
            dmbenhnhan dmbenhnhanInfo = null;
            var dr = CmdPgSQL.getFirstRow(string.Concat("SELECT * FROM current.dmbenhnhan WHERE mabn=", thuchi.mabn.toPgVAR()));
            if (dr.IsNotNull())
            {
                dmbenhnhanInfo = dr.ToEntityByNewtonJson<dmbenhnhan>();
            }
            if (dmbenhnhanInfo.IsNull() && thuchi.IsNotNull() && thuchi.mabn == thuchi.makb)
            {
                var bl = GetBanleInfoForce(thuchi);
                // The fallback is used only when the chungtu has a sohd, which excludes the empty
                // chungtu that GetBanleInfoForce returns when makb differs from mabn.
                if (bl.IsNotNull() && bl.sohd.IsNotEmpty())
                {
                    dmbenhnhanInfo = new dmbenhnhan()
                    {
                        ngaysinh = bl.ngaysinhbl,
                        gioitinh = bl.gioitinhbl,
                        ten = bl.tenkhbl,
                        diachi = bl.diachibl,
                    };
                }
            }
            return dmbenhnhanInfo;
        }
        /// <summary>
        /// The reason catalog is decoded from JSON held in coderun and reloaded whenever the cached
        /// list is null or empty.
        /// </summary>
        List<InvoiceLyDo> DsInvoiceLydos => fDsInvoiceLydos.IsNullOrNotAny() ? fDsInvoiceLydos = Common.coderun.getCode(Common.coderun.v_coderun.hddt_InvoiceLyDo).ToJsonNewtonDeSerialize<List<InvoiceLyDo>>() : fDsInvoiceLydos;
        /// <summary>
        /// Parses "name:amount" pairs from the parentheses in lydo, e.g. "(A:50000;B:20000)" yields
        /// two items with dongia and thanhtien 50000 and 20000, sorted by the catalog stt. Returns
        /// null when no pairs are found, and an empty list when none of them has ':'.
        /// </summary>
        List<InvoiceLyDo> CreateInvoiceLyDosByLydothu(current.thuchi thuchi)
        {
            List<string> dsLydos = new List<string>();
            var lydoInHaMo = thuchi.lydo.getStringBetween("(", ")");
            if (lydoInHaMo.IsNotNullAndAny())
            {
                lydoInHaMo.ForEach(x =>
                {
                    // A ';' is appended so the last pair also ends in a separator; the empty
                    // pieces this creates are removed just below.
                    dsLydos.AddRange((x + ";").Split(';'));
                });
            }
            if (dsLydos.IsNotNullAndAny())
                dsLydos = dsLydos.Where(x => x.IsNotEmpty()).ToList();
            if (dsLydos.IsNotNullAndAny())
            {
                List<InvoiceLyDo> dsLydoCreateInvoice = new List<InvoiceLyDo>();
                var where010 = dsLydos.Where(x => x.Contains(":"));
                if (where010.IsNotNullAndAny())
                {
                    where010.ForEachIfNotNull(itemLydo =>
                    {
                        var split = itemLydo.split(":");
                        var name = split[0];
                        var value = split[1].toDecimal();

                        InvoiceLyDo hddt_ld = null;
                        var whereInLydo = DsInvoiceLydos.Where(x => x.diengiai_viettat_1.forceEqual(name) || x.diengiai_viettat_2.forceEqual(name));
                        if (whereInLydo.IsNotNullAndAny()) hddt_ld = whereInLydo.First();
                        else
                        {
                            // A name missing from the catalog becomes an item with stt 111, so it
                            // sorts among the catalog items by that value.
                            hddt_ld = new InvoiceLyDo()
                            {
                                stt = 111M,
                                diengiai = "",
                                diengiai_viettat_1 = name,
                                diengiai_viettat_2 = name
                            };
                        }

                        // A new item is built so the cached catalog entry is not changed when the
                        // amount is set.
                        InvoiceLyDo hddt_ldTemp = new InvoiceLyDo()
                        {
                            stt = hddt_ld.stt,
                            diengiai = hddt_ld.diengiai,
                            diengiai_viettat_1 = hddt_ld.diengiai_viettat_1,
                            diengiai_viettat_2 = hddt_ld.diengiai_viettat_2,
                            dongia = value,
                            thanhtien = value,
                        };

                        dsLydoCreateInvoice.Add(hddt_ldTemp);
                    });
                }
                return dsLydoCreateInvoice.OrderBy(x => x.stt).ToList();
            }
            return null;
        }
        /// <summary>
        /// Builds maxSize characters from uppercase letters and digits using random non-zero bytes,
        /// each mapped by b % (chars.Length - 1); e.g. byte 37 gives 37 % 35 = 2, which is 'C'.
        /// </summary>
        string GetUniqueKey(int maxSize = 8)
        {
            char[] chars = new char[62];
            string a;
            a = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";
            chars = a.ToCharArray();
            int size = maxSize;
            byte[] data = new byte[1];
            RNGCryptoServiceProvider crypto = new RNGCryptoServiceProvider();
            crypto.GetNonZeroBytes(data);
            size = maxSize;
            data = new byte[size];
            crypto.GetNonZeroBytes(data);
            StringBuilder result = new StringBuilder(size);
            foreach (byte b in data) { result.Append(chars[b % (chars.Length - 1)]); }
            return result.ToString();
        }
        /// <summary>
        /// Sets hddt_thaythe to 1 when mokhoa is true and to 0 otherwise, on undeleted thuchi rows
        /// with a non-zero synchddt for the patient and makb; an empty soct applies it to all such
        /// rows, and the value from ExecuteSQLReturn is passed back.
        /// </summary>
        public static int SET_HDDT_THAYTHE(string soct, string mabn, string makb, bool mokhoa)
        {
            int hddt_thaything = mokhoa ? 1 : 0;
            string soct_param = !string.IsNullOrEmpty(soct) ? $" AND soct = {soct.toPgVAR()} " : "";

            string sql_update_hddt_thaytha = $@"UPDATE current.thuchi SET hddt_thaythe = {hddt_thaything}
                            WHERE xoa = 0 AND synchddt != 0
                            AND mabn = {mabn.toPgVAR()}
                            AND makb = {makb.toPgVAR()}
                            {soct_param}";

            var executeReturn = CmdPgSQL.ExecuteSQLReturn(sql_update_hddt_thaytha);

            return executeReturn;
        }
        /// <summary>
        /// The key length comes from DoDaiMasoTracuuHoadon in the options.
        /// </summary>
        string CreateMasoTracuuHoadon()
        {
            return GetUniqueKey(OptionAllHis.DoDaiMasoTracuuHoadon);
        }
        /// <summary>
        /// Pharmacy receipts (nhathuoc 1) go to ViettelNhathuoc only when the options select the
        /// pharmacy portal; every other case uses Viettel.
        /// </summary>
        Hddt.ApiViettel getApiViettelByThuchi(current.thuchi thuchi)
        {
            //Neu thanh toan hoa don va la nha thuoc --> Dua den portal nha thuoc
            if (thuchi.nhathuoc == 1 && OptionAllHis.OptionApiViettel.V_PortalNhaThuoc == V_PortalNhaThuoc.PortalNhaThuoc)
            {
                return ViettelNhathuoc;
            }
            else
            {
                return Viettel;
            }
        }
        /// <summary>
        /// Replaces every "BHYT" in the reason only when the option says so; a null reason becomes
        /// "".
        /// </summary>
        string replaceBHYT_To_CungChiTraBHYT(string lydo, Option optionAll)
        {
            try
            {
                lydo = lydo ?? "";
                if (optionAll.V_Replace_Char_BHYT == V_Replace_Char_BHYT.Replace)
                    return lydo.Replace("BHYT", "cùng chi trả BHYT");
                return lydo;
            }
            catch
            {
                return lydo;
            }
        }
        /// <summary>
        /// A fixed metadata text with the patient's name put in place of {tenbn}.
        /// </summary>
        string GetReplaceTenbnFromFET(string text, current.thuchi thuchi)
        {
            text = text ?? "";
            if (!text.Contains("{tenbn}")) return text;
            // The patient is queried on each call, and a missing patient gives an empty name.
            return text.Replace("{tenbn}", GetDmbenhnhanInfo(thuchi)?.hotenbn.toVString().Trim() ?? "");
        }
        /// <summary>
        /// Stored age comes first: dvttuoi 3 adds " Ngày" and 2 adds " Tháng" (e.g. 5 with unit 2
        /// gives "5 Tháng"), and any other unit gives the bare number; without a stored age, it is
        /// computed from the birth date at ngayct when benhnhanInfo is given.
        /// </summary>
        string getTuoiBn(current.thuchi thuchi, dmbenhnhan benhnhanInfo = null)
        {
            string tuoi = "";
            if (thuchi.tuoi.toVString().IsNotEmpty())
            {
                if (thuchi.dvttuoi == 3)
                    tuoi = thuchi.tuoi.ToString() + " Ngày";
                else if (thuchi.dvttuoi == 2)
                    tuoi = thuchi.tuoi.ToString() + " Tháng";
                else
                    tuoi = thuchi.tuoi.ToString() ?? "";
            }
            if (tuoi.IsEmpty() && benhnhanInfo.IsNotNull())
            {
                tuoi = benhnhanInfo.ngaysinh.getAgeHos(thuchi.ngayct);
            }
            return tuoi;
        }
        /// <summary>
        /// A setting of -1 or below leaves the value as it is; otherwise it rounds half away from
        /// zero, e.g. with 0 places 12.5 becomes 13.
        /// </summary>
        decimal ToRoundNumberTienThue(decimal number)
        {
            if (OptionAllHis.SerialInvNhathuoc.RoundNumberTienThue > -1)
            {
                return number.toRound(OptionAllHis.SerialInvNhathuoc.RoundNumberTienThue, MidpointRounding.AwayFromZero);
            }
            return number;
        }
        /// <summary>
        /// Goes through the decimal overload so both types round the same way.
        /// </summary>
        double ToRoundNumberTienThue(double number)
        {
            return ToRoundNumberTienThue(number.toDecimal()).toDouble();
        }
        /// <summary>
        /// True only for a "pttd" receipt with a unit and a price and quantity above zero; any
        /// exception while reading them gives false.
        /// </summary>
        bool IsPttdSendDongiaSoluong(current.thuchi thuchi)
        {
            try
            {
                return thuchi.loai == "pttd" && thuchi.hddt_dvt.IsNotEmpty() && thuchi.hddt_dongia.toDecimalForce0() > 0 && thuchi.hddt_soluong.toDecimalForce0() > 0;
            }
            catch
            {
            }
            return false;
        }
    }
}
