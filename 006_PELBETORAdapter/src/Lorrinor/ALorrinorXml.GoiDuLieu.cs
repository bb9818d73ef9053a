/*
 * Builds one Goi_du_lieu_kcb export package for a list of patients and a date range, filled from
 * PostgreSQL through CmdPgSQL and the class's xSQL query builders. Each patient is kept only if
 * their case-record query for the range and their patient query both return rows. Each patient
 * then gets treatment periods, family history, handling entries and visits. Each visit is linked
 * to a period and given a link code (written back to the database when missing), and is filled
 * with diagnosis fallbacks, HIV exam and vital signs, drugs, technical services and lab results.
 * The class's lstDMChon and lstDMDoiTuong lists supply default choices and the examinee type, and
 * an XWait window shows progress.
 */
using PELBETOR.Entity.Lorrinor.XmlArv;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Lorrinor.Other;
using PELBETOR.Entity.Lorrinor;
using Newtonsoft.Json;
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using PELBETOR;
namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// Reads the database for every patient and may also write to it: visits without a link
        /// code get one saved to lorrinor_qtdieutri. The returned package holds only the patients
        /// that passed both row checks, in input order.
        /// </summary>
        public Goi_du_lieu_kcb loadXmlLorrinor(List<BenhNhan> lstBenhNhan, DateTime tuNgay, DateTime denNgay, bool showWaitting = true, Form parentForm = null)
        {
            try
            {
                // A null or empty list throws here, and the catch below wraps this exception too.
                if (lstBenhNhan.IsNull() || lstBenhNhan.Count <= 0)
                    throw new Exception("Chưa có thông tin danh sách bệnh nhân.");
                // The facility code and name come from the system parameters "mabvbh" and "tenbv".
                // The package date is the database system date, not the local clock.
                Goi_du_lieu_kcb du_lieu = new Goi_du_lieu_kcb()
                {
                    Ma_cskcb = HOSSytem.GetThamSo("mabvbh"),
                    Ten_cskcb = HOSSytem.GetThamSo("tenbv"),
                    Tu_ngay = tuNgay.toStringTimeChuan(),
                    Den_ngay = denNgay.toStringTimeChuan(),
                    Du_lieu_ban_dau = new Du_lieu_ban_dau(),
                    Ngay = CmdPgSQL.DATESYS.toStringTimeChuan(),
                };
                // This replaces the Du_lieu_ban_dau set in the initializer with one whose patient
                // list exists, so the Add below always has a list to append to.
                du_lieu.Du_lieu_ban_dau = new Du_lieu_ban_dau() { Ds_benh_nhan = new Ds_benh_nhan() };
                du_lieu.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan = new List<Benh_nhan>();
                foreach (var itemBenhNhan in lstBenhNhan)
                {
                    if (showWaitting)
                    {
                        // Progress shows the 1-based position from IndexOf, e.g. the third of ten
                        // patients shows "[3/10]", followed by the ARV case code and full name.
                        XWait.waitSet(string.Format("Đang xuất [{0}/{1}]:{2} {3}....", lstBenhNhan.IndexOf(itemBenhNhan) + 1, lstBenhNhan.Count, itemBenhNhan.maba_arv, itemBenhNhan.holot + " " + itemBenhNhan.ten), parentForm);
                    }
                    using (var dtBenhAn = CmdPgSQL.GetDataTable(xSQLBenhAn_DieuTriARV(itemBenhNhan.mabn, itemBenhNhan.maba_arv, tuNgay, denNgay)))
                    {
                        // The date range only limits this case-record query. A patient with no
                        // record in the range is skipped silently, and none of the other queries
                        // run for them.
                        if (dtBenhAn.IsRowCountGreater0())
                        {
                            DataTable dtBenhNhan = CmdPgSQL.GetDataTable(xSQLBenhNhan(itemBenhNhan.mabn, itemBenhNhan.maba_arv));
                            if (dtBenhNhan.IsRowCountGreater0())
                            {
                                // Only the first patient row is used. FirstOrNew's result is used
                                // as is.
                                Benh_nhan benh_nhan = dtBenhNhan.ToList<Benh_nhan>().FirstOrNew();
                                benh_nhan.Benh_an = new Benh_an();
                                // This overwrites the Benh_an assigned on the previous line with
                                // the first row of the case-record table.
                                benh_nhan.Benh_an = dtBenhAn.ToList<Benh_an>().FirstOrNew();
                                benh_nhan.Benh_an.Ds_dot_dieu_tri = new Ds_dot_dieu_tri();
                                benh_nhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri = new List<Dot_dieu_tri>();
                                // The period list stays empty when this query returns no rows. The
                                // period matching below then falls back to FirstOrNew on the empty
                                // list.
                                DataTable dtDotDieuTri = CmdPgSQL.GetDataTable(xSQLDotDieuTri_GDDieuTri(itemBenhNhan.mabn, itemBenhNhan.maba_arv));
                                if (dtDotDieuTri.IsRowCountGreater0())
                                {
                                    benh_nhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri = dtDotDieuTri.ToList<Dot_dieu_tri>();
                                }
                                benh_nhan.Benh_an.Ds_tien_su_benh_gd = new Ds_tien_su_benh_gd();
                                benh_nhan.Benh_an.Ds_tien_su_benh_gd.Tien_su_benh_gd = new List<Tien_su_benh_gd>();
                                DataTable dtTienSuGD = CmdPgSQL.GetDataTable(xSQLQuanHe(itemBenhNhan.mabn, itemBenhNhan.maba_arv));
                                if (dtTienSuGD.IsRowCountGreater0()) benh_nhan.Benh_an.Ds_tien_su_benh_gd.Tien_su_benh_gd = dtTienSuGD.ToList<Tien_su_benh_gd>();
                                benh_nhan.Benh_an.Ds_xu_tri = new Ds_xu_tri();
                                benh_nhan.Benh_an.Ds_xu_tri.Xu_tri = new List<Xu_tri>();
                                // Handling rows are appended to the freshly created list, not
                                // assigned over it.
                                DataTable dtXuTri = CmdPgSQL.GetDataTable(xSQLLanKham_GDXuTri(itemBenhNhan.mabn, itemBenhNhan.maba_arv));
                                if (dtXuTri.IsRowCountGreater0())
                                {
                                    var lstXuTri = dtXuTri.ToList<Xu_tri>();
                                    benh_nhan.Benh_an.Ds_xu_tri.Xu_tri.forceAddRange(lstXuTri);
                                }
                                benh_nhan.Ds_lan_kham = new Ds_lan_kham();
                                benh_nhan.Ds_lan_kham.Lan_kham = new List<Lan_kham>();
                                // The empty third argument asks for all of the patient's visits.
                                // The same builder is called again below with one visit's link
                                // code.
                                DataTable dtLanKham = CmdPgSQL.GetDataTable(xSQLLanKham_QTDieuTri(itemBenhNhan.mabn, itemBenhNhan.maba_arv, ""));
                                if (dtLanKham.IsRowCountGreater0())
                                {
                                    // Before mapping, any visit whose ghichu is exactly "CLCH" has
                                    // its note rewritten in the DataTable. AcceptChanges then
                                    // commits the edit so ToList reads the new value.
                                    var rowsGHTH = dtLanKham.AsEnumerable().Where(row => (row.Field<string>("ghichu")).Val() == "CLCH");
                                    if (rowsGHTH.Any())
                                    {
                                        rowsGHTH.ForEachIfNotNull(row =>
                                        {
                                            row["ghichu"] = "giữ hồ";
                                        });
                                    }
                                    dtLanKham.AcceptChanges();
                                    benh_nhan.Ds_lan_kham.Lan_kham = dtLanKham.ToList<Lan_kham>();
                                    // Visits sharing a Ma_lk collapse to the first row. Visits
                                    // with an empty Ma_lk are each kept on their own, and their
                                    // empty codes are filled in below.
                                    benh_nhan.Ds_lan_kham.Lan_kham = benh_nhan.Ds_lan_kham.Lan_kham.Select((x, n) => new { x, n }).GroupBy(a => a.x.Ma_lk.IsEmpty() ? Tuple.Create("", a.n) : Tuple.Create(a.x.Ma_lk, -1)).Select(g => g.First().x).ToList();

                                    // The loop is index-based because each pass assigns fields and
                                    // whole sub-lists on the visit at position i.
                                    for (int i = 0; i < benh_nhan.Ds_lan_kham.Lan_kham.Count; i++)
                                    {
                                        var ngaydt = benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_ngaydt;
                                        // The period is chosen in three steps. First it takes a
                                        // period whose Ngay_bd equals the visit's
                                        // qtdieutri_ngaydt. Otherwise it takes the first period,
                                        // in query order, whose start is on or before that date.
                                        // Otherwise it takes the first period overall. For
                                        // example, with periods starting 1 Jan and 1 Jun, a 1 Jun
                                        // visit matches exactly, while a 10 Mar visit takes the 1
                                        // Jan period.
                                        var dot_dieu_tri = benh_nhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri.Where(x => x.Ngay_bd.IsEqual(ngaydt));
                                        if (dot_dieu_tri.Any())
                                        {
                                            benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_dot_dieu_tri = dot_dieu_tri.FirstOrNew().Ma_dot_dieu_tri;
                                        }
                                        else
                                        {
                                            // This takes the first qualifying period in list
                                            // order. It is not necessarily the latest start before
                                            // the visit.
                                            var dot_dieu_tri_ngan_nhat = benh_nhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri.Where(x => x.Ngay_bd.IsLessOrEqual(ngaydt));
                                            if (dot_dieu_tri_ngan_nhat.Any())
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_dot_dieu_tri = dot_dieu_tri_ngan_nhat.FirstOrNew().Ma_dot_dieu_tri;
                                            else
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_dot_dieu_tri = benh_nhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri.FirstOrNew().Ma_dot_dieu_tri;
                                        }
                                        // A visit without a link code takes the registration code
                                        // from psdangky for the same patient and day. If none
                                        // exists, one is built from patient code and date, e.g.
                                        // patient "BN01" on 5 March 2024 gives "BN01.20240305".
                                        // The code is then written back to lorrinor_qtdieutri, so
                                        // exporting changes the database and later runs find the
                                        // code already set.
                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk.IsEmpty())
                                        {
                                            string sSQL = "";
                                            sSQL += " SELECT makb FROM current.psdangky ";
                                            // The patient code is passed through toPgVAR and the
                                            // date comparison is built by toSQLEqualDate. LIMIT 1
                                            // picks a single row if several registrations exist
                                            // that day.
                                            sSQL += $@" WHERE mabn = {itemBenhNhan.mabn.toPgVAR()} ";
                                            sSQL += $@"     AND {"ngaydk".toSQLEqualDate(ngaydt)} ";
                                            sSQL += " LIMIT 1 ";
                                            var makb = CmdPgSQL.GetString(sSQL);
                                            if (makb.IsEmpty())
                                            {
                                                // The built code always contains ".", so the check
                                                // that follows passes. From here on, Ma_lk is
                                                // non-empty for every visit.
                                                makb = benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_bn + "." + benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_ngaydt.toStringChuan("yyyyMMdd");
                                            }
                                            if (makb.IsNotEmpty())
                                            {
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk = makb;
                                                // The row is matched by the visit's qtdieutri_oid,
                                                // and the statement runs immediately, once per
                                                // filled visit.
                                                sSQL = $@" UPDATE {currentObj.lorrinor_qtdieutri.OfTable()} SET {currentObj.lorrinor_qtdieutri.OfName(x => x.makb)} = {makb.toPgVAR()} WHERE oid = {benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_oid};";
                                                CmdPgSQL.ExecuteSQL(sSQL);
                                            }
                                        }
                                        // Empty main and secondary disease codes fall back to the
                                        // qtdieutri ICD fields.
                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_benh.IsEmpty()) benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_benh = benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_maicd;
                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_benhkhac.IsEmpty()) benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_benhkhac = benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_maicdp;
                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ten_benh.IsEmpty())
                                        {
                                            // The two diagnosis texts are joined with ";" and a
                                            // trailing ";" is trimmed. For example, "A" with an
                                            // empty secondary text gives "A;", then "A". When both
                                            // texts are empty, the result is an empty name.
                                            benh_nhan.Ds_lan_kham.Lan_kham[i].Ten_benh = benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_kqcdoan + ";" + benh_nhan.Ds_lan_kham.Lan_kham[i].qtdieutri_kqcdoanp;
                                            benh_nhan.Ds_lan_kham.Lan_kham[i].Ten_benh = benh_nhan.Ds_lan_kham.Lan_kham[i].Ten_benh.trimEnd(";");
                                        }

                                        // One row, fetched by this visit's link code, feeds both
                                        // Kham_hiv and Chi_so_hieu_sinh below. Both entities are
                                        // built from the same columns.
                                        DataRow rowKham_HIV = CmdPgSQL.getFirstRow(xSQLLanKham_QTDieuTri(itemBenhNhan.mabn, itemBenhNhan.maba_arv, benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk));
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Kham_hiv = rowKham_HIV.createEntityFromRow<Kham_hiv>();
                                        // Options in group "cylz" flagged macdinh "1" are joined
                                        // as distinct codes with ";". They overwrite
                                        // Tinh_trang_dk_mt only when at least one default exists,
                                        // so otherwise the value read from the row is kept.
                                        var dmChocylz = lstDMChon.Where(x => x.phannhom == "cylz").ToList();
                                        var dmChocylz_MacDinh = dmChocylz.Where(x => x.macdinh == "1");
                                        if (dmChocylz_MacDinh.Any()) benh_nhan.Ds_lan_kham.Lan_kham[i].Kham_hiv.Tinh_trang_dk_mt = dmChocylz_MacDinh.Select(x => x.ma).Distinct().toJoin(";");
                                        // The examinee type name is the tendt of the first
                                        // lstDMDoiTuong entry whose loaidt equals mabn.VAL(3).
                                        // When no entry matches, FirstOrNew's tendt is used.
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Kham_hiv.Doi_tuong_kham_mt = lstDMDoiTuong.Where(x => x.loaidt == benh_nhan.Ds_lan_kham.Lan_kham[i].mabn.VAL(3)).FirstOrNew().tendt;
                                        var dmChodt = lstDMChon.Where(x => x.phannhom == "dt").ToList();
                                        var dmChodt_MacDinh = dmChodt.Where(x => x.macdinh == "1");
                                        // This uses the same default-joining rule as above, for
                                        // group "dt" into Tuan_thu_dieu_tri_mt.
                                        if (dmChodt_MacDinh.Any()) benh_nhan.Ds_lan_kham.Lan_kham[i].Kham_hiv.Tuan_thu_dieu_tri_mt = dmChodt_MacDinh.Select(x => x.ma).Distinct().toJoin(";");
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Chi_so_hieu_sinh = rowKham_HIV.createEntityFromRow<Chi_so_hieu_sinh>();
                                        // Both drug lists are created empty before the query, so a
                                        // visit with no drug rows still exports empty lists rather
                                        // than nulls.
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc = new Ds_thuoc();
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc.Thuoc = new List<Thuoc>();
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc_mua_ngoai = new Ds_thuoc_mua_ngoai();
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai = new List<Thuoc_mua_ngoai>();
                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk.IsNotEmpty())
                                        {
                                            var dtThuoc = CmdPgSQL.GetDataTable(xSQLLanKham_Thuoc(itemBenhNhan.mabn, benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk, benh_nhan.Ds_lan_kham.Lan_kham[i].muc_huong));
                                            if (dtThuoc.IsRowCountGreater0())
                                            {
                                                var lstThuoc = dtThuoc.ToList<Thuoc>();
                                                var lstThuocMuaNgoai = dtThuoc.ToList<Thuoc_mua_ngoai>();
                                                // The same drug table is mapped twice and split by
                                                // tyle_tt_bh. A value of 50 goes only to Thuoc, 100
                                                // goes to both lists, and 0 or less goes to neither.
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc.Thuoc.forceAddRange(lstThuoc.Where(row => row.tyle_tt_bh > 0).ToList());
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc_mua_ngoai.Thuoc_mua_ngoai.forceAddRange(lstThuocMuaNgoai.Where(row => row.tyle_tt_bh == 100).ToList());
                                                // For drugs with a non-empty noitru_wherein, that
                                                // value replaces ngay_sd. This happens before
                                                // de-duplication, so the kept row carries the
                                                // replaced date.
                                                var rosee = benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc.Thuoc.Where(x => x.noitru_wherein.IsNotEmpty());
                                                if (rosee.Any())
                                                {
                                                    rosee.ForEachIfNotNull(x =>
                                                    {
                                                        x.ngay_sd = x.noitru_wherein;
                                                    });
                                                }
                                                // Drugs sharing an stt collapse to the first row of
                                                // each group. Group order follows the first
                                                // appearance of each stt.
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc.Thuoc = benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_thuoc.Thuoc.GroupBy(x => x.stt).Select(x=>x.FirstOrNew()).ToList();
                                            }
                                        }
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_dvkt = new Ds_dvkt();
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_dvkt.Dvkt = new List<Dvkt>();

                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk.IsNotEmpty())
                                        {
                                            var dtDichVu = CmdPgSQL.GetDataTable(xSQLLanKham_DVKT(itemBenhNhan.mabn, benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk, benh_nhan.Ds_lan_kham.Lan_kham[i].muc_huong));
                                            if (dtDichVu.IsRowCountGreater0())
                                            {
                                                var lstDichVu = dtDichVu.ToList<Dvkt>();
                                                // Only groups of three or more rows with the same
                                                // stt trigger a message box and copy the first row's
                                                // service name to the clipboard. A pair does not
                                                // trigger it. The export still continues and keeps
                                                // every row, duplicates included.
                                                lstDichVu.GroupBy(x => x.stt).Where(x => x.hasItem() && x.Count() > 2).ForEachIfNotNull(x =>
                                                {
                                                    "stt-{0} lapping,vui lòng chọn lại".toVFormat(x.Key).msgBox();
                                                    var xlapping = x.FirstOrNew();
                                                    xlapping.ten_dich_vu.copyToClipboard();
                                                });
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_dvkt.Dvkt.forceAddRange(lstDichVu);
                                                // For services with a non-empty noitru_wherein, that
                                                // value replaces ngay_th_yl, the same way as ngay_sd
                                                // for drugs.
                                                var rosee = benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_dvkt.Dvkt.Where(x => x.noitru_wherein.IsNotEmpty());
                                                if(rosee.Any())
                                                {
                                                    rosee.ForEachIfNotNull(x =>
                                                    {
                                                        x.ngay_th_yl = x.noitru_wherein;
                                                    });
                                                }
                                            }
                                        }

                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_ket_qua_cls = new Ds_ket_qua_cls();
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_ket_qua_cls.Ket_qua_cls = new List<Ket_qua_cls>();

                                        if (benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk.IsNotEmpty())
                                        {
                                            var dtKetQuaCLS = CmdPgSQL.GetDataTable(xSQLLanKham_KQCLS(itemBenhNhan.mabn, benh_nhan.Ds_lan_kham.Lan_kham[i].Ma_lk));
                                            if (dtKetQuaCLS.IsRowCountGreater0())
                                            {
                                                var lstKetQua = dtKetQuaCLS.ToList<Ket_qua_cls>();
                                                // This check always passes once the row count is
                                                // above zero. Each of the four text fields then goes
                                                // through trimStartFrom with a comma before the rows
                                                // are appended.
                                                if (lstKetQua.IsNotNullAndAny())
                                                {
                                                    lstKetQua.ForEachIfNotNull(row =>
                                                    {
                                                        row.Chi_so = row.Chi_so.trimStartFrom(",");
                                                        row.Ket_luan = row.Ket_luan.trimStartFrom(",");
                                                        row.Ma_chi_so = row.Ma_chi_so.trimStartFrom(",");
                                                        row.Ten_chi_so = row.Ten_chi_so.trimStartFrom(",");
                                                    });
                                                }
                                                benh_nhan.Ds_lan_kham.Lan_kham[i].Ds_ket_qua_cls.Ket_qua_cls.forceAddRange(lstKetQua);
                                            }
                                        }
                                        // Every exported visit gets a new, empty Dieu_tri_tai_xa
                                        // object.
                                        benh_nhan.Ds_lan_kham.Lan_kham[i].Dieu_tri_tai_xa = new Dieu_tri_tai_xa();
                                    }
                                }
                                // A patient reaches this point only after both the case-record and
                                // patient queries returned rows. The patient is added even when
                                // they have no visits.
                                du_lieu.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.Add(benh_nhan);
                            }
                        }
                    }
                }
                // The progress window is closed only on this normal return path, and only when it
                // was shown.
                if (showWaitting)
                    XWait.nowait();
                return du_lieu;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown through newException, together with this method's
                // reflection info and the input patient list.
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod(), lstBenhNhan);
            }
        }
    }
}
