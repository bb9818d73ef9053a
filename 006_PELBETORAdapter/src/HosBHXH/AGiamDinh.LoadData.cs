/*
 * Builds the TONG_HOP header for one mabn/makb/maba record and attaches its detail lists:
 * CHI_TIET_DVKT, CHI_TIET_THUOC, CHI_TIET_CLS and CHI_TIET_DIEN_BIEN_BENH. loadData starts from
 * the header that onlyLoadtonghop returns. It then queries the PostgreSQL current schema through
 * CmdPgSQL, reshapes the rows in DataTables, maps them to entity lists and adjusts rates,
 * quantities, dates and codes in place. Loading also runs UPDATE statements on chidinhcls,
 * psdangky and bnnoitru, so it changes stored data. The instance fields mabn, makb, maba,
 * loaiHSKCB, quyet_dinh and the DSACH_* holders are shared state, and later steps read what
 * earlier steps produced, so the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.BHXH;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EGiamDinh;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
        /// <summary>
        /// Runs the whole load in one pass. isUpdateICD matters only for KhamBenh records, where it
        /// allows the recomputed MA_BENH, MA_BENHKHAC and TEN_BENH to be written back to psdangky.
        /// DSACH_CHI_TIET_THUOC and DSACH_CHI_TIET_DVKT are appended to here but never created, so
        /// they must already hold lists before the call. IsLoadData is set in finally, so it
        /// becomes true whether the load finished or threw.
        /// </summary>
        public void loadData(bool isUpdateICD = true)
        {
            // Local tuyen code 1. A header whose bnnoitru_tuyen equals it gets tuyenxml set to it,
            // and tuyenxml 1 later pushes MA_LYDO_VVIEN towards "3".
            int tuyenBVCoQuyetDinh5176 = 1;

            try
            {
                #region Tong Hop
                // This is the base header. When it is null, the visit loading below is skipped and
                // nothing is attached.
                TONG_HOP tonghop = onlyLoadtonghop();
                if (tonghop.IsNotNull())
                {
                    // Both visit lists start empty, so later LINQ over Khambenhs and Qtdieutris
                    // works even for record types that load neither list.
                    tonghop.Khambenhs = new List<khambenh>();
                    tonghop.Qtdieutris = new List<qtdieutri>();
                    // The two print entities carry only the three keys; no other field is filled
                    // here.
                    tonghop.Psdangky_Print01 = new psdangky { mabn = mabn, makb = makb, maba = maba };
                    tonghop.Bnnoitru_Print01 = new bnnoitru { mabn = mabn, makb = makb, maba = maba };

                    // KhamBenh records read every khambenh row of mabn and makb, without maba. The
                    // LEFT JOINs keep a row whose manv or madv has no catalog entry. COALESCE
                    // turns NULL into tinhtrang 1, songaydt 0 and an empty ma_khoa_cv2348.
                    if (loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                    {
                        string strsql = "";
                        strsql += " SELECT   kb.kqcdoan, kb.kqcdoanp, kb.maicd, kb.maicdp, kb.mayhct, kb.tenyhct, kb.ngaykcb, kb.manv, kb.maphong, kb.taikhoan, ";
                        strsql += "          kb.lydo, kb.huyetap, kb.nhietdo, kb.mach, kb.nhiptho, kb.chieucao, kb.cannang, kb.ngaykcb, kb.madv, kb.maphong, ";
                        strsql += "          COALESCE(kb.tinhtrang,1) AS tinhtrang, nv.macc_hanhnghe_cv2348, COALESCE(kb.songaydt,0) AS songaydt, ";
                        strsql += "          COALESCE(dv.ma_khoa_cv2348,'') AS ma_khoa_cv2348, ";
                        strsql += "          '' AS chuan_sql ";
                        strsql += " FROM    current.khambenh AS kb ";
                        strsql += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = kb.manv ";
                        strsql += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = kb.madv ";
                        strsql += " WHERE kb.mabn=" + mabn.toPgVAR() + " AND kb.makb=" + makb.toPgVAR() + " ";

                        tonghop.Khambenhs = CmdPgSQL.GetDataTable(strsql).ToList<khambenh>();
                        if (tonghop.Khambenhs.IsNotNullAndAny())
                        {
                            // Takes the longest songaydt over the visits, e.g. rows with 3 and 5
                            // give 5; because of the COALESCE above, a missing value counts as 0.
                            tonghop.khambenh_max_songaydt = tonghop.Khambenhs.Max(x => x.songaydt);
                            // Uses the manv of the first visit that has a non-empty one; when no
                            // visit has one, the value comes from FirstOrNew's fallback.
                            tonghop.khambenh_manv = tonghop.Khambenhs.Where(x => x.manv.IsNotEmpty()).FirstOrNew().manv;
                            // The ngaykcb order matters later: madv_inphieu takes the last or
                            // first element of this list, and the KhamBenh dien bien entries are
                            // built in this order.
                            tonghop.Khambenhs = tonghop.Khambenhs.OrderBy(x => x.ngaykcb).ToList();
                        }
                    }
                    else if (loaiHSKCB == v_LoaiHoSoKCB.BenhAnNgoaiTru || loaiHSKCB == v_LoaiHoSoKCB.NoiTru)
                    {
                        // BenhAnNgoaiTru and NoiTru read qtdieutri rows filtered by all three
                        // keys, with the same staff and unit joins. Other record types load
                        // neither list.
                        string strsql = "";
                        strsql += " SELECT qtdieutri.maicd, qtdieutri.maicdp, qtdieutri.kqcdoan, qtdieutri.kqcdoanp, qtdieutri.mayhct, qtdieutri.tenyhct, qtdieutri.manv, qtdieutri.ngaygio, ";
                        strsql += "        nv.macc_hanhnghe_cv2348, COALESCE(dv.ma_khoa_cv2348,'') AS ma_khoa_cv2348, ";
                        strsql += "        '' AS chuan_sql ";
                        strsql += " FROM current.qtdieutri AS qtdieutri ";
                        strsql += " LEFT JOIN current.dmnhanvien AS nv ON nv.manv = qtdieutri.manv ";
                        strsql += " LEFT JOIN current.dmdonvi AS dv ON dv.madv = qtdieutri.madv ";
                        strsql += " WHERE qtdieutri.mabn=" + mabn.toPgVAR() + " AND qtdieutri.makb=" + makb.toPgVAR() + " AND qtdieutri.maba=" + maba.toPgVAR() + " ";
                        tonghop.Qtdieutris = CmdPgSQL.GetDataTable(strsql).ToList<qtdieutri>();
                    }
                }
                #endregion

                #region TONG HOP
                // For NoiTru, NgoaiTru and GiayChuyenVien, NGAY_VAO goes through toDecimalForce0,
                // so a twelve-digit yyyyMMddHHmm string compares in time order with the fixed
                // cutoff; an empty or non-numeric value becomes 0 and fails. When all three tests
                // pass, tienthu is taken from db_tienthu and later compared with the covered total
                // to decide a blanket 100 rate.
                if (loaiHSKCB == v_LoaiHoSoKCB.NoiTru || loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru || loaiHSKCB == v_LoaiHoSoKCB.GiayChuyenVien)
                {
                    if (tonghop.tuyenbv == "3" && tonghop.NGAY_VAO.toDecimalForce0() > 202101010000m && tonghop.bnnoitru_tuyen == tuyenBVCoQuyetDinh5176)
                    {
                        tonghop.tuyenxml = tuyenBVCoQuyetDinh5176;
                        tonghop.tienthu = tonghop.db_tienthu.toDecimalForce0();
                    }
                }

                // Everything below requires MA_LK; a header without it keeps only the fields set
                // above.
                if (tonghop.MA_LK.IsNotEmpty())
                {
                    #region Info
                    // Both region codes start from MA_KHUVUC. Only a second card in GopThe mode
                    // changes ma_khuvuc_2 or sets muc_huong_2.
                    tonghop.quyet_dinh = quyet_dinh;
                    tonghop.muc_huong_1 = tonghop.MUC_HUONG.toDecimal();
                    tonghop.ma_khuvuc_1 = tonghop.MA_KHUVUC;
                    tonghop.ma_khuvuc_2 = tonghop.MA_KHUVUC;

                    // In GopThe mode, the second card's values are appended to MA_THE, MA_DKBD,
                    // GT_THE_TU and GT_THE_DEN through joinValueOfColumn with ";". muc_huong_2 and
                    // ma_khuvuc_2 come from the first row of GetBHYT2TTCon only.
                    if (vQuyetDinh4210Tachthe == v_QuyetDinh4210Tachthe.GopThe)
                    {
                        DataTable dtThe2 = GetBHYT2TTCon();
                        if (dtThe2.IsRowCountGreater0())
                        {
                            tonghop.MA_THE = tonghop.MA_THE + dtThe2.joinValueOfColumn(O2.OfName<TONG_HOP>(Etong_hop, x => x.MA_THE), ";", true);
                            tonghop.MA_DKBD = tonghop.MA_DKBD + dtThe2.joinValueOfColumn(O2.OfName<TONG_HOP>(Etong_hop, x => x.MA_DKBD), ";", true);
                            tonghop.GT_THE_TU = tonghop.GT_THE_TU + dtThe2.joinValueOfColumn(O2.OfName<TONG_HOP>(Etong_hop, x => x.GT_THE_TU), ";", true);
                            tonghop.GT_THE_DEN = tonghop.GT_THE_DEN + dtThe2.joinValueOfColumn(O2.OfName<TONG_HOP>(Etong_hop, x => x.GT_THE_DEN), ";", true);
                            tonghop.muc_huong_2 = dtThe2.Rows[0][O2.OfName<TONG_HOP>(Etong_hop, x => x.MUC_HUONG)].toDecimal();
                            // CoBHYT2 is set only when GetBHYT2TTCon returned at least one row.
                            tonghop.CoBHYT2 = true;
                            tonghop.ma_khuvuc_2 = dtThe2.AsEnumerable().First()["MA_KHUVUC"].toVString();
                        }
                    }

                    // madv_inphieu is derived only when it is empty. By default it comes from the
                    // latest visit by ngaykcb; when OptionBK6556 asks for LanKhamDau, it comes
                    // from the earliest visit.
                    if (tonghop.madv_inphieu.IsEmpty() && tonghop.Khambenhs.IsNotNullAndAny())
                    {
                        khambenh khambenhInPhieu = tonghop.Khambenhs.LastOrNew();
                        if (HisObj.OptionBK6556.IsNotNull() && HisObj.OptionBK6556.vChandoanKhambenh == PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option.v_ChandoanKhambenh.LanKhamDau)
                            khambenhInPhieu = tonghop.Khambenhs.FirstOrNew();
                        tonghop.madv_inphieu = khambenhInPhieu.madv;
                    }
                    #endregion

                    #region CLS
                    // xSQLCLS receives both benefit rates and NGAY_VAO. An empty result skips all
                    // the DataTable shaping and goes straight to the list mapping.
                    DataTable dtCls = CmdPgSQL.GetDataTable(xSQLCLS(tonghop.MA_LK, tonghop.muc_huong_1, tonghop.muc_huong_2, tonghop.NGAY_VAO));
                    if (dtCls.IsNotNull() && dtCls.Rows.Count > 0)
                    {
                        #region Check distinct
                        // Deduplicates rows by chidinhcls_oid, keeping the first row of each key
                        // in result order; a table without that column is used as returned.
                        if (dtCls.Columns.Contains("chidinhcls_oid"))
                        {
                            dtCls = dtCls.AsEnumerable()
                                       .GroupBy(row => row["chidinhcls_oid"])
                                       .Select(group => group.First())
                                       .CopyToDataTable();
                        }
                        #endregion
                        // The interpolated string becomes a column expression: with sdnguonkhac 1
                        // the expression is "1", so every row reads the header value through a
                        // computed decimal column rather than a stored one.
                        dtCls.Columns.Add("tonghop_sdnguonkhac", typeof(decimal), $"{tonghop.sdnguonkhac}");
                        dtCls.Columns.Add("ma_lydo_vvien", typeof(string));
                        dtCls.Columns.Add("tuyenbv", typeof(string));
                        dtCls.Columns.Add("ma_khu_vuc", typeof(string));
                        dtCls.Columns.Add("NGAY_VAO", typeof(string));
                        // Each row receives the header's ma_lydo_vvien, tuyenbv and NGAY_VAO, plus
                        // a region code chosen by rate. With muc_huong_1 80 and muc_huong_2 100, a
                        // row at MUC_HUONG 100 gets ma_khuvuc_2 and a row at 80 gets ma_khuvuc_1.
                        // Without a second card both codes are equal, so the choice makes no
                        // difference. CopyToDataTable builds a new table from the edited rows.
                        dtCls = dtCls.AsEnumerable().Select(row =>
                        {
                            row["ma_lydo_vvien"] = tonghop.MA_LYDO_VVIEN;
                            row["tuyenbv"] = tonghop.tuyenbv;
                            row["tuyenbv"] = tonghop.tuyenbv;
                            row["NGAY_VAO"] = tonghop.NGAY_VAO;
                            if (row["MUC_HUONG"].toDecimal() == tonghop.muc_huong_1)
                                row["ma_khu_vuc"] = tonghop.ma_khuvuc_1;
                            else
                                row["ma_khu_vuc"] = tonghop.ma_khuvuc_2;
                            return row;
                        }).CopyToDataTable();
                        dtCls.AcceptChanges();

                        // Rows with tile 0 whose giabh equals giabhdm are set to rate 100 in
                        // memory. The matching UPDATE is not keyed per row: it changes every
                        // chidinhcls row that meets the same test on stored values, inside the
                        // scope returned by createSQLWhereLoaiHSKCBOfxSQLCLS.
                        var dicDnbh = dtCls.AsEnumerable().Where(r => r["tile"].toDecimal() == 0 && r["giabh"].toDecimal() == r["giabhdm"].toDecimal());
                        if (dicDnbh.IsNotNullAndAny())
                        {
                            dicDnbh.ForEachIfNotNull(r =>
                            {
                                r["TYLE_TT"] = (100).toDecimal();
                                r["tile"] = (100).toDecimal();
                            });

                            var strSQldnbh = "";
                            strSQldnbh += " UPDATE current.chidinhcls AS cd SET tile=100 WHERE COALESCE(tile,-1)=0 AND COALESCE(giabh,0)=COALESCE(giabhdm,0) ";
                            strSQldnbh += createSQLWhereLoaiHSKCBOfxSQLCLS();

                            CmdPgSQL.ExecuteSQL(strSQldnbh);
                            dtCls.AcceptChanges();
                        }

                        // KB rows with tile 0 and a positive giabhdm that differs from giabh get
                        // tile = round(giabh / giabhdm * 100), e.g. giabh 30000 and giabhdm 40000
                        // give 75. The same value goes to TYLE_TT, to tile and to the row's
                        // database record.
                        var dicKhamBenh = dtCls.AsEnumerable().Where(r => r["tile"].toDecimal() == 0 && r["khocls"].toVString().EqualsIgnoreCase("KB") && r["giabh"].toDecimal() != r["giabhdm"].toDecimal() && r["giabhdm"].toDecimal() > 0);
                        if (dicKhamBenh.IsNotNullAndAny())
                        {
                            // One UPDATE per row is appended, each ending with ";", and the whole
                            // batch runs in a single ExecuteSQL call. Each statement matches
                            // macls, madv, maphong and ngaykcb, plus the COALESCE guards, so a row
                            // whose stored tile is already set is left alone.
                            var sSQL = "";

                            dicKhamBenh.ForEachIfNotNull(r =>
                            {
                                decimal tyle = (r["giabh"].toDecimal() / r["giabhdm"].toDecimal() * (100).toDecimal()).toRound(0);
                                r["TYLE_TT"] = tyle;
                                r["tile"] = tyle;
                                sSQL += $" UPDATE current.chidinhcls AS cd SET tile={tyle} ";
                                sSQL += $" WHERE COALESCE(tile,-1)=0 AND COALESCE(giabh,0)!=COALESCE(giabhdm,0) ";
                                sSQL += $"    AND macls={r["macls"].toVString().toPgVAR()} ";
                                sSQL += $"    AND madv={r["madv"].toVString().toPgVAR()} ";
                                sSQL += $"    AND maphong={r["maphong"].toVString().toPgVAR()} ";
                                // ngaykcb is compared as a yyyyMMddHHmmss string on both sides, so
                                // the match is exact to the second and ignores fractions of a
                                // second.
                                sSQL += $"    AND TO_CHAR(ngaykcb,'YYYYMMDDHH24MISS')={r["ngaykcb"].toDateTime().toStringChuan("yyyyMMddHHmmss").toPgVAR()} ";
                                sSQL += createSQLWhereLoaiHSKCBOfxSQLCLS();
                                sSQL += ";";
                            });
                            CmdPgSQL.ExecuteSQL(sSQL);
                            dtCls.AcceptChanges();
                        }

                        // GB rows take ma_giuong from qtdieutri by iddienbien, and the first match
                        // wins. The lookup filters by mabn only and skips rows with an empty
                        // ma_giuong; rows without a match keep their queried value.
                        var dicGiuong = dtCls.AsEnumerable().Where(x => x["khocls"].toVString().EqualsIgnoreCase("GB"));
                        if (dicGiuong.IsNotNullAndAny())
                        {
                            DataTable dtQtdieutri = CmdPgSQL.GetDataTable($"SELECT DISTINCT iddienbien,ma_giuong FROM current.qtdieutri WHERE mabn={mabn.toPgVAR()} AND COALESCE(ma_giuong,'')<>''");
                            if (dtQtdieutri.IsRowCountGreater0())
                            {
                                dicGiuong.ForEachIfNotNull(x =>
                                {
                                    var rows = dtQtdieutri.AsEnumerable().Where(r => r["iddienbien"].toVString().EqualsIgnoreCase(x["iddienbien"].toVString()));
                                    if (rows.IsNotNullAndAny())
                                    {
                                        x["ma_giuong"] = rows.First()["ma_giuong"];
                                    }
                                });
                            }
                            dtCls.AcceptChanges();
                        }
                    }

                    // From here the CLS rows are CHI_TIET_DVKT objects. Later steps edit these
                    // objects, and the same instances are added to DSACH_CHI_TIET_DVKT further
                    // down.
                    List<CHI_TIET_DVKT> dsach_chi_tiet_dvkt = dtCls.ToList<CHI_TIET_DVKT>();

                    if (dsach_chi_tiet_dvkt.IsNotNull() && dsach_chi_tiet_dvkt.Count > 0)
                    {
                        // Each item missing MA_BENH or MA_BAC_SI gets its own UPDATE. It copies
                        // maicd and manv from the khambenh row with the same mabn, makb, madv and
                        // maphong, but only into empty fields, and RETURNING reports the resulting
                        // values.
                        var dvktThieuBenhBacSi = dsach_chi_tiet_dvkt.Where(x => x.MA_BENH.IsEmpty() || x.MA_BAC_SI.IsEmpty());
                        if (dvktThieuBenhBacSi.Any())
                        {
                            dvktThieuBenhBacSi.ForEachIfNotNull(x =>
                            {
                                var sSQL = "";
                                sSQL += " UPDATE current.chidinhcls AS cd ";
                                sSQL += " SET maicd = CASE WHEN COALESCE(cd.maicd,'') = '' THEN COALESCE(kb.maicd,'') ELSE COALESCE(cd.maicd,'') END, ";
                                sSQL += "     manv = CASE WHEN COALESCE(cd.manv,'') = '' THEN COALESCE(kb.manv,'') ELSE COALESCE(cd.manv,'') END ";
                                sSQL += " FROM current.khambenh AS kb ";
                                sSQL += " WHERE   cd.xoa = 0 ";
                                sSQL += "     AND cd.mabn = kb.mabn ";
                                sSQL += "     AND cd.makb = kb.makb ";
                                sSQL += "     AND cd.madv = kb.madv ";
                                sSQL += "     AND cd.maphong = kb.maphong ";
                                sSQL += "     AND (COALESCE(cd.maicd, '') = '' OR COALESCE(cd.manv,'') = '') ";
                                // The item's own keys, noitru and ngaykcb narrow the update to its
                                // chidinhcls row. If no khambenh row matches, nothing is returned
                                // and the item stays unchanged.
                                sSQL += $"     AND cd.macls = {x.macls.toPgVAR()} ";
                                sSQL += $"     AND cd.mabn = {x.mabn.toPgVAR()} ";
                                sSQL += $"     AND cd.makb = {x.makb.toPgVAR()} ";
                                sSQL += $"     AND cd.noitru = {x.noitru} ";
                                sSQL += $"     AND {"cd.ngaykcb".toSQLCompareDateTimeEquals(x.ngaykcb)} ";
                                sSQL += " RETURNING cd.maicd, cd.manv ";
                                DataTable dtUpdated = CmdPgSQL.ExecuteReturnDataTableNoAutoReturing(sSQL);
                                if (dtUpdated.IsNotNull() && dtUpdated.Rows.Count > 0)
                                {
                                    // Only the gaps are filled: MA_BENH from the returned maicd,
                                    // and MA_BAC_SI by converting the returned manv through
                                    // GetDmnhanvien_macc_hanhnghe_cv2348.
                                    if (x.MA_BENH.IsEmpty())
                                        x.MA_BENH = dtUpdated.Rows[0]["maicd"].toVString();
                                    if (x.MA_BAC_SI.IsEmpty())
                                        x.MA_BAC_SI = GetDmnhanvien_macc_hanhnghe_cv2348(dtUpdated.Rows[0]["manv"].toVString());
                                }
                            });
                        }

                        dsach_chi_tiet_dvkt.ForEach(x =>
                        {
                            // When the item's own maicd or maicdp has text, MA_BENH is rebuilt
                            // from them through JoinChinhVaPhuOfKqcdoanOrMaicd. This replaces any
                            // value set by the backfill above.
                            if ((x.maicd + x.maicdp).IsNotEmpty()) x.MA_BENH = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(x.maicd, x.maicdp);
                        });

                        // If the header's sdnguonkhac is 0, item flags of 1 are reset to 0, so an
                        // item cannot carry the flag without the header.
                        var dvktNguonKhac = dsach_chi_tiet_dvkt.Where(x => x.sdnguonkhac == 1);
                        if (dvktNguonKhac.IsNotNullAndAny() && tonghop.sdnguonkhac == 0)
                        {
                            dvktNguonKhac.ForEachIfNotNull(x => x.sdnguonkhac = 0);
                        }
                    }

                    // With vanchuyen 0, CV items are either dropped (KhongLayX) or kept with
                    // MUC_HUONG 0 and PHAM_VI 2. With vanchuyen 1, CV items already at PHAM_VI 1
                    // get MUC_HUONG 100. Other vanchuyen values leave CV items untouched.
                    if (tonghop.vanchuyen == 0)
                    {
                        if (loaiLoadBN == v_LoadBenhNhan.KhongLayX)
                            dsach_chi_tiet_dvkt = dsach_chi_tiet_dvkt.Where(x => x.khocls.forceEqual("CV").IsFasle()).ToList();
                        else
                            dsach_chi_tiet_dvkt.Where(x => x.khocls.forceEqual("CV")).ForEachIfNotNull(x =>
                            {
                                x.MUC_HUONG = 0;
                                x.PHAM_VI = 2;
                            });
                    }

                    if (tonghop.vanchuyen == 1 && dsach_chi_tiet_dvkt.Any())
                    {
                        dsach_chi_tiet_dvkt.Where(x => x.khocls.forceEqual("CV") && x.PHAM_VI == 1).ForEachIfNotNull(x =>
                        {
                            x.MUC_HUONG = 100;
                        });
                    }

                    //Ngày thực hiện dịch vụ nằm trong khoảng miễn cùng chi trả thì mức hưởng = 100
                    if (tonghop.MIEN_CUNG_CT.IsNotEmpty())
                    {
                        // Items dated inside MIEN_CUNG_CT through MIEN_CUNG_CT_KETTHUC_CAL get
                        // rate 100; both sides compare as yyyyMMdd numbers and both ends are
                        // inclusive. pg_toacon 2 items are excluded here and handled later against
                        // the second card's own date.
                        dsach_chi_tiet_dvkt.Where(x => x.MUC_HUONG != 100
                        && x.chidinhcls_ngaykcb.toStringChuan("yyyyMMdd").toDecimalForce0() >= tonghop.MIEN_CUNG_CT.toDecimalForce0()
                        && x.chidinhcls_ngaykcb.toStringChuan("yyyyMMdd").toDecimalForce0() <= tonghop.MIEN_CUNG_CT_KETTHUC_CAL.toDecimalForce0()
                        && x.pg_toacon.toDecimalForce0() != 2).ForEachIfNotNull(x =>
                        {
                            x.MUC_HUONG = 100;
                        });
                    }
                    #endregion

                    #region THUỐC
                    // Drug rows are queried with MIEN_CUNG_CT where CLS used NGAY_VAO, then
                    // deduplicated by oid read as a decimal, keeping the first row per oid.
                    DataTable dtThuoc = CmdPgSQL.GetDataTable(xSQLTHUOC(tonghop.MA_LK, tonghop.muc_huong_1, tonghop.muc_huong_2, tonghop.MIEN_CUNG_CT));
                    if (dtThuoc.IsNotNull() && dtThuoc.Rows.Count > 0)
                    {
                        dtThuoc = dtThuoc.AsEnumerable().GroupBy(x => x["oid"].toDecimal()).Select(grp => grp.FirstOrNew()).CopyToDataTable();
                    }
                    if (dtThuoc.IsNotNull() && dtThuoc.Rows.Count > 0)
                    {
                        // keepColumnsList holds the columns NOT in keepColumns, compared
                        // upper-case. Those columns are copied over from a linked row, while
                        // SO_LUONG, OID and the two voucher numbers remain the row's own.
                        List<string> keepColumns = new List<string> { "SO_LUONG", "OID", "PSHDXN_SOHDX", "PSHDXN_SOHD" };
                        List<string> keepColumnsList = dtThuoc.Columns.Cast<DataColumn>().Select(col => col.ColumnName).Where(col => !keepColumns.Contains(col.ToUpper())).ToList();

                        // A row with a pshdxn_sohdx is linked to a row whose pshdxn_sohd equals it
                        // for the same mahh. The first such row lends its descriptive columns, so
                        // both rows describe the same item before their quantities are netted.
                        List<DataRow> qrySodhx = dtThuoc.AsEnumerable().Where(row => row["pshdxn_sohdx"].toVString().IsNotEmpty()).ToList();
                        if (qrySodhx.IsNotNullAndAny())
                        {
                            for (int i = 0; i < qrySodhx.Count; i++)
                            {
                                string sodhx = qrySodhx[i]["pshdxn_sohdx"].toVString();
                                string mahh = qrySodhx[i]["mahh"].toVString();

                                DataRow[] rowHDXuat = dtThuoc.Select("[pshdxn_sohd]='" + sodhx + "' AND [mahh]='" + mahh + "'");
                                if (rowHDXuat.IsNotNullAndAny())
                                {
                                    keepColumnsList.ForEachIfNotNull(key =>
                                    {
                                        qrySodhx[i][key] = rowHDXuat[0][key];
                                    });
                                    dtThuoc.AcceptChanges();
                                }
                            }
                        }

                        // This second pass nets linked rows. mHeseSua is the row's quantity with
                        // the sign flipped, e.g. SO_LUONG -3 gives 3. A linked row of exactly 3
                        // removes both rows. A linked row of 10 becomes 7 and only this row is
                        // removed. A linked row of 2 matches neither test, so both rows stay.
                        DataRow[] rows = dtThuoc.Select("[pshdxn_sohdx]<>'' ");
                        if (rows.IsNotNullAndAny())
                        {
                            for (int i = 0; i < rows.Length; i++)
                            {
                                Decimal mHeseSua = rows[i]["SO_LUONG"].toDecimal() * -1;
                                DataRow[] rowHDXuat = dtThuoc.Select(string.Format("[pshdxn_sohd]='{0}' AND [mahh]='{1}' AND Convert([SO_LUONG], 'System.Decimal') = {2} ", rows[i]["pshdxn_sohdx"], rows[i]["mahh"], mHeseSua));
                                if (rowHDXuat.IsNotNullAndAny())
                                {
                                    // Rows are removed from the table while looping over the
                                    // separate array returned by Select, so the loop bounds do not
                                    // shift.
                                    dtThuoc.Rows.Remove(rowHDXuat[0]);
                                    dtThuoc.Rows.Remove(rows[i]);
                                    dtThuoc.AcceptChanges();
                                }
                                else
                                {
                                    rowHDXuat = dtThuoc.Select(string.Format("[pshdxn_sohd]='{0}' AND [mahh]='{1}' AND Convert([SO_LUONG], 'System.Decimal') > {2} ", rows[i]["pshdxn_sohdx"], rows[i]["mahh"], mHeseSua));
                                    if (rowHDXuat.IsNotNullAndAny())
                                    {
                                        dtThuoc.Rows.Remove(rows[i]);
                                        rowHDXuat[0]["SO_LUONG"] = rowHDXuat[0]["SO_LUONG"].toDecimal() - mHeseSua;
                                        dtThuoc.AcceptChanges();
                                    }
                                }
                            }
                        }

                        // Adds the same extra columns as the CLS table, so drug rows map the same
                        // header-derived fields.
                        dtThuoc.Columns.Add("tonghop_sdnguonkhac", typeof(decimal), $"{tonghop.sdnguonkhac}");
                        dtThuoc.Columns.Add("ma_lydo_vvien", typeof(string));
                        dtThuoc.Columns.Add("tuyenbv", typeof(string));
                        dtThuoc.Columns.Add("ma_khu_vuc", typeof(string));
                        dtThuoc.Columns.Add("NGAY_VAO", typeof(string));
                        if (dtThuoc.IsRowCountGreater0())
                        {
                            dtThuoc = dtThuoc.AsEnumerable().Select(row =>
                            {
                                // module1 is the sdnguonkhac value 1. When the header uses it,
                                // viemganc rows are moved to PHAM_VI "2".
                                int module1 = 1;
                                row["ma_lydo_vvien"] = tonghop.MA_LYDO_VVIEN;
                                row["tuyenbv"] = tonghop.tuyenbv;
                                row["NGAY_VAO"] = tonghop.NGAY_VAO;

                                // The region code follows the same rate rule as the CLS rows.
                                if (row["MUC_HUONG"].toDecimal() == tonghop.muc_huong_1) row["ma_khu_vuc"] = tonghop.ma_khuvuc_1; else row["ma_khu_vuc"] = tonghop.ma_khuvuc_2;
                                if (tonghop.sdnguonkhac == module1 && row["viemganc"].toDecimalForce0() == 1) row["PHAM_VI"] = "2";
                                return row;
                            }).CopyToDataTable();
                        }
                        dtThuoc.AcceptChanges();
                    }
                    // Mapping to CHI_TIET_THUOC ends the DataTable stage; the remaining drug steps
                    // work on these objects.
                    var dt = dtThuoc.ToList<CHI_TIET_THUOC>();
                    if (dt.IsNotNull() && dt.Count > 0)
                    {
                        // Same inclusive date range rule as for CLS, here using the first eight
                        // characters of NGAY_YL.
                        if (tonghop.MIEN_CUNG_CT.IsNotEmpty())
                        {
                            dt.Where(x => x.MUC_HUONG != 100 && x.NGAY_YL.SubStringOnLeft(8).toDecimalForce0() >= tonghop.MIEN_CUNG_CT.toDecimalForce0()
                            && x.NGAY_YL.SubStringOnLeft(8).toDecimalForce0() <= tonghop.MIEN_CUNG_CT_KETTHUC_CAL.toDecimalForce0()
                            && x.pg_toacon.toDecimalForce0() != 2).ForEachIfNotNull(x =>
                            {
                                x.MUC_HUONG = 100;
                            });
                        }

                        // A second dedup by oid, on the objects, keeping the first item per oid.
                        dt = dt.GroupBy(x => x.oid)
                                  .Select(grp => grp.FirstOrNew()).ToList();

                        DataTable dtCHI_TIET_THUOC = dt.ToDataTable();
                        // For KhamBenh types, the day count is the largest ngayuong, e.g. 5 and 7
                        // give 7. Other types keep the loaded value, and 0 becomes 1 after this
                        // block.
                        if (loaiHSKCB == v_LoaiHoSoKCB.KhamBenh || loaiHSKCB == v_LoaiHoSoKCB.KhamBenhNgoaiTru)
                            tonghop.SO_NGAY_DTRI = dt.Max(x => x.ngayuong).toDecimal();

                        //Trả lại thuốc (SO_LUONG âm): trừ dần vào các dòng cùng sản phẩm còn số lượng
                        var qrySoLuongAm = dt.Where(x => x.SO_LUONG < 0);
                        if (qrySoLuongAm.Any())
                        {
                            // Each negative row is netted against positive rows of the same mahh
                            // in five rounds with looser keys: first mahh, DON_GIA, MA_BAC_SI and
                            // MUC_HUONG; then without MA_BAC_SI; then without MUC_HUONG; then mahh
                            // and DON_GIA; then mahh alone. Within a round, the largest SO_LUONG
                            // goes first, with ties broken by higher TYLE_TT.
                            foreach (var itemAm in qrySoLuongAm)
                            {
                                var qryNgayYL = dt.Where(x => x.mahh.forceEqual(itemAm.mahh)
                                                        && x.DON_GIA == itemAm.DON_GIA
                                                        && x.MA_BAC_SI == itemAm.MA_BAC_SI
                                                        && x.MUC_HUONG == itemAm.MUC_HUONG
                                                        && x.SO_LUONG > 0).OrderByDescending(x => x.SO_LUONG).ThenByDescending(x => x.TYLE_TT);

                                if (qryNgayYL.Any())
                                {
                                    foreach (var item in qryNgayYL)
                                    {
                                        // Worked case: a return of -5 against rows of 4 and 3. For
                                        // row 4, the test 5 <= 4 fails, so the return becomes 4 -
                                        // 5 = -1 and row 4 drops to 0. For row 3, 1 <= 3 holds, so
                                        // row 3 becomes 2, the return becomes 0 and the loop
                                        // breaks. At each step NGAY_YL takes Min_NGAY_YL of the
                                        // pair.
                                        if (itemAm.SO_LUONG * -1 <= item.SO_LUONG)
                                        {
                                            item.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            itemAm.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        else
                                        {
                                            itemAm.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            item.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }

                                        if (itemAm.SO_LUONG == 0)
                                            break;
                                    }
                                }

                                // The later rounds run even when the return is already 0. In that
                                // case the first match gains 0, NGAY_YL still passes through
                                // Min_NGAY_YL with it, and the loop breaks.
                                qryNgayYL = dt.Where(x => x.mahh.forceEqual(itemAm.mahh) && x.DON_GIA == itemAm.DON_GIA && x.MUC_HUONG == itemAm.MUC_HUONG && x.SO_LUONG > 0).OrderByDescending(x => x.SO_LUONG).ThenByDescending(x => x.TYLE_TT);
                                if (qryNgayYL.Any())
                                {
                                    foreach (var item in qryNgayYL)
                                    {
                                        if (itemAm.SO_LUONG * -1 <= item.SO_LUONG)
                                        {
                                            item.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            itemAm.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        else
                                        {
                                            itemAm.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            item.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        if (itemAm.SO_LUONG == 0)
                                            break;
                                    }
                                }

                                qryNgayYL = dt.Where(x => x.mahh.forceEqual(itemAm.mahh) && x.DON_GIA == itemAm.DON_GIA && x.MA_BAC_SI == itemAm.MA_BAC_SI && x.SO_LUONG > 0).OrderByDescending(x => x.SO_LUONG).ThenByDescending(x => x.TYLE_TT);
                                if (qryNgayYL.Any())
                                {
                                    foreach (var item in qryNgayYL)
                                    {
                                        if (itemAm.SO_LUONG * -1 <= item.SO_LUONG)
                                        {
                                            item.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            itemAm.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        else
                                        {
                                            itemAm.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            item.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        if (itemAm.SO_LUONG == 0)
                                            break;
                                    }
                                }

                                qryNgayYL = dt.Where(x => x.mahh.forceEqual(itemAm.mahh) && x.DON_GIA == itemAm.DON_GIA && x.SO_LUONG > 0).OrderByDescending(x => x.SO_LUONG).ThenByDescending(x => x.TYLE_TT);
                                if (qryNgayYL.Any())
                                {
                                    foreach (var item in qryNgayYL)
                                    {
                                        if (itemAm.SO_LUONG * -1 <= item.SO_LUONG)
                                        {
                                            item.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            itemAm.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        else
                                        {
                                            itemAm.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                            item.SO_LUONG = 0;
                                            itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                        }
                                        if (itemAm.SO_LUONG == 0)
                                            break;
                                    }
                                }

                                // The mahh-only round runs only if part of the return is left. A
                                // row still negative after it stays in the list with its negative
                                // quantity.
                                if (itemAm.SO_LUONG < 0)
                                {
                                    var qryConLai = dt.Where(x => x.mahh.forceEqual(itemAm.mahh) && x.SO_LUONG > 0).OrderByDescending(x => x.SO_LUONG);
                                    if (qryConLai.Any())
                                    {
                                        foreach (var item in qryConLai)
                                        {
                                            if (itemAm.SO_LUONG * -1 <= item.SO_LUONG)
                                            {
                                                item.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                                itemAm.SO_LUONG = 0;
                                                itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                            }
                                            else
                                            {
                                                itemAm.SO_LUONG = item.SO_LUONG + itemAm.SO_LUONG;
                                                item.SO_LUONG = 0;
                                                itemAm.NGAY_YL = Min_NGAY_YL(itemAm.NGAY_YL, item.NGAY_YL);
                                            }
                                            if (itemAm.SO_LUONG == 0)
                                                break;
                                        }
                                    }
                                }
                            }
                            // Drops rows brought to 0: both fully absorbed returns and positive
                            // rows used up by them.
                            dt = dt.Where(x => x.SO_LUONG != 0).ToList();

                            // This step is still inside the returns branch, so it runs only when
                            // the list had a negative quantity. Rows with NGAY_YL at or after
                            // NGAY_RA move to the latest NGAY_YL before NGAY_RA, e.g. with NGAY_RA
                            // at 500 and other rows at 300 and 450, a row at 520 takes 450. If no
                            // row is earlier, they keep their value.
                            var dtVTYT = dt.Where(x => x.NGAY_YL.toDecimalForce0() >= tonghop.NGAY_RA.toDecimalForce0());
                            if (dtVTYT.Any())
                            {
                                var dtVTYTOld = dt.Where(x => x.NGAY_YL.toDecimalForce0() < tonghop.NGAY_RA.toDecimalForce0());
                                string maxYL = "";
                                if (dtVTYTOld.Any())
                                    maxYL = dtVTYTOld.OrderByDescending(x => x.NGAY_YL.toDecimalForce0()).First().NGAY_YL;
                                if (maxYL.IsNotEmpty())
                                    dtVTYT.ForEachIfNotNull(x => x.NGAY_YL = maxYL);
                            }
                        }

                        dt.ForEach(x =>
                        {
                            // Same MA_BENH rebuild from maicd and maicdp as for the DVKT items.
                            if ((x.maicd + x.maicdp).IsNotEmpty()) x.MA_BENH = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(x.maicd, x.maicdp);
                        });

                        var thuocNguonKhac = dt.Where(x => x.sdnguonkhac == 1);
                        if (thuocNguonKhac.IsNotNullAndAny() && tonghop.sdnguonkhac == 0)
                        {
                            thuocNguonKhac.ForEachIfNotNull(x => x.sdnguonkhac = 0);
                        }
                    }
                    // A zero day count becomes 1.
                    if (tonghop.SO_NGAY_DTRI == 0) tonghop.SO_NGAY_DTRI = 1;
                    #endregion

                    #region VTYT
                    // From here both lists are non-null, so the steps below can query them without
                    // checks.
                    if (dsach_chi_tiet_dvkt.IsNull()) dsach_chi_tiet_dvkt = new List<CHI_TIET_DVKT>();
                    if (dt.IsNull()) dt = new List<CHI_TIET_THUOC>();
                    // Any pg_toacon 2 item in either list triggers the second-card exemption
                    // lookup.
                    bool isCheXuatVTYT =
                            dsach_chi_tiet_dvkt.Where(x => x.pg_toacon.toDecimalForce0() == 2).Any() ||
                            dt.Where(x => x.pg_toacon.toDecimalForce0() == 2).Any();

                    if (isCheXuatVTYT)
                    {
                        //Update MIEN CUNG CHI TRA (pg_toacon == 2)
                        string strSQLMienCungCT = "";
                        // The exemption date comes from ttcon rows of this record with mienchitra
                        // 1, formatted as yyyyMMdd. Unlike the header range above there is no end
                        // date, so every pg_toacon 2 item on or after that date gets rate 100.
                        strSQLMienCungCT += " SELECT TO_CHAR(ngaymienct,'YYYYMMDD') FROM current.ttcon ";
                        strSQLMienCungCT += " WHERE COALESCE(mienchitra,0)=1  ";
                        strSQLMienCungCT += "   AND mabame=" + maba.toPgVAR() + "   ";
                        strSQLMienCungCT += "   AND mabnme=" + mabn.toPgVAR() + "   ";
                        strSQLMienCungCT += "   AND makbme=" + makb.toPgVAR() + "   ";
                        var MIEN_CUNG_CT_THE2 = CmdPgSQL.GetString(strSQLMienCungCT);
                        if (MIEN_CUNG_CT_THE2.IsNotEmpty())
                        {
                            dt.Where(x => x.MUC_HUONG != 100
                                    && x.NGAY_YL.SubStringOnLeft(8).toDecimalForce0() >= MIEN_CUNG_CT_THE2.toDecimalForce0()
                                    && x.pg_toacon.toDecimalForce0() == 2).ForEachIfNotNull(x =>
                                    {
                                        x.MUC_HUONG = 100;
                                    });

                            dsach_chi_tiet_dvkt.Where(x => x.MUC_HUONG != 100
                                    && x.chidinhcls_ngaykcb.toStringChuan("yyyyMMdd").toDecimalForce0() >= MIEN_CUNG_CT_THE2.toDecimalForce0()
                                    && x.pg_toacon.toDecimalForce0() == 2).ForEachIfNotNull(x =>
                                    {
                                        x.MUC_HUONG = 100;
                                    });
                        }
                    }

                    #region Chuyen cac chi phi thuoc + dvkt vao vtyt
                    // TONG_HOP now refers to the same object as tonghop, so edits through either
                    // name change one header.
                    TONG_HOP = tonghop;

                    // DVKT items whose khocls is found by ".OX.MU.".forceContains are copied into
                    // the THUOC list, taking MA_THUOC and TEN_THUOC from the service code and
                    // name, and are then removed from the DVKT list. Their STT is reset by the
                    // renumbering below.
                    var dsach_chiphi_tonghop = dsach_chi_tiet_dvkt.Where(x => ".OX.MU.".forceContains(x.khocls)).Select(x => x);
                    if (dsach_chiphi_tonghop.Any())
                    {
                        foreach (var item in dsach_chiphi_tonghop)
                        {
                            DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Add(new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_THUOC
                            {
                                DON_GIA = item.DON_GIA,
                                DON_VI_TINH = item.DON_VI_TINH,
                                DUONG_DUNG = "",
                                HAM_LUONG = "",
                                LIEU_DUNG = "",
                                MA_BAC_SI = item.MA_BAC_SI,
                                MA_BENH = item.MA_BENH,
                                MA_KHOA = item.MA_KHOA,
                                MA_LK = item.MA_LK,
                                MA_NHOM = item.MA_NHOM,
                                MA_PTTT = item.MA_PTTT,
                                MA_THUOC = item.MA_DICH_VU,
                                NGAY_YL = item.NGAY_YL,
                                SO_DANG_KY = "",
                                SO_LUONG = item.SO_LUONG,
                                STT = 1,
                                TEN_THUOC = item.TEN_DICH_VU,
                                TYLE_TT = item.TYLE_TT,
                                MUC_HUONG = item.MUC_HUONG,
                                PHAM_VI = item.PHAM_VI,
                                maicd = item.maicd,
                                maicdp = item.maicdp,
                                kqcdoan = item.kqcdoan,
                                kqcdoanp = item.kqcdoanp,
                                sdnguonkhac = item.sdnguonkhac,
                                pshdxn_giaban = item.chidinhcls_dongia,
                                dmthuoc_stent = item.dmthuoc_stent
                            });
                        }

                        dsach_chi_tiet_dvkt = dsach_chi_tiet_dvkt.Where(x => ".OX.MU.".forceContains(x.khocls).IsFasle()).ToList();
                    }

                    // Drugs whose khoql is not matched by "03".forceContains go to the THUOC list.
                    // DVKT items go to the DVKT list as the same objects, so later edits reach
                    // them.
                    if (dt.Any()) DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.AddRange(dt.Where(x => "03".forceContains(x.khoql).IsFasle()).ToList());
                    if (dsach_chi_tiet_dvkt.Any()) DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.AddRange(dsach_chi_tiet_dvkt.ToList());

                    // A drug row whose khoql equals "03" becomes a CHI_TIET_DVKT, with MA_VAT_TU
                    // and TEN_VAT_TU taken from the drug and is_chiphi_thuocvtyt set to true. That
                    // flag stops the NGAY_KQ step near the end from reassigning its NGAY_KQ.
                    var dsach_chiphivtyt = dt.Where(x => x.khoql.forceEqual("03")).Select(x => x);
                    if (dsach_chiphivtyt.Any())
                    {
                        foreach (var itemVTYT in dsach_chiphivtyt)
                        {
                            var item_DSACH_CHI_TIET_DVKT = new PELBETOR.Entity.HosBHXH.EGiamDinh.CHI_TIET_DVKT
                            {
                                ma_lydo_vvien = tonghop.MA_LYDO_VVIEN,
                                tuyenbv = tonghop.tuyenbv,
                                NGAY_VAO = tonghop.NGAY_VAO,
                                GOI_VTYT = "",
                                quyet_dinh = tonghop.quyet_dinh,
                                DON_GIA = itemVTYT.DON_GIA,
                                DON_VI_TINH = itemVTYT.DON_VI_TINH,
                                MA_BAC_SI = itemVTYT.MA_BAC_SI,
                                MA_BENH = itemVTYT.MA_BENH,
                                MA_DICH_VU = "",
                                MA_KHOA = itemVTYT.MA_KHOA,
                                MA_LK = itemVTYT.MA_LK,
                                MA_NHOM = itemVTYT.MA_NHOM,
                                MA_PTTT = itemVTYT.MA_PTTT,
                                MA_VAT_TU = itemVTYT.MA_THUOC,
                                NGAY_YL = itemVTYT.NGAY_YL,
                                NGAY_KQ = "",
                                SO_LUONG = itemVTYT.SO_LUONG,
                                STT = 1,
                                TEN_DICH_VU = itemVTYT.TEN_THUOC,
                                TEN_VAT_TU = itemVTYT.TEN_THUOC,
                                TT_THAU = itemVTYT.TT_THAU,
                                m_T_TRANTT = itemVTYT.T_TRANTT,
                                TYLE_TT = itemVTYT.TYLE_TT,
                                MUC_HUONG = itemVTYT.MUC_HUONG,
                                MA_GIUONG = "",
                                PHAM_VI = itemVTYT.PHAM_VI,
                                giabhyt = itemVTYT.giabhyt,
                                thanhtienbhyt = itemVTYT.thanhtienbhyt,
                                maicd = itemVTYT.maicd,
                                maicdp = itemVTYT.maicdp,
                                kqcdoan = itemVTYT.kqcdoan,
                                kqcdoanp = itemVTYT.kqcdoanp,
                                dongiabv = itemVTYT.dongiabv,
                                ma_khu_vuc = itemVTYT.ma_khu_vuc,
                                dongia_chenhlech = itemVTYT.dongia_chenhlech,
                                covid19 = itemVTYT.covid19,
                                db_chiphi_loainguonkhac = itemVTYT.db_chiphi_loainguonkhac,
                                db_chiphi_sdnguonkhac = itemVTYT.db_chiphi_sdnguonkhac,
                                tonghop_sdnguonkhac = itemVTYT.tonghop_sdnguonkhac,
                                mayhct = itemVTYT.mayhct,
                                tenyhct = itemVTYT.tenyhct,
                                sdnguonkhac = itemVTYT.sdnguonkhac,
                                chidinhcls_dongia = itemVTYT.pshdxn_giaban,
                                is_chiphi_thuocvtyt = true,
                                dmcls_vocamgayte = 0,
                                dmthuoc_stent = itemVTYT.dmthuoc_stent,
                                pshdxn_giabhyt = itemVTYT.pshdxn_giabhyt,
                                dmthuoc_tyle_tt = itemVTYT.dmthuoc_tyle_tt,
                                dmthuoc_t_trantt = itemVTYT.dmthuoc_t_trantt,
                                dmthuoc_tt_thau4750 = itemVTYT.dmthuoc_tt_thau4750,
                                chidinhcls_MA_BAC_SI = itemVTYT.chidinhcls_MA_BAC_SI,
                                mahh = itemVTYT.mahh
                            };

                            // chungtu_macls links the row to a DVKT item by macls. The first match
                            // lends dmcls_vocamgayte, MA_DICH_VU and TEN_DICH_VU, and its name
                            // replaces the drug name set above.
                            if (itemVTYT.chungtu_macls.IsNotEmpty())
                            {
                                var qrydvkt = dsach_chi_tiet_dvkt.Where(y => y.macls == itemVTYT.chungtu_macls);
                                if (qrydvkt.IsNotNullAndAny())
                                {
                                    var dvktRow = qrydvkt.First();
                                    item_DSACH_CHI_TIET_DVKT.dmcls_vocamgayte = dvktRow.dmcls_vocamgayte.toDecimalForce0();
                                    item_DSACH_CHI_TIET_DVKT.MA_DICH_VU = dvktRow.MA_DICH_VU;
                                    item_DSACH_CHI_TIET_DVKT.TEN_DICH_VU = dvktRow.TEN_DICH_VU;
                                }
                            }

                            // dmthuoc_stent 2 items use the catalog TYLE_TT and a MUC_HUONG
                            // derived from psdangky_tuyen and the system tuyenbv. The rate is 100
                            // when the tuyen is 0 or tuyenbv is 1 or 2. Otherwise a tuyen of 1
                            // gives 60 when tuyenbv is 3 and 40 when it is not, and any other
                            // tuyen keeps 100.
                            if (itemVTYT.dmthuoc_stent == 2)
                            {
                                item_DSACH_CHI_TIET_DVKT.TYLE_TT = itemVTYT.dmthuoc_tyle_tt;

                                decimal mtuyentp_mmmmm = TONG_HOP.psdangky_tuyen.toDecimalForce0();

                                decimal mmuchuong = 100;

                                var mstat = HisSystemObj.FindGiaTriSYS("tuyenbv").toVString();

                                if (mtuyentp_mmmmm == 0 || "|1|2|".forceContains(mstat))
                                    mmuchuong = 100;
                                else if (mtuyentp_mmmmm == 1)
                                    mmuchuong = mstat.forceEqual("3") ? 60 : 40;

                                item_DSACH_CHI_TIET_DVKT.MUC_HUONG = mmuchuong.toDouble();

                                var item_calstent2 = new PELBETOR.Entity.HosBHXH.EGiamDinh.stent2();

                                //ITEM TÍNH TIỀN CHÊNH LỆCH
                                if (itemVTYT.pshdxn_giaban > itemVTYT.dmthuoc_t_trantt)
                                    item_calstent2.chenhlech = (itemVTYT.pshdxn_giaban.toDecimalForce0() - itemVTYT.dmthuoc_t_trantt) * itemVTYT.SO_LUONG;
                                else
                                    item_calstent2.chenhlech = 0;

                                //ITEM TÍNH ĐƠN GIÁ 
                                if (itemVTYT.pshdxn_giabhyt > 0)
                                    item_calstent2.DON_GIA = Math.Round(itemVTYT.pshdxn_giabhyt * 2, 3);
                                else
                                    item_calstent2.DON_GIA = Math.Round(itemVTYT.dmthuoc_t_trantt, 3);

                                //ITEM TÍNH TTRANTT
                                decimal tran = 18000000;
                                // The split depends on half of DON_GIA. E.g. pshdxn_giabhyt
                                // 20,000,000 gives DON_GIA 40,000,000, and its half, 20,000,000,
                                // is at least tran. At MUC_HUONG 60 that gives T_TRANTT
                                // 18,000,000, T_BHTT 10,800,000, T_BNCCT 7,200,000, and T_BNTT
                                // 22,000,000 (DON_GIA minus tran).
                                if (item_calstent2.DON_GIA / 2 >= tran)
                                {
                                    item_calstent2.T_TRANTT = tran;
                                    item_calstent2.T_BHTT = Math.Round(tran * (item_DSACH_CHI_TIET_DVKT.MUC_HUONG.toDecimal() / 100), 2);
                                    item_calstent2.T_BNCCT = Math.Round(tran * ((100 - item_DSACH_CHI_TIET_DVKT.MUC_HUONG.toDecimal()) / 100), 2);
                                    item_calstent2.T_BNTT = Math.Round(item_calstent2.DON_GIA - tran, 2);
                                }
                                else
                                {
                                    // Below tran: DON_GIA 30,000,000 gives a half of 15,000,000.
                                    // At rate 60 that yields T_BHTT 9,000,000, T_BNCCT 6,000,000
                                    // and T_BNTT 15,000,000, with T_TRANTT 0.
                                    item_calstent2.T_TRANTT = 0;
                                    item_calstent2.T_BHTT = Math.Round((item_calstent2.DON_GIA / 2) * (item_DSACH_CHI_TIET_DVKT.MUC_HUONG.toDecimal() / 100), 2);
                                    item_calstent2.T_BNCCT = Math.Round((item_calstent2.DON_GIA / 2) * ((100 - item_DSACH_CHI_TIET_DVKT.MUC_HUONG.toDecimal()) / 100), 2);
                                    item_calstent2.T_BNTT = Math.Round(item_calstent2.DON_GIA / 2, 2);
                                }
                                // chenhlech is added last, e.g. pshdxn_giaban 45,000,000 over
                                // dmthuoc_t_trantt 40,000,000 at SO_LUONG 1 adds 5,000,000 to
                                // T_BNTT.
                                item_calstent2.T_BNTT = item_calstent2.T_BNTT + item_calstent2.chenhlech;

                                //ITEM TÍNH THANH_TIEN
                                item_calstent2.THANH_TIEN = (item_calstent2.DON_GIA * itemVTYT.SO_LUONG).toRound(2);

                                // THANH_TIEN, the DON_GIA computed above times SO_LUONG rounded to
                                // 2 places, is kept in calstent2 attached to the row.
                                item_DSACH_CHI_TIET_DVKT.calstent2 = item_calstent2;
                            }

                            // Stent 1 items that have a catalog t_trantt use it, rounded, as
                            // DON_GIA with TYLE_TT 100.
                            if (itemVTYT.dmthuoc_stent == 1 && itemVTYT.dmthuoc_t_trantt > 0)
                            {
                                item_DSACH_CHI_TIET_DVKT.DON_GIA = itemVTYT.dmthuoc_t_trantt.toRound();
                                item_DSACH_CHI_TIET_DVKT.TYLE_TT = 100;
                            }

                            DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Add(item_DSACH_CHI_TIET_DVKT);
                        }
                    }

                    // STT is renumbered 1..n in list order once all additions are done.
                    DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Select((item, index) =>
                    {
                        item.STT = index + 1;
                        return item;
                    }).ToList();

                    // For each letter H, T, C and K, items whose MA_GIUONG is exactly that letter
                    // are numbered in NGAY_YL order. The counter is reset for each letter and its
                    // value padded to three digits, so a value of 7 gives "H007".
                    if (DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNull() || DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Count > 0)
                    {
                        var strListXXX = new List<string> { "H", "T", "C", "K" };
                        foreach (var magiuong in strListXXX)
                        {
                            ClsExtensionMethods.resetIncreaseNumber(0);
                            DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(x => x.MA_GIUONG.forceEqual(magiuong)).OrderBy(x => x.NGAY_YL).ForEachIfNotNull(x =>
                            {
                                x.MA_GIUONG = magiuong + ClsExtensionMethods.InCreaseNumber.toVString().PadLeft(3, '0');
                            });
                        }
                    }

                    // THUOC items are renumbered the same way.
                    DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC = DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Select((item, index) =>
                    {
                        item.STT = index + 1;
                        return item;
                    }).ToList();

                    TONG_HOP.dsach_chi_tiet_dvkt = DSACH_CHI_TIET_DVKT;
                    TONG_HOP.dsach_chi_tiet_thuoc = DSACH_CHI_TIET_THUOC;
                    #endregion

                    decimal tongthanhTiendvktkhongbp = 0;
                    decimal tongthanhTienthuockhongbp = 0;
                    // The setting is prefixed with "0" before Convert.ToInt16, so a missing or
                    // empty value reads as 0 and "1" reads as 1; a non-numeric value makes the
                    // conversion throw.
                    short tinhVuotMuc = Convert.ToInt16("0" + HisSystemObj.FindGiaTriSYS("baohiem.tinhvuotmuc")?.ToString());
                    if (TONG_HOP.dsach_chi_tiet_dvkt.IsNotNull() && TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                    {
                        // Covered DVKT total: PHAM_VI 1 items outside MA_NHOM 12 and not Covid19,
                        // each contributing DON_GIA * SO_LUONG * TYLE_TT / 100; e.g. 200,000 x 2
                        // at 50 adds 200,000.
                        tongthanhTiendvktkhongbp = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x =>
                        x.PHAM_VI == 1 &&
                        x.MA_NHOM.EqualsIgnoreCase("12").IsFasle() && !x.IsCovid19()).Sum(x => (
                        (x.DON_GIA) * x.SO_LUONG * x.TYLE_TT * 0.01.toDecimal())).toDecimal();
                    }
                    if (TONG_HOP.dsach_chi_tiet_thuoc.IsNotNull() && TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
                    {
                        // The drug total uses THANH_TIEN when tinhVuotMuc is 0 and thanhtienbhyt
                        // otherwise, with the same filters plus viemganc not equal to 1.
                        if (tinhVuotMuc == 0)
                        {
                            tongthanhTienthuockhongbp = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Where(x =>
                            x.PHAM_VI == 1 &&
                            x.MA_NHOM.EqualsIgnoreCase("12").IsFasle() && !x.IsCovid19() && x.viemganc != 1).Sum(x => x.THANH_TIEN).toDecimal();
                        }
                        else
                        {
                            tongthanhTienthuockhongbp = TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Where(x =>
                            x.PHAM_VI == 1 &&
                            x.MA_NHOM.EqualsIgnoreCase("12").IsFasle() && !x.IsCovid19() && x.viemganc != 1).Sum(x => x.thanhtienbhyt).toDecimal();
                        }
                    }

                    decimal tongHopTienKhongBPThe = (tongthanhTiendvktkhongbp + tongthanhTienthuockhongbp);
                    // Under QD4210, NoiTru and NgoaiTru records also query the record of the
                    // opposite type, with "the2" as the first argument and both rates at 100, and
                    // add its THANH_TIEN sums. NoiTru builds that record with maba + ".BH2" as the
                    // fourth argument; NgoaiTru passes an empty one.
                    if (TONG_HOP.quyet_dinh == v_QuyetDinh.QD4210 && (loaiHSKCB == v_LoaiHoSoKCB.NoiTru || loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru))
                    {
                        AGiamDinh newEntity = null;
                        if (loaiHSKCB == v_LoaiHoSoKCB.NoiTru)
                            newEntity = new AGiamDinh(mabn, makb, maba, maba + ".BH2", v_LoaiHoSoKCB.NgoaiTru, v_LoadBenhNhan.KhongLayX, vLoadDataFor, v_QuyetDinh.QD4210, taikhoanlv);
                        else if (loaiHSKCB == v_LoaiHoSoKCB.NgoaiTru)
                            newEntity = new AGiamDinh(mabn, makb, maba, "", v_LoaiHoSoKCB.NoiTru, v_LoadBenhNhan.KhongLayX, vLoadDataFor, v_QuyetDinh.QD4210, taikhoanlv);

                        if (newEntity.IsNotNull())
                        {
                            // newEntity.TONG_HOP is read right after construction, so the
                            // constructor must leave it set. The THUOC query takes this header's
                            // MIEN_CUNG_CT, not the other record's.
                            var newDsach_chi_tiet_dvkt = CmdPgSQL.GetDataTable(newEntity.xSQLCLS("the2", 100, 100, newEntity.TONG_HOP.NGAY_VAO)).ToList<CHI_TIET_DVKT>();
                            var newDsach_chi_tiet_thuoc = CmdPgSQL.GetDataTable(newEntity.xSQLTHUOC("the2", 100, 100, TONG_HOP.MIEN_CUNG_CT)).ToList<CHI_TIET_THUOC>();

                            tongHopTienKhongBPThe += newDsach_chi_tiet_dvkt.newIfNull().Sum(x => x.THANH_TIEN);
                            tongHopTienKhongBPThe += newDsach_chi_tiet_thuoc.newIfNull().Sum(x => x.THANH_TIEN);
                        }
                    }

                    // If the rounded covered total is below tienthu, the header and every item in
                    // both lists get MUC_HUONG 100, e.g. 150,000 against 200,000 qualifies.
                    // tienthu is set in the tuyen branch near the top.
                    if (tongHopTienKhongBPThe.toRound() < TONG_HOP.tienthu)
                    {
                        TONG_HOP.MUC_HUONG = 100;
                        TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEachIfNotNull(x => { x.MUC_HUONG = 100; });
                        TONG_HOP.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.ForEachIfNotNull(x => { x.MUC_HUONG = 100; });
                    }
                    #endregion

                    #region CLSKQ
                    {
                        // CLS results start from a fresh list on each load.
                        // TONG_HOP.dsach_chi_tiet_cls is replaced only when the DVKT list has
                        // items.
                        DSACH_CHI_TIET_CLS = new DSACH_CHI_TIET_CLS();
                        DSACH_CHI_TIET_CLS.CHI_TIET_CLS = new List<CHI_TIET_CLS>();
                        if (TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                        {
                            // Each macls is wrapped in semicolons before joining, so a later
                            // search for ";" + code + ";" matches a whole code and not part of a
                            // longer one.
                            var allMaCLS = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.macls.IsNotEmpty()).Select(x => ";" + x.macls + ";").toJoin(";");

                            string strSQLCls = xSQLXetNghiem(TONG_HOP.MA_LK);
                            DataTable dtXetNghiem = CmdPgSQL.GetDataTable(strSQLCls);

                            // Lab rows are kept when their dmcls_macls or their dmcls_macha is a
                            // DVKT code, so rows tied through dmcls_macha stay as well. Image rows
                            // are kept only when their own dmcls_macls is in the list.
                            var CLSKQ_Type_XetNghiem = dtXetNghiem.ToListByNewtonJsonIgnoreError<CHI_TIET_CLS>();
                            if (CLSKQ_Type_XetNghiem.IsNotNullAndAny())
                                CLSKQ_Type_XetNghiem = CLSKQ_Type_XetNghiem.Where(x => (allMaCLS.forceContains(";" + x.dmcls_macls + ";") && x.dmcls_macls.IsNotEmpty())
                                || (allMaCLS.forceContains(";" + x.dmcls_macha + ";") && x.dmcls_macha.IsNotEmpty())).ToList();

                            string querySQL_Type_HinhAnhAndOngKinh = xSQLHinhAnh(TONG_HOP.MA_LK);
                            DataTable dtHinhAnh = CmdPgSQL.GetDataTable(querySQL_Type_HinhAnhAndOngKinh);
                            var CLSKQ_Type_HinhAnh = ClsList.ToListEntity<CHI_TIET_CLS>(dtHinhAnh);
                            if (CLSKQ_Type_HinhAnh.IsNotNullAndAny())
                                CLSKQ_Type_HinhAnh = CLSKQ_Type_HinhAnh.Where(x => allMaCLS.forceContains(";" + x.dmcls_macls + ";")).ToList();

                            DSACH_CHI_TIET_CLS.CHI_TIET_CLS.forceAddRange(CLSKQ_Type_XetNghiem);
                            DSACH_CHI_TIET_CLS.CHI_TIET_CLS.forceAddRange(CLSKQ_Type_HinhAnh);

                            DSACH_CHI_TIET_CLS.CHI_TIET_CLS.ForEachIfNotNull(x =>
                            {
                                // STT is the position in the combined list plus 1, with lab rows
                                // first. MA_MAY maps mamayonhis to mamay_byt through
                                // HisObj.Dmmamay, and becomes "" when the looked-up value is null.
                                x.STT = DSACH_CHI_TIET_CLS.CHI_TIET_CLS.IndexOf(x) + 1;
                                x.MA_MAY = HisObj.Dmmamay.Where(y => y.mamay.forceEqual(x.mamayonhis)).FirstOrNew().mamay_byt ?? "";
                            });

                            TONG_HOP.dsach_chi_tiet_cls = DSACH_CHI_TIET_CLS;
                        }

                        if (TONG_HOP.dsach_chi_tiet_cls.IsNotNull() && TONG_HOP.dsach_chi_tiet_cls.CHI_TIET_CLS.IsNotNullAndAny())
                        {
                            // Four text fields go through AddCDDATAIfNotExist and DON_VI_DO
                            // through the AndNeeds variant. MA_DICH_VU is taken from the first
                            // DVKT item with the same macls.
                            TONG_HOP.dsach_chi_tiet_cls.CHI_TIET_CLS.ForEach(x =>
                            {
                                x.TEN_CHI_SO = x.TEN_CHI_SO.AddCDDATAIfNotExist();
                                x.GIA_TRI = x.GIA_TRI.AddCDDATAIfNotExist();
                                x.MO_TA = x.MO_TA.AddCDDATAIfNotExist();
                                x.KET_LUAN = x.KET_LUAN.AddCDDATAIfNotExist();
                                x.DON_VI_DO = x.DON_VI_DO.AddCDDATAIfNotExistAndNeeds();

                                if (TONG_HOP.dsach_chi_tiet_dvkt.IsNotNull() && TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                                {
                                    var dvktCungCls = TONG_HOP.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(y => y.macls == x.dmcls_macls);
                                    if (dvktCungCls.Any())
                                    {
                                        x.MA_DICH_VU = dvktCungCls.First().MA_DICH_VU;
                                    }
                                }
                            });
                        }
                    }
                    #endregion

                    #region Dien Bien Benh/Dien Bien CLS
                    // BenhAnNgoaiTru and NoiTru build one entry per qtdieutri row found by
                    // equality on mabn, makb and maba. STT is the list count plus one at creation,
                    // so it follows the order findListBy returns.
                    if (loaiHSKCB == v_LoaiHoSoKCB.BenhAnNgoaiTru || loaiHSKCB == v_LoaiHoSoKCB.NoiTru)
                    {
                        DSACH_CHI_TIET_DIEN_BIEN_BENH = new DSACH_CHI_TIET_DIEN_BIEN_BENH();
                        DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
                        var item = new qtdieutri { mabn = mabn, makb = makb, maba = maba };
                        var QTDieuTris = findEntity.findListBy(item, v_Compare.Equal, v_Datetime.Nothing, v_Coalesce.Nothing, O2.OfParaName<qtdieutri>(item, x => new { x.mabn, x.makb, x.maba }));

                        if (QTDieuTris.IsNotNullAndAny())
                        {
                            QTDieuTris.ForEach(x =>
                            {
                                var dienbien = new CHI_TIET_DIEN_BIEN_BENH
                                {
                                    MA_LK = TONG_HOP.MA_LK,
                                    STT = DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Count + 1,
                                    DIEN_BIEN = "",
                                    HOI_CHAN = "",
                                    ngaygio = x.ngaygio,
                                    PHAU_THUAT = "",
                                    iddienbien = x.iddienbien
                                };
                                dienbien.DIEN_BIEN = "";
                                // DIEN_BIEN stacks the row's dienbien text, a "[maicd] kqcdoan"
                                // line, a huyetap line when it has text, and lines for nhietdo,
                                // mach, nhiptho, chieucao and cannang when positive. DIEN_BIEN_LS
                                // copies this text before AddCDDATAIfNotExist runs on it.
                                dienbien.DIEN_BIEN += (x.dienbien ?? "").AddEndNewLine();
                                dienbien.DIEN_BIEN += ("- [" + x.maicd + "] " + x.kqcdoan).AddEndNewLine();
                                if (x.huyetap.IsNotEmpty()) dienbien.DIEN_BIEN += "- Huyết áp: {0}".toVFormat(x.huyetap).AddEndNewLine();
                                if (x.nhietdo > 0) dienbien.DIEN_BIEN += "- Nhiệt độ: {0}".toVFormat(x.nhietdo).AddEndNewLine();
                                if (x.mach > 0) dienbien.DIEN_BIEN += "- Mạch: {0}".toVFormat(x.mach).AddEndNewLine();
                                if (x.nhiptho > 0) dienbien.DIEN_BIEN += "- Nhịp thở: {0}".toVFormat(x.nhiptho).AddEndNewLine();
                                if (x.chieucao > 0) dienbien.DIEN_BIEN += "- Chiều cao: {0}".toVFormat(x.chieucao).AddEndNewLine();
                                if (x.cannang > 0) dienbien.DIEN_BIEN += "- Cân nặng: {0}".toVFormat(x.cannang).AddEndNewLine();
                                dienbien.DIEN_BIEN_LS = dienbien.DIEN_BIEN;
                                dienbien.NGUOI_THUC_HIEN = GetDmnhanvien_macc_hanhnghe_cv2348(x.manv);

                                string strSQLHoiChan = "";
                                strSQLHoiChan += " SELECT ketluan FROM current.hoichan ";
                                strSQLHoiChan += " WHERE mabn = " + mabn.toPgVAR() + " ";
                                strSQLHoiChan += "    AND makb =" + makb.toPgVAR() + " ";
                                strSQLHoiChan += "    AND iddienbien = " + x.iddienbien.toPgVAR() + " ";
                                strSQLHoiChan += " LIMIT 1; ";
                                // HOI_CHAN holds the first hoichan ketluan with the same mabn,
                                // makb and iddienbien.
                                dienbien.HOI_CHAN = CmdPgSQL.GetString(strSQLHoiChan);

                                dienbien.PHAU_THUAT = "";
                                if (DSACH_CHI_TIET_DVKT.IsNotNull() && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNullAndAny())
                                {
                                    // PHAU_THUAT joins "tencls - trinhtu" with ";" for each DVKT
                                    // item that has an idphauthuat and this iddienbien. Each item
                                    // costs one phauthuat lookup and one dmcls lookup.
                                    var findPhauThuats = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(y => y.idphauthuat.IsNotEmpty() && y.iddienbien.forceEqual(x.iddienbien));

                                    if (findPhauThuats.IsNotNullAndAny())
                                    {
                                        findPhauThuats.ForEachIfNotNull(dvkt =>
                                        {
                                            DataRow row = CmdPgSQL.getFirstRow($"SELECT macls,trinhtu FROM current.phauthuat WHERE mabn={mabn.toPgVAR()} AND makb={makb.toPgVAR()} AND maba={maba.toPgVAR()} AND macls={dvkt.macls.toPgVAR()} AND id={dvkt.idphauthuat.toPgVAR()} LIMIT 1;");
                                            if (row.IsNotNull())
                                            {
                                                var con = row.createEntityFromRow<phauthuat>();
                                                if (dienbien.PHAU_THUAT.IsNotEmpty())
                                                    dienbien.PHAU_THUAT += ";";
                                                dienbien.PHAU_THUAT += $"{CmdPgSQL.GetString($"SELECT tencls FROM current.dmcls WHERE macls={con.macls.toPgVAR()}")} - {con.trinhtu}";
                                            }
                                        });
                                    }
                                }

                                dienbien.DIEN_BIEN = dienbien.DIEN_BIEN.AddCDDATAIfNotExist();
                                dienbien.HOI_CHAN = dienbien.HOI_CHAN.AddCDDATAIfNotExist();
                                dienbien.PHAU_THUAT = dienbien.PHAU_THUAT.AddCDDATAIfNotExist();
                                DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Add(dienbien);
                            });
                        }

                        if (DSACH_CHI_TIET_DIEN_BIEN_BENH.IsNotNull() && DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.IsNotNullAndAny())
                        {
                            // Entries with an empty DIEN_BIEN are dropped before the list is
                            // attached to TONG_HOP.
                            DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH = DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Where(x => x.DIEN_BIEN.IsNotEmpty()).ToList();
                        }
                        TONG_HOP.dsach_chi_tiet_dien_bien_benh = DSACH_CHI_TIET_DIEN_BIEN_BENH;
                    }
                    else if (loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                    {
                        // KhamBenh builds one entry per khambenh row that has a maicd, in ngaykcb
                        // order, with iddienbien set from the formatted ngaykcb.
                        DSACH_CHI_TIET_DIEN_BIEN_BENH = new DSACH_CHI_TIET_DIEN_BIEN_BENH();
                        DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH = new List<CHI_TIET_DIEN_BIEN_BENH>();
                        if (TONG_HOP.Khambenhs.IsNotNullAndAny())
                        {
                            TONG_HOP.Khambenhs.ForEach(x =>
                            {
                                if (x.maicd.IsNotEmpty())
                                {
                                    var dienbien = new CHI_TIET_DIEN_BIEN_BENH
                                    {
                                        MA_LK = TONG_HOP.MA_LK,
                                        STT = DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Count + 1,
                                        DIEN_BIEN = "",
                                        HOI_CHAN = "",
                                        ngaygio = x.ngaykcb,
                                        PHAU_THUAT = "",
                                        iddienbien = x.ngaykcb.toStringVNDateTime()
                                    };

                                    // Unlike the other branch, every vital-sign line is written
                                    // even when its value is empty or 0, and the text begins with
                                    // a newline.
                                    dienbien.DIEN_BIEN += $"\n";
                                    dienbien.DIEN_BIEN = dienbien.DIEN_BIEN + $" - {x.lydo}" + $"\n";
                                    dienbien.DIEN_BIEN = dienbien.DIEN_BIEN + $" - [{x.maicd}] {x.kqcdoan}" + $"\n";
                                    dienbien.DIEN_BIEN = dienbien.DIEN_BIEN + $" - Huyết áp: {x.huyetap}" + $"\n";
                                    dienbien.DIEN_BIEN += $" - Nhiệt độ: {x.nhietdo}" + $"\n";
                                    dienbien.DIEN_BIEN += $" - Mạch: {x.mach}" + $"\n";
                                    dienbien.DIEN_BIEN += $" - Nhịp thở: {x.nhiptho}" + $"\n";
                                    dienbien.DIEN_BIEN += $" - Chiều cao: {x.chieucao}" + $"\n";
                                    dienbien.DIEN_BIEN += $" - Cân nặng: {x.cannang}";
                                    // DIEN_BIEN_LS is a compact form joined by "_" that includes
                                    // only present values: mach 80, nhietdo 37, huyetap "120/80"
                                    // and nhiptho 0 give "CSST<M(80)_T(37)_HA(120/80)>".
                                    if (x.mach > 0) dienbien.DIEN_BIEN_LS = $"M({x.mach})";
                                    if (x.nhietdo > 0) dienbien.DIEN_BIEN_LS += (dienbien.DIEN_BIEN_LS.IsEmpty() ? "" : "_") + $"T({x.nhietdo})";
                                    if (x.huyetap.IsNotEmpty()) dienbien.DIEN_BIEN_LS += (dienbien.DIEN_BIEN_LS.IsEmpty() ? "" : "_") + $"HA({x.huyetap})";
                                    if (x.nhiptho > 0) dienbien.DIEN_BIEN_LS += (dienbien.DIEN_BIEN_LS.IsEmpty() ? "" : "_") + $"NT({x.nhiptho})";

                                    dienbien.DIEN_BIEN_LS = ("CSST<" + dienbien.DIEN_BIEN_LS + ">").AddCDDATAIfNotExistAndNeeds();

                                    dienbien.NGUOI_THUC_HIEN = GetDmnhanvien_macc_hanhnghe_cv2348(x.manv);

                                    string strSQL = "";
                                    strSQL += " SELECT ketluan ";
                                    strSQL += " FROM current.hoichan  ";
                                    strSQL += " WHERE mabn=" + mabn.toPgVAR() + "  ";
                                    strSQL += "    AND makb=" + makb.toPgVAR() + "  ";
                                    strSQL += "    AND madv=" + x.madv.toPgVAR() + "  ";
                                    // Here hoichan is matched on madv and on iddienbien equal to
                                    // the visit's maphong, skipping deleted rows and rows that
                                    // have a maba.
                                    strSQL += "    AND iddienbien=" + x.maphong.toPgVAR() + "  ";
                                    strSQL += "    AND COALESCE(xoa,0)=0 ";
                                    strSQL += "    AND COALESCE(maba,'')='' ";
                                    dienbien.HOI_CHAN = CmdPgSQL.GetString(strSQL);

                                    dienbien.PHAU_THUAT = "";
                                    if (DSACH_CHI_TIET_DVKT.IsNotNull() && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNullAndAny())
                                    {
                                        // When a DVKT item with an idphauthuat shares this visit's
                                        // madv and maphong, every phauthuat row of mabn and makb
                                        // is read. Each row that matches a DVKT item by macls and
                                        // idphauthuat is listed, including rows for other rooms,
                                        // and the outer ";" characters are trimmed.
                                        var ft = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(y => y.idphauthuat.IsNotEmpty() && y.madv == x.madv && x.maphong == y.maphong);
                                        if (ft.IsNotNullAndAny())
                                        {
                                            DataTable dtPttt = CmdPgSQL.GetDataTable($"SELECT macls, trinhtu, id FROM current.phauthuat WHERE mabn={mabn.toPgVAR()} AND makb={makb.toPgVAR()} ;");
                                            if (dtPttt.IsNotNull() && dtPttt.IsRowCountGreater0())
                                            {
                                                for (int i = 0; i < dtPttt.Rows.Count; i++)
                                                {
                                                    string strTENCLS = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(z => z.macls == dtPttt.Rows[i]["macls"].toVString()
                                                                                                           && z.idphauthuat == dtPttt.Rows[i]["id"].toVString()).FirstOrNew().tencls;
                                                    if (strTENCLS.IsNotEmpty())
                                                        dienbien.PHAU_THUAT += $"{strTENCLS} - {dtPttt.Rows[i]["trinhtu"]};";
                                                }
                                                dienbien.PHAU_THUAT = dienbien.PHAU_THUAT.trimStartEndForce(";");
                                            }
                                        }
                                    }

                                    dienbien.DIEN_BIEN = dienbien.DIEN_BIEN.AddCDDATAIfNotExist();
                                    dienbien.HOI_CHAN = dienbien.HOI_CHAN.AddCDDATAIfNotExist();
                                    dienbien.PHAU_THUAT = dienbien.PHAU_THUAT.AddCDDATAIfNotExist();
                                    DSACH_CHI_TIET_DIEN_BIEN_BENH.CHI_TIET_DIEN_BIEN_BENH.Add(dienbien);
                                }
                            });
                        }
                    }
                    // A second pass over the list attached to TONG_HOP applies the three text
                    // conversions again.
                    if (TONG_HOP.dsach_chi_tiet_dien_bien_benh.IsNotNull() && TONG_HOP.dsach_chi_tiet_dien_bien_benh.CHI_TIET_DIEN_BIEN_BENH.IsNotNullAndAny())
                    {
                        TONG_HOP.dsach_chi_tiet_dien_bien_benh.CHI_TIET_DIEN_BIEN_BENH.ForEach(x =>
                        {
                            x.DIEN_BIEN = x.DIEN_BIEN.AddCDDATAIfNotExist();
                            x.HOI_CHAN = x.HOI_CHAN.AddCDDATAIfNotExist();
                            x.PHAU_THUAT = x.PHAU_THUAT.AddCDDATAIfNotExist();
                        });
                    }
                    #endregion

                    #region ENT_TONG_HOP
                    if (tonghop.IsNotNull())
                    {
                        // A dinhsuat row with loai 1 and maicd equal to MA_BENH marks the whole
                        // record: every drug and DVKT item gets MA_PTTT 2, and DVKT items copy
                        // T_BHTT into T_NGOAIDS. Otherwise only DVKT items whose macls appears in
                        // a loai 0 row receive that change.
                        List<dinhsuat> lstDinhSuat = findEntity.findList<dinhsuat>();
                        if (lstDinhSuat.IsNotNull() && lstDinhSuat.Count > 0)
                        {
                            var dinhSuatTrongDM = lstDinhSuat.Where(x => x.loai.Equals(1) && x.maicd.forceEqual(tonghop.MA_BENH));
                            if (dinhSuatTrongDM.Any())
                            {
                                //Update MA_PTTT = 2
                                if (tonghop.dsach_chi_tiet_thuoc.IsNotNull() && tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNull() && tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Count > 0)
                                {
                                    tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.ForEachIfNotNull(x =>
                                    {
                                        x.MA_PTTT = 2;
                                    });
                                }

                                //Update MA_PTTT = 2, ngoài định suất = BHTT
                                if (tonghop.dsach_chi_tiet_dvkt.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Count > 0)
                                {
                                    tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEachIfNotNull(x =>
                                    {
                                        x.MA_PTTT = 2;
                                        x.T_NGOAIDS = x.T_BHTT;
                                    });
                                }
                            }
                            else
                            {
                                if (tonghop.dsach_chi_tiet_dvkt.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Count > 0)
                                    tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEachIfNotNull(x =>
                                    {
                                        if (lstDinhSuat.Where(z => z.loai == 0 && z.macls.forceEqual(x.macls)).Any())
                                        {
                                            x.MA_PTTT = 2;
                                            x.T_NGOAIDS = x.T_BHTT;
                                        }
                                    });
                            }
                        }

                        // T_BNTT depends on quyet_dinh: under QD4210 it equals T_BNCCT, and under
                        // QD4750 it is 0. QD4750 records whose type name starts with "ngoai", as
                        // tested by startsWith, also drop SO_NGAY_DTRI to 0.
                        if (tonghop.quyet_dinh == v_QuyetDinh.QD4210)
                        {
                            tonghop.T_BNTT = tonghop.T_BNCCT;
                        }

                        if (tonghop.quyet_dinh == v_QuyetDinh.QD4750)
                        {
                            tonghop.T_BNTT = 0;

                            if (loaiHSKCB.ToString().startsWith("ngoai"))
                            {
                                tonghop.SO_NGAY_DTRI = 0;
                            }
                        }

                        // A card code with "97" or "98" at index 3-4 loses GT_THE_DEN under the
                        // KhongCoTTHanThe option, unless the code begins with "TQ" in any letter
                        // case.
                        if (tonghop.MA_THE.IsNotEmpty())
                        {
                            if (".97.98.".forceContains(tonghop.MA_THE.Substring(3, 2)))
                            {
                                if (HisObj.OptionBHXH.vGT_THE_DEN_CA_BQP == EOptionBHXH.v_GT_THE_DEN_CA_BQP.KhongCoTTHanThe && tonghop.MA_THE.Substring(0, 2).ToUpper() != "TQ")
                                    tonghop.GT_THE_DEN = "";
                            }
                        }

                        // Drug rows with an empty LIEU_DUNG get "." instead.
                        var qrynoitruthuoc = DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Where(x => x.LIEU_DUNG.IsEmpty()).ToList();
                        if (qrynoitruthuoc.IsNotNull())
                        {
                            qrynoitruthuoc.ForEachIfNotNull(x => x.LIEU_DUNG = ".");
                        }

                        // MA_NOI_CHUYEN is cleared when hosadmin.mabv_giayhentaikham contains it;
                        // the xml.manoichuyen setting further down can set it again.
                        if (tonghop.MA_NOI_CHUYEN.IsNotEmpty())
                        {
                            var cauhinhbv = HOSSytem.GetThamSo("hosadmin.mabv_giayhentaikham");

                            if (cauhinhbv.IsNotEmpty() && cauhinhbv.forceContains(tonghop.MA_NOI_CHUYEN))
                            {
                                tonghop.MA_NOI_CHUYEN = "";
                            }
                        }

                        // bbMa_Benh and bbtexten keep the values from before the recomputation, so
                        // the psdangky write-back runs only when one of them changed.
                        var bbMa_Benh = tonghop.MA_BENHKHAC;
                        // MaBenh and MaBenhKhac gather distinct maicd and maicdp values from the
                        // DVKT, THUOC and visit lists. Each group is joined by ";" and the groups
                        // are separated by ";".
                        string MaBenh = string.Concat(tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.newListIfNull().Select(x => x.maicd).Distinct().toJoin(";"), ";",
                                        tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.newListIfNull().Select(x => x.maicd).Distinct().toJoin(";"), ";",
                                        tonghop.Khambenhs.newListIfNull().Select(x => x.maicd).Distinct().toJoin(";")
                                        );

                        string MaBenhKhac = string.Concat(tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.newListIfNull().Select(x => x.maicdp).Distinct().toJoin(";"), ";",
                                        tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.newListIfNull().Select(x => x.maicdp).Distinct().toJoin(";"), ";",
                                        tonghop.Khambenhs.newListIfNull().Select(x => x.maicdp).Distinct().toJoin(";")
                                        );

                        // An empty MA_BENH falls back to the first maicd of the visits, in ngaykcb
                        // order.
                        string MaBenhTemp = tonghop.Khambenhs.newListIfNull().Select(x => x.maicd).Distinct().toJoin(";");
                        if (tonghop.MA_BENH.IsEmpty())
                        {
                            string mbenh = (MaBenhTemp != null) ? MaBenhTemp.Split(';').FirstOrDefault() : null;
                            tonghop.MA_BENH = mbenh;
                        }

                        // MA_BENHKHAC is rebuilt from the collected codes plus its previous value,
                        // with MA_BENH passed as a third argument.
                        if ((MaBenhKhac + MaBenh).IsNotEmpty())
                            tonghop.MA_BENHKHAC = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(MaBenh, MaBenhKhac + ";" + tonghop.MA_BENHKHAC, tonghop.MA_BENH);

                        var bbtexten = tonghop.TEN_BENH;
                        // TEN_BENH is left as loaded when it already starts with KQCDOAN_LAO,
                        // compared upper-case. Otherwise names are gathered the same way as the
                        // codes. For KhamBenh, when nothing is found, they are read from the first
                        // khambenh row as kqcdoan;kqcdoanp.
                        if (!bbtexten.ToUpper().startsWith(CommonHis.KQCDOAN_LAO.ToUpper()))
                        {
                            string TenBenh = string.Concat(tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.newListIfNull().Select(x => x.kqcdoan).Distinct().toJoin(";"), ";",
                                        tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.newListIfNull().Select(x => x.kqcdoan).Distinct().toJoin(";"), ";",
                                        tonghop.Khambenhs.newListIfNull().Select(x => x.kqcdoan).Distinct().toJoin(";"));

                            string TenBenhKhac = string.Concat(tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.newListIfNull().Select(x => x.kqcdoanp).Distinct().toJoin(";"), ";",
                                        tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.newListIfNull().Select(x => x.kqcdoanp).Distinct().toJoin(";"), ";",
                                        tonghop.Khambenhs.newListIfNull().Select(x => x.kqcdoanp).Distinct().toJoin(";")
                                        );

                            if ((TenBenh + TenBenhKhac).trimStartEndForce(";").IsEmpty() && loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                            {
                                TenBenh = CmdPgSQL.GetString("SELECT kqcdoan||';'||kqcdoanp FROM current.khambenh WHERE mabn=" + mabn.toPgVAR() + " AND makb=" + makb.toPgVAR() + " LIMIT 1");
                            }

                            if ((TenBenh + TenBenhKhac).IsNotEmpty())
                                tonghop.TEN_BENH = HisObj.JoinChinhVaPhuOfKqcdoanOrMaicd(tonghop.TEN_BENH, TenBenh + ";" + TenBenhKhac);
                        }

                        // Removes spaces and trims leading and trailing ";", e.g. " A01; B02;"
                        // becomes "A01;B02".
                        tonghop.MA_BENHKHAC = tonghop.MA_BENHKHAC.ReplaceCaseInsensitive(" ", "").trimStartEndForce(";");
                        // When no mayhct is loaded, mayhct and tenyhct come from elements 0 and 1
                        // of FindYHCT_FOR_XML(MA_BENH).
                        if (tonghop.mayhct.IsEmpty())
                        {
                            string[] yhct = FindYHCT_FOR_XML(tonghop.MA_BENH);
                            tonghop.mayhct = yhct[0];
                            tonghop.tenyhct = yhct[1];
                        }

                        // Writes back to psdangky for KhamBenh when isUpdateICD is set and the
                        // code list or the name changed; the comparison uses TEN_BENH before
                        // AddCDDATAIfNotExist runs on it. A stored kqcdoan that already starts
                        // with KQCDOAN_LAO is kept by the SQL CASE.
                        if (isUpdateICD && loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                        {
                            if (bbMa_Benh.forceEqual(tonghop.MA_BENHKHAC).IsFasle() || bbtexten.forceEqual(tonghop.TEN_BENH).IsFasle())
                            {
                                string strSQL = "";
                                strSQL += " UPDATE current.psdangky AS dk SET ";
                                strSQL += $"     maicdp = {tonghop.MA_BENHKHAC.toPgVAR()}, ";
                                strSQL += $"     maicd = {tonghop.MA_BENH.toPgVAR()}, ";

                                if (tonghop.TEN_BENH.ToUpper().StartsWith(CommonHis.KQCDOAN_LAO.ToUpper()))
                                {
                                    strSQL += $"     kqcdoan = {tonghop.TEN_BENH.toPgVAR()} ";
                                }
                                else
                                {
                                    strSQL += "     kqcdoan = CASE WHEN UPPER(kqcdoan) LIKE '" + CommonHis.KQCDOAN_LAO + "%' THEN kqcdoan ";
                                    strSQL += "                    ELSE " + tonghop.TEN_BENH.toPgVAR() + " END ";
                                }

                                strSQL += " WHERE   dk.mabn = " + mabn.toPgVAR();
                                strSQL += "     AND dk.makb = " + makb.toPgVAR();

                                CmdPgSQL.ExecuteSQL(strSQL);
                            }
                        }

                        tonghop.TEN_BENH = tonghop.TEN_BENH.AddCDDATAIfNotExist();

                        // The setting xml.manoichuyen "1" takes MA_NOI_CHUYEN from mabvchuyendi,
                        // overriding the clearing above.
                        if (HisSystemObj.FindGiaTriSYS("xml.manoichuyen").toVString().EqualsIgnoreCase("1"))
                        {
                            tonghop.MA_NOI_CHUYEN = tonghop.mabvchuyendi.toVString();
                        }

                        if (loaiHSKCB == v_LoaiHoSoKCB.NoiTru)
                        {
                            // For NoiTru with a ngaytt15 setting in dd/MM/yyyy, SO_NGAY_DTRI is
                            // recomputed from NGAY_VAO and NGAY_RA. A value that fails to parse
                            // stays null; without both minute values the loaded count is kept.
                            string ngaytt15obj = HisSystemObj.FindGiaTriSYS("ngaytt15").toVString();
                            if (ngaytt15obj.IsNotEmpty())
                            {
                                DateTime? ngaytt15 = null;
                                DateTime? ngayvaoSlashed = null;
                                DateTime? ngayraSlashed = null;
                                DateTime? ngayvaoSlashedMinute = null;
                                DateTime? ngayraSlashedMinute = null;

                                try
                                {
                                    ngaytt15 = ngaytt15obj.toDateTime("dd/MM/yyyy");
                                }
                                catch
                                {

                                }

                                if (ngaytt15.IsNotNull())
                                {

                                    try
                                    {
                                        ngayvaoSlashedMinute = tonghop.NGAY_VAO.toDateTime("yyyyMMddHHmm");
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        ngayraSlashedMinute = tonghop.NGAY_RA.toDateTime("yyyyMMddHHmm");
                                    }
                                    catch
                                    {

                                    }

                                    try
                                    {
                                        ngayvaoSlashed = tonghop.NGAY_VAO.SubStringOnLeft(8).toDateTime("yyyyMMdd");
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        ngayraSlashed = tonghop.NGAY_RA.SubStringOnLeft(8).toDateTime("yyyyMMdd");
                                    }
                                    catch
                                    {

                                    }
                                    if (ngayvaoSlashedMinute.IsNotNull() && ngayraSlashedMinute.IsNotNull())
                                    {
                                        TimeSpan diff = ngayraSlashedMinute.toDateTime() - ngayvaoSlashedMinute.toDateTime();
                                        TimeSpan diffSlashDate = ngayraSlashed.toDateTime() - ngayvaoSlashed.toDateTime();
                                        // Records with NGAY_VAO before ngaytt15 keep their count.
                                        // Otherwise, up to 4 hours with equal toStringChuan output
                                        // gives 0. Up to 4 hours with unequal output gives 0 only
                                        // when noitru_tinhtrangvv is "1". Over 4 hours gives 1
                                        // when the output is equal or the stay is under 24 hours.
                                        if (ngayvaoSlashedMinute < ngaytt15)
                                        {
                                        }
                                        else if (diff.TotalHours <= 4 && ngayvaoSlashedMinute.toStringChuan().Equals(ngayraSlashedMinute.toStringChuan()))
                                        {
                                            tonghop.SO_NGAY_DTRI = 0;
                                        }
                                        else if (diff.TotalHours <= 4 && !ngayvaoSlashedMinute.toStringChuan().Equals(ngayraSlashedMinute.toStringChuan()) && tonghop.noitru_tinhtrangvv.EqualsIgnoreCase("1"))
                                        {
                                            tonghop.SO_NGAY_DTRI = 0;
                                        }
                                        else if (diff.TotalHours > 4 && (ngayvaoSlashedMinute.toStringChuan().Equals(ngayraSlashedMinute.toStringChuan()) || diff.TotalHours < 24))
                                        {
                                            tonghop.SO_NGAY_DTRI = 1;
                                        }
                                        else if (!ngayvaoSlashedMinute.toStringChuan().Equals(ngayraSlashedMinute.toStringChuan()) && "|01|02|".forceContains(tonghop.noitru_maxt))
                                        {
                                            tonghop.SO_NGAY_DTRI = diffSlashDate.TotalDays.toDecimal();
                                        }
                                        else
                                        {
                                            tonghop.SO_NGAY_DTRI = diffSlashDate.TotalDays.toDecimal() + 1;
                                        }
                                        tonghop.SO_NGAY_DTRI = tonghop.SO_NGAY_DTRI.toRound();
                                    }
                                }
                            }
                        }

                        // Under QD4750, KhamBenh records with a mabvchuyendi get TINH_TRANG_RV 2,
                        // and any KhamBenh record at 2 gets KET_QUA_DTRI 3.
                        if (tonghop.quyet_dinh == v_QuyetDinh.QD4750 && loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                        {
                            if (tonghop.mabvchuyendi.IsNotEmpty())
                                tonghop.TINH_TRANG_RV = 2;
                        }

                        if (tonghop.TINH_TRANG_RV == 2 && loaiHSKCB == v_LoaiHoSoKCB.KhamBenh)
                            tonghop.KET_QUA_DTRI = 3;

                        bool isTheTamCungTuyen = false;
                        // For MA_LYDO_VVIEN 3 or 4, the reason becomes "1" and isTheTamCungTuyen
                        // is set when four conditions hold: the NgoaiTru option, a card with "KT"
                        // in index 3-10, and a MA_DKBD listed in MabvdkUseTheTamIsCungTuyen. The
                        // flag shields that reason from the final reason assignment.
                        if ("|3|4|".ContainsIgnoreCase(tonghop.MA_LYDO_VVIEN))
                        {
                            var opt = HisObj.OptionBHXH;

                            if (opt.V_TheTamIsCungTuyen == V_TheTamIsCungTuyen.NgoaiTru && tonghop.MA_THE.IsNotEmpty() && tonghop.MA_THE.Substring(3, 8).ContainsIgnoreCase("KT") && opt.MabvdkUseTheTamIsCungTuyen.ContainsIgnoreCase(tonghop.MA_DKBD))
                            {
                                tonghop.MA_LYDO_VVIEN = "1";
                                isTheTamCungTuyen = true;
                            }
                        }

                        bool isneddChecked = false;
                        // DeletePsxml runs when both holders are null, or when both hold empty
                        // lists; one null and one empty does not trigger it.
                        if (DSACH_CHI_TIET_DVKT.IsNull() && DSACH_CHI_TIET_THUOC.IsNull()) isneddChecked = true;
                        if (isneddChecked.IsFasle() && DSACH_CHI_TIET_DVKT.IsNotNull() && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNullOrNotAny() && DSACH_CHI_TIET_THUOC.IsNotNull() && DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNullOrNotAny()) isneddChecked = true;
                        if (isneddChecked)
                        {
                            DeletePsxml();
                        }

                        #region Thẻ tạm: GT_THE_DEN theo ngày ra
                        // Temporary cards, detected by "KT" in index 4-7 or by thetam 1, take
                        // GT_THE_DEN from the first 8 characters of NGAY_RA under the TheoNgayRa
                        // option. When NGAY_RA has 8 characters or fewer, NGAY_VAO is used
                        // instead.
                        if (tonghop.MA_THE.IsNotEmpty() && tonghop.MA_THE.Length > 10
                            && (tonghop.MA_THE.Substring(4, 4).ContainsIgnoreCase("KT") || tonghop.thetam.toDecimalForce0() == 1)
                            && HisObj.OptionBHXH.V_NgayKetthucTheTam == V_NgayKetthucTheTam.TheoNgayRa)
                        {
                            if (tonghop.NGAY_RA.IsNotEmpty() && tonghop.NGAY_RA.Length > 8)
                                tonghop.GT_THE_DEN = tonghop.NGAY_RA.Substring(0, 8);
                            else
                                tonghop.GT_THE_DEN = tonghop.NGAY_VAO.Substring(0, 8);
                        }
                        #endregion

                        // A bnnoitru_maxt contained in MaxtIsChuyenvien also sets TINH_TRANG_RV to
                        // 2.
                        if (tonghop.TINH_TRANG_RV != 2 && tonghop.bnnoitru_maxt.IsNotEmpty() && HisObj.OptionBHXH.MaxtIsChuyenvien.IsNotEmpty() && HisObj.OptionBHXH.MaxtIsChuyenvien.Contains(tonghop.bnnoitru_maxt))
                        {
                            tonghop.TINH_TRANG_RV = 2;
                        }

                        // For BenhAnNgoaiTru with a vLoadDataFor containing "Sendxml", under
                        // KhongLayGio NGAY_RA keeps its date and gets "0000" as the time.
                        if (loaiHSKCB == v_LoaiHoSoKCB.BenhAnNgoaiTru && vLoadDataFor.toVString().ContainsIgnoreCase("Sendxml") && HisObj.OptionBHXH.V_GioRa_NGAY_RA_BANT == V_GioRa_NGAY_RA_BANT.KhongLayGio)
                        {
                            tonghop.NGAY_RA = tonghop.NGAY_RA.SubStringOnLeft(8) + "0000";
                        }

                        #region XML3 MA_BAC_SI theo kết quả CLS
                        if (tonghop.dsach_chi_tiet_cls.IsNotNull() && tonghop.dsach_chi_tiet_cls.CHI_TIET_CLS.IsNotNullAndAny())
                        {
                            // CLS result staff are applied to DVKT items with the same MA_DICH_VU
                            // whose NGAY_YL equals pg_ngayyl. ThayThe replaces MA_BAC_SI; NoiThem
                            // appends it with ";" when it is not already contained. Both copy
                            // NGAY_KQ, but the NGAY_KQ step below reassigns it on items that are
                            // not is_chiphi_thuocvtyt.
                            switch (HisObj.OptionBHXH.V_XML3_MA_BAC_SI)
                            {
                                case V_XML3_MA_BAC_SI.KhongCapNhat:
                                    break;
                                case V_XML3_MA_BAC_SI.ThayThe:
                                    tonghop.dsach_chi_tiet_cls.CHI_TIET_CLS.ForEach(x =>
                                    {
                                        var dvktCungDichVu = tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(y => y.MA_DICH_VU.EqualsIgnoreCase(x.MA_DICH_VU) && y.NGAY_YL.EqualsIgnoreCase(x.pg_ngayyl));
                                        if (dvktCungDichVu.IsNotNullAndAny())
                                        {
                                            dvktCungDichVu.ForEachIfNotNull(y =>
                                            {
                                                y.MA_BAC_SI = x.dmnhanvien_macc_hanhnghe_cv2348;
                                                y.NGAY_KQ = x.NGAY_KQ;
                                            });
                                        }
                                    });
                                    break;
                                case V_XML3_MA_BAC_SI.NoiThem:
                                    tonghop.dsach_chi_tiet_cls.CHI_TIET_CLS.ForEach(x =>
                                    {
                                        var dvktCungDichVu = tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(y => y.MA_DICH_VU.EqualsIgnoreCase(x.MA_DICH_VU) && y.NGAY_YL.EqualsIgnoreCase(x.pg_ngayyl));
                                        if (dvktCungDichVu.IsNotNullAndAny())
                                        {
                                            dvktCungDichVu.ForEachIfNotNull(y =>
                                            {
                                                if (!y.MA_BAC_SI.Contains(x.dmnhanvien_macc_hanhnghe_cv2348))
                                                    y.MA_BAC_SI = y.MA_BAC_SI.toJoinBy(";", x.dmnhanvien_macc_hanhnghe_cv2348).trimStartEndForce(";");
                                                y.NGAY_KQ = x.NGAY_KQ;
                                            });
                                        }
                                    });
                                    break;
                            }
                        }
                        #endregion

                        #region Ekip phẫu thuật
                        if (tonghop.dsach_chi_tiet_dvkt.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                        {
                            var dvktPhauThuat = tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.Where(x => x.idphauthuat.IsNotEmpty());
                            if (dvktPhauThuat.IsNotNullAndAny())
                            {
                                // For each item with an idphauthuat, ekippt staff codes with the
                                // same id, mabn and makb are read. Distinct non-empty codes go to
                                // ekippt_MA_BAC_SI, and each code not already contained in
                                // MA_BAC_SI is appended with ";".
                                dvktPhauThuat.ForEachIfNotNull(x =>
                                {
                                    string strSQLEkip = "";
                                    strSQLEkip += " SELECT DISTINCT COALESCE(nv.macc_hanhnghe_cv2348,'') AS macc_hanhnghe_cv2348 ";
                                    strSQLEkip += " FROM current.ekippt AS ek ";
                                    strSQLEkip += " INNER JOIN current.dmnhanvien AS nv ON nv.manv=ek.manv ";
                                    strSQLEkip += " WHERE id = " + x.idphauthuat.toPgVAR() + " ";
                                    strSQLEkip += "  AND  mabn = " + mabn.toPgVAR() + " ";
                                    strSQLEkip += "  AND  makb = " + makb.toPgVAR() + " ";
                                    DataTable dtEkip = CmdPgSQL.GetDataTable(strSQLEkip);
                                    if (dtEkip.IsRowCountGreater0())
                                    {
                                        var rowsCoMaBacSi = dtEkip.AsEnumerable().Where(r => r["macc_hanhnghe_cv2348"].toVString().IsNotEmpty());
                                        if (rowsCoMaBacSi.Any())
                                            x.ekippt_MA_BAC_SI = rowsCoMaBacSi.Select(r => r["macc_hanhnghe_cv2348"].toVString()).Distinct().toJoin(";");

                                        dtEkip.AsEnumerable().ForEachIfNotNull(r =>
                                        {
                                            string maBacSi = r["macc_hanhnghe_cv2348"]?.ToString() ?? "";
                                            if (!x.MA_BAC_SI.Contains(maBacSi))
                                                x.MA_BAC_SI = x.MA_BAC_SI.toJoinBy(";", maBacSi).trimStartEndForce(";");
                                        });
                                    }
                                });
                            }
                        }
                        #endregion

                        // tuyenxml 1 sets reason "3" here; the reason block near the end
                        // overwrites it unless the lao or temporary-card case applies.
                        if (tonghop.tuyenxml.toDecimalForce0() == 1)
                        {
                            tonghop.MA_LYDO_VVIEN = "3";
                        }

                        if (tonghop.dsach_chi_tiet_thuoc.IsNotNull() && tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny())
                        {
                            // viemganc drugs get TYLE_TT 0 here, after the totals, which had
                            // already excluded them.
                            var thuocViemGanC = tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.Where(x => x.viemganc == 1);
                            thuocViemGanC.ForEachIfNotNull(x =>
                            {
                                x.TYLE_TT = 0;
                            });
                        }

                        #region NGAY_KQ
                        // NGAY_KQ for items that are not is_chiphi_thuocvtyt uses the phauthuat
                        // end time when a start time is recorded and either NGAY_VAO is at or
                        // after the cutoff with MA_NHOM 8 or 18, or before it with khocls PT or
                        // TT. Otherwise it uses the chidinhcls result time.
                        if (tonghop.dsach_chi_tiet_dvkt.IsNotNull() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                        {
                            tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEach(x =>
                            {
                                if (!x.is_chiphi_thuocvtyt.toBool())
                                {
                                    bool isLayNgayPhauThuat = x.phauthuat_ngaygiobd.IsNullDateInDB().IsFasle()
                                                              && tonghop.NGAY_VAO.toDecimalForce0() >= "202204010000".toDecimalForce0()
                                                              && (x.MA_NHOM == "8" || x.MA_NHOM == "18");
                                    if (!isLayNgayPhauThuat)
                                        isLayNgayPhauThuat = x.phauthuat_ngaygiobd.IsNullDateInDB().IsFasle()
                                                             && tonghop.NGAY_VAO.toDecimalForce0() < "202204010000".toDecimalForce0()
                                                             && (x.khocls == "PT" || x.khocls == "TT");

                                    if (isLayNgayPhauThuat)
                                        x.NGAY_KQ = x.phauthuat_ngaygiokt.toStringChuan("yyyyMMddHHmm");
                                    else
                                        x.NGAY_KQ = x.chidinhcls_ngaykq.toStringChuan("yyyyMMddHHmm");

                                    // A default DateTime formats as "000101010000" and is blanked.
                                    if (x.NGAY_KQ == "000101010000") x.NGAY_KQ = "";
                                }
                            });
                        }
                        #endregion

                        #region Bệnh nhân lao
                        // For psdangky_benhnhan_lao 1, the prior reason is kept in
                        // ma_lydo_vvien_bkchiphi, the reason becomes "7" with MA_LOAI_KCB 7, and
                        // TEN_BENH takes UpdateTTBYT362021_BenhnhanLao's result when it returns
                        // text.
                        if (tonghop.psdangky_benhnhan_lao.toDecimalForce0() == 1)
                        {
                            tonghop.ma_lydo_vvien_bkchiphi = tonghop.MA_LYDO_VVIEN;
                            tonghop.MA_LYDO_VVIEN = "7";
                            tonghop.MA_LOAI_KCB = 7;
                            if (!tonghop.TEN_BENH.startsWith(CommonHis.KQCDOAN_LAO))
                            {
                                string tenBenhLao = UpdateTTBYT362021_BenhnhanLao();
                                if (tenBenhLao.IsNotEmpty())
                                    tonghop.TEN_BENH = tenBenhLao;
                            }
                        }
                        #endregion

                        //Update Ngay_vao_noi_tru == Ngay_vao
                        tonghop.NGAY_VAO_NOI_TRU = tonghop.NGAY_VAO;
                        // NoiTru stays of 240 minutes or less get MA_LOAI_KCB 9, e.g. 3.5 hours is
                        // 210 minutes and qualifies. NGAY_VAO_NOI_TRU is then flagged for export
                        // only when the system value xml4210.NGAY_VAO_NOI_TRU is "1".
                        tonghop.isExportNGAY_VAO_NOI_TRU = false;
                        if (loaiHSKCB == v_LoaiHoSoKCB.NoiTru)
                        {
                            DateTime mdtNGAY_VAO = tonghop.NGAY_VAO.toDateTime("yyyyMMddHHmm");
                            DateTime mdtNGAY_RA = tonghop.NGAY_RA.toDateTime("yyyyMMddHHmm");
                            if (mdtNGAY_RA.Subtract(mdtNGAY_VAO).TotalMinutes <= 240)
                            {
                                tonghop.MA_LOAI_KCB = new decimal(9);
                                tonghop.isExportNGAY_VAO_NOI_TRU = CmdPgSQL.GetString("SELECT giatri FROM current.system WHERE tents='xml4210.NGAY_VAO_NOI_TRU'") == "1";
                            }
                        }

                        #region Có vô cảm gây tê
                        // With XML.vocamgayte set to "1", the cauhinh text decides which fields
                        // change for items with dmcls_vocamgayte 1: "_GT" is added to MA_DICH_VU
                        // and "[gây tê]" to TEN_DICH_VU.
                        if (HOSSytem.GetThamSo("XML.vocamgayte") == "1")
                        {
                            string vocamgayteCauhinh = HOSSytem.GetThamSo("XML.vocamgayte.cauhinh") ?? "";
                            if (tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                            {
                                tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.ForEach(x =>
                                {
                                    if (x.dmcls_vocamgayte.toDecimalForce0() == 1)
                                    {
                                        if (vocamgayteCauhinh.Contains("XML3.MA_DICH_VU"))
                                            x.MA_DICH_VU = x.MA_DICH_VU + "_GT";
                                        if (vocamgayteCauhinh.Contains("XML3.TEN_DICH_VU"))
                                            x.TEN_DICH_VU = x.TEN_DICH_VU + "[gây tê]";
                                    }
                                });
                            }

                            if (tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.IsNotNullAndAny() && tonghop.dsach_chi_tiet_dvkt.CHI_TIET_DVKT.IsNotNullAndAny())
                            {
                                tonghop.dsach_chi_tiet_thuoc.CHI_TIET_THUOC.ForEach(x =>
                                {
                                    // A drug linked by chungtu_macls gets "_" plus the linked
                                    // item's MA_DICH_VU. These are the objects edited just above,
                                    // so with both options set, MA_THUOC "T1" and MA_DICH_VU "D1"
                                    // give "T1_D1_GT".
                                    var qryChiDinhCLS = dsach_chi_tiet_dvkt.Where(y => y.dmcls_vocamgayte.toDecimalForce0() == 1 && y.macls == x.chungtu_macls);

                                    if (x.chungtu_macls.IsNotEmpty() && qryChiDinhCLS.Any())
                                    {
                                        if (vocamgayteCauhinh.Contains("XML2.MA_THUOC"))
                                            x.MA_THUOC = x.MA_THUOC + "_" + qryChiDinhCLS.First().MA_DICH_VU;
                                    }
                                });
                            }
                        }
                        #endregion

                        #region 2210/4210 v_LyDoVVien 
                        // The reason code is "2" first, and for KhamBenh types also when any visit
                        // has tinhtrang 0. Otherwise, with psdangky_tuyen 0: giayxacnhancutru 1
                        // gives "1", then tuyenxml 1 gives "3"; then system tuyenbv "3", equal
                        // mabvdk and mabvkb, or a cunghuyen match gives "1"; a differing mabvdk
                        // gives "1" for trangthaichuyentuyen 2-5 and "4" otherwise. Anything left
                        // gets "3".
                        string strsoChuyenVienSo = "";
                        decimal Hse2_chuyentuyen = tonghop.psdangky_tuyen.toDecimalForce0();
                        if (loaiHSKCB == v_LoaiHoSoKCB.KhamBenh || loaiHSKCB == v_LoaiHoSoKCB.KhamBenhNgoaiTru)
                        {
                            if ((tonghop.Khambenhs.Any() && tonghop.Khambenhs.Where(x => x.tinhtrang == 0).Any()) || tonghop.noitru_tinhtrangvv == "1")
                                strsoChuyenVienSo += "2";
                            if (strsoChuyenVienSo.IsEmpty() && Hse2_chuyentuyen == 0)
                            {
                                if (tonghop.psdangky_giayxacnhancutru.toDecimalForce0() == 1)
                                    strsoChuyenVienSo += "1";
                                else if (tonghop.tuyenxml.toDecimalForce0() == 1)
                                    strsoChuyenVienSo += "3";
                                else if (HisSystemObj.FindGiaTriSYSSring("tuyenbv") == "3" || tonghop.psdangky_mabvdk == tonghop.psdangky_mabvkb ||
                                        CmdPgSQL.GetString("SELECT cunghuyen FROM current.dmbvcunghuyen WHERE mabv=" + tonghop.psdangky_mabvdk.toPgVAR() + " LIMIT 1;").toDecimalForce0() == 1)
                                    strsoChuyenVienSo += "1";
                                else if (tonghop.psdangky_mabvdk != tonghop.psdangky_mabvkb)
                                {
                                    // E.g. trangthaichuyentuyen 3 becomes "3", which is found in
                                    // "|2|3|4|5|", so the code is "1"; a value of 0 gives "4".
                                    if ("|2|3|4|5|".Contains(tonghop.psdangky_trangthaichuyentuyen.toDecimalForce0().toInt16().toVString()))
                                        strsoChuyenVienSo += "1";
                                    else
                                        strsoChuyenVienSo += "4";
                                }

                            }
                            if (strsoChuyenVienSo.IsEmpty()) strsoChuyenVienSo += "3";
                        }
                        else
                        {
                            // Other types apply the same rules without the visit check.
                            if (tonghop.noitru_tinhtrangvv == "1")
                                strsoChuyenVienSo += "2";
                            if (strsoChuyenVienSo.IsEmpty() && Hse2_chuyentuyen == 0)
                            {
                                if (tonghop.psdangky_giayxacnhancutru.toDecimalForce0() == 1)
                                    strsoChuyenVienSo += "1";
                                else if (tonghop.tuyenxml.toDecimalForce0() == 1)
                                    strsoChuyenVienSo += "3";
                                else if (HisSystemObj.FindGiaTriSYSSring("tuyenbv") == "3" || tonghop.psdangky_mabvdk == tonghop.psdangky_mabvkb ||
                                    CmdPgSQL.GetString("SELECT cunghuyen FROM current.dmbvcunghuyen WHERE mabv=" + tonghop.psdangky_mabvdk.toPgVAR() + " LIMIT 1;").toDecimalForce0() == 1)
                                {
                                    strsoChuyenVienSo += "1";
                                }
                                else if (tonghop.psdangky_mabvdk != tonghop.psdangky_mabvkb)
                                {
                                    if ("|2|3|4|5|".Contains(tonghop.psdangky_trangthaichuyentuyen.toDecimalForce0().toInt16().toVString()))
                                        strsoChuyenVienSo += "1";
                                    else
                                        strsoChuyenVienSo += "4";
                                }
                            }
                            if (strsoChuyenVienSo.IsEmpty()) strsoChuyenVienSo += "3";
                        }

                        // This overwrites the reason values assigned earlier in this method, except
                        // the tuberculosis and same-line temporary card reasons.
                        if (tonghop.psdangky_benhnhan_lao.toDecimalForce0() != 1 && !isTheTamCungTuyen)
                            tonghop.MA_LYDO_VVIEN = strsoChuyenVienSo;
                        #endregion

                        #region maicdpxml
                        // For BenhAnNgoaiTru with no saved maicdpxml, MA_BENHKHAC without mayhct
                        // is stored: e.g. "A01;Y1;B02" with mayhct "Y1" becomes "A01;;B02" and
                        // then "A01;B02". The value is written to bnnoitru only when not empty.
                        if (loaiHSKCB == v_LoaiHoSoKCB.BenhAnNgoaiTru && tonghop.MA_BENHKHAC.IsNotEmpty() && tonghop.bnnoitru_maicdpxml.IsEmpty())
                        {
                            tonghop.bnnoitru_maicdpxml = tonghop.MA_BENHKHAC;
                            tonghop.bnnoitru_maicdpxml = tonghop.bnnoitru_maicdpxml.ReplaceIgnoreCase(tonghop.mayhct, "").ReplaceIgnoreCase(";;", ";").trimStartEndForce(";");
                            if (tonghop.bnnoitru_maicdpxml.IsNotEmpty())
                            {
                                CmdPgSQL.ExecuteSQL(" UPDATE current.bnnoitru SET maicdpxml=" + tonghop.bnnoitru_maicdpxml.toPgVAR() + " WHERE mabn=" + mabn.toPgVAR() + " AND makb=" + makb.toPgVAR() + " AND maba=" + maba.toPgVAR() + ";");
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Rethrows the error wrapped through newException with this method's reflection
                // info.
                throw ex.newException(new StackFrame().GetMethod());
            }
            finally
            {
                this.IsLoadData = true;
            }
        }
    }
}
