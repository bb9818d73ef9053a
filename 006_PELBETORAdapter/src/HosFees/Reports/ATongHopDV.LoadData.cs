/*
 * Builds the detail rows for a service revenue summary and for a receipt listing. loadData runs
 * the clinical-service query and the drug and supply query, and adds a free-payment and debt query
 * when that mode is set. It narrows rows to the configured package types and corrects
 * split-invoice rows. It fills missing insurance amounts and can add exemption or loss rows.
 * Results are kept in the fields lstData and lstData_BKBienLai, which lstBKBienLai reads
 * afterwards, and createStringGroup builds the text key that rows are grouped by.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using PELBETOR.Common.Gas;
using PELBETOR.Common;
using PELBETOR.Entity.HosFees.Reports.TongHopDV;
using PELBETOR.SQL;
using PELBETOR.ClsPostgres;


namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        public void loadData(List<thuchi> lstFilterThuChi, bool coMGTT, bool dichvu92118)
        {
            try
            {
                // Both cached fields are cleared at the start of every load, before any query
                // runs.
                fbctonghopdv = null;
                fdmdonvi = null;
                // The flag and the filter list are stored in fields before the query members below
                // are read.
                CoMGTT = coMGTT;
                lstFilterThuchi = lstFilterThuChi;

                XWait.waitAddNewLine("Lấy dữ liệu Cận lâm sàng dịch vụ....", login.parentForm);
                DataTable dtChiTiet92118 = new DataTable();
                try
                {
                    dtChiTiet92118 = CmdPgSQL.GetDataTable(xSQLCLS);
                    if (dtChiTiet92118.IsRowCountGreater0())
                    {
                        // The computed column has the constant expression "true", so every row
                        // gets true. It is only added when the query returned rows.
                        if (dichvu92118)
                            dtChiTiet92118.Columns.Add("dichvu92118", typeof(bool), "true");
                        // When a package-type list is configured, only rows whose loaigoi value is
                        // contained in it, ignoring case, are kept.
                        if (login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                        {
                            var fq = from x in dtChiTiet92118.AsEnumerable()
                                     where (CommonMethod.ContainsIgnoreCase(login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh, x["loaigoi"].toVString()))
                                     select x;
                            // CopyToDataTable throws on an empty sequence, so when nothing matches
                            // an empty Clone is used instead. It keeps the schema with no rows,
                            // and the later ToList then simply yields an empty list.
                            if (fq.IsNotNullAndAny())
                                dtChiTiet92118 = fq.CopyToDataTable();
                            else
                                dtChiTiet92118 = dtChiTiet92118.Clone();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with the calling method and rethrown, which also aborts
                    // the rest of the load.
                    throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
                }

                XWait.waitAddNewLine("Lấy dữ liệu Thuốc + VTYT....", login.parentForm);
                DataTable dtChiTietThuoc = new DataTable();
                try
                {
                    dtChiTietThuoc = CmdPgSQL.GetDataTable(xSQLTHUOC);
                    // The same package-type filter as above is applied to drug and supply rows,
                    // but no service flag column is added here.
                    if (dtChiTietThuoc.IsRowCountGreater0() && login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                    {
                        var fq = from x in dtChiTietThuoc.AsEnumerable()
                                 where (CommonMethod.ContainsIgnoreCase(login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh, x["loaigoi"].toVString()))
                                 select x;
                        if (fq.IsNotNullAndAny())
                            dtChiTietThuoc = fq.CopyToDataTable();
                        else
                            dtChiTietThuoc = dtChiTietThuoc.Clone();
                    }
                }
                catch (Exception ex)
                {
                    throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
                }
    
                // ChiTiet is a reference type (the loops below assign to its members), so after
                // AddRange both lists hold the same objects. Every correction below therefore
                // shows in the receipt listing as well.
                lstData = new List<ChiTiet>();
                lstData_BKBienLai = new List<ChiTiet>();
                XWait.waitAddNewLine("Đang phân tích số liệu THU PHÍ (CLS)....", login.parentForm);
                lstData.AddRange(dtChiTiet92118.ToList<ChiTiet>());
                lstData_BKBienLai.AddRange(lstData);
                // Only receipt numbers from the clinical-service rows are collected, because drug
                // rows are not yet loaded.
                var lstSoCT = lstData.Select(x => x.SoCT).Distinct().ToList();
                // These are rows with a split code other than "0_0" whose invoice number matches
                // no receipt number in the data. A matching row keeps only its insured part: the
                // difference is taken off ThanhTien and zeroed. For example, ThanhTien 150 with
                // ChenhLech 50 becomes 100 with 0.
                var dtNoDNCanChinhLai = lstData.Where(x => !lstSoCT.Contains(x.SoCTVPHD) && x.TachHD != "0_0").ToList();
                if (dtNoDNCanChinhLai.Any())
                {
                    foreach (var rt in dtNoDNCanChinhLai)
                    {
                        switch (rt.TachHD)
                        {
                            // Codes "1_x" adjust only when DichVu is 1.
                            case "1_0":
                            case "1_1":
                                if (rt.DichVu == 1)
                                {
                                    rt.SoCTVPHD = "";
                                    rt.ThanhTien = rt.ThanhTien - rt.ChenhLech;
                                    rt.ChenhLech = 0;
                                }
                                break;
                            // Codes "2_x" also adjust insured-type rows whose BHYT is 0.
                            case "2_0":
                            case "2_1":
                                if (rt.DichVu == 1 || (rt.bDTBHYT && rt.BHYT == 0))
                                {
                                    rt.SoCTVPHD = "";
                                    rt.ThanhTien = rt.ThanhTien - rt.ChenhLech;
                                    rt.ChenhLech =0;
                                }
                                break;
                            // Codes "3_x" also adjust any row that still carries a positive
                            // difference.
                            case "3_0":
                            case "3_1":
                                if (rt.DichVu == 1 ||  rt.ChenhLech > 0)
                                {
                                    rt.SoCTVPHD = "";
                                    rt.ThanhTien = rt.ThanhTien - rt.ChenhLech;
                                    rt.ChenhLech =0;
                                }
                                break;
                            // Codes "4_x" adjust rows that are not insured, or insured with BHYT
                            // 0. Any other split code leaves the row unchanged.
                            case "4_0":
                            case "4_1":
                                if (!rt.bDTBHYT || (rt.bDTBHYT && rt.BHYT == 0))
                                {
                                    rt.SoCTVPHD = "";
                                    rt.ThanhTien = rt.ThanhTien - rt.ChenhLech;
                                    rt.ChenhLech =0;
                                }
                                break;
                        }
                    }//end foreach
                }
                // This second pass checks the receipt number SoCTVP and runs after the first pass
                // on the same objects. A matching row keeps only the difference as ThanhTien, with
                // both unit prices zeroed. A row hit by both passes ends at ThanhTien 0: 150/50
                // becomes 100/0 in the first pass, then ThanhTien takes the 0 difference. Under
                // codes "3_x", a difference zeroed by the first pass no longer meets the "> 0"
                // test.
                var dtNoDNCanChinhLai_BL = lstData.Where(x => !lstSoCT.Contains(x.SoCTVP) && x.TachHD != "0_0").ToList();
                if (dtNoDNCanChinhLai_BL.Any())
                {
                    foreach (var rt in dtNoDNCanChinhLai_BL)
                    {
                        switch (rt.TachHD)
                        {
                            case "1_0":
                            case "1_1":
                                if (rt.DichVu == 1)
                                {
                                    rt.SoCTVP = "";
                                    rt.ThanhTien = rt.ChenhLech;
                                    rt.GiaBH = 0;
                                    rt.DonGia = 0;

                                }
                                break;
                            case "2_0":
                            case "2_1":
                                if (rt.DichVu == 1 || (rt.bDTBHYT && rt.BHYT == 0))
                                {
                                    rt.SoCTVP = "";
                                    rt.ThanhTien = rt.ChenhLech;
                                    rt.GiaBH = 0;
                                    rt.DonGia = 0;
                                }
                                break;
                            case "3_0":
                            case "3_1":
                                if (rt.DichVu == 1 || rt.ChenhLech > 0)
                                {
                                    rt.SoCTVP = "";
                                    rt.ThanhTien = rt.ChenhLech;
                                    rt.GiaBH = 0;
                                    rt.DonGia = 0;
                                }
                                break;
                            case "4_0":
                            case "4_1":
                                if (!rt.bDTBHYT || (rt.bDTBHYT && rt.BHYT == 0))
                                {
                                    rt.SoCTVP = "";
                                    rt.ThanhTien = rt.ChenhLech;
                                    rt.GiaBH = 0;
                                    rt.DonGia = 0;
                                }
                                break;
                        }
                    }
                }

                // Only the first row per Oid is kept, and only in lstData. The receipt list keeps
                // the duplicates, and drug and debt rows added later are not deduplicated.
                lstData = lstData
                    .GroupBy(x => x.Oid)
                    .Select(grp => grp.First())
                    .ToList();

                XWait.waitAddNewLine("Đang phân tích số liệu THU PHÍ (THUỐC)....", login.parentForm);
                var lstChiTietThuoc = dtChiTietThuoc.ToList<ChiTiet>();

                lstData.AddRange(lstChiTietThuoc);
                lstData_BKBienLai.AddRange(lstChiTietThuoc);

                // Free-payment and debt rows are loaded only in this mode, and they go into both
                // lists.
                if (vCoTDvTN == v_CoTDvTN.DichVuAndThuTuDoVaNo)
                {
                    XWait.waitAddNewLine("Lấy dữ liệu thu tự do và thu nợ....", login.parentForm);
                    DataTable dtThuTDvTN = new DataTable();
                    try
                    {
                        dtThuTDvTN = CmdPgSQL.GetDataTable(xSQLTTDvaTN);
                    }
                    catch (Exception ex)
                    {
                        // Errors here are rethrown with a specific message added.
                        throw ex.AddString("Lỗi lấy dữ liệu thu nợ và thu tự do.");
                    }
                    var lstThuTheoNhu = dtThuTDvTN.ToList<ChiTiet>();

                    lstData.AddRange(lstThuTheoNhu);
                    lstData_BKBienLai.AddRange(lstThuTheoNhu);
                }

                // This finds the highest positive ThucThuBH for each patient code and visit code
                // pair, joined as one string. For example, rows with 0, 200 and 300 for the same
                // pair give 300.
                Dictionary<string, decimal> qrMaxBH = lstData
                              .Where(x => x.ThucThuBH > 0).GroupBy(x => x.MaBN + x.SoID)
                              .Select(grp => new { key = grp.Key, MaxThucThuBH = grp.Max(x => x.ThucThuBH) })
                              .ToDictionary(x => x.key, x => x.MaxThucThuBH);
                // Insured rows with BHYT 1 and no ThucThuBH take that maximum for their pair.
                // Pairs without any positive value are left at 0.
                if (qrMaxBH.Any())
                    lstData
                        .Where(x => x.bDTBHYT && x.BHYT == 1 && x.ThucThuBH == 0)
                        .ToList()
                        .ForEach(x =>
                        {
                            if (qrMaxBH.ContainsKey(x.MaBN + x.SoID))
                                x.ThucThuBH = qrMaxBH[x.MaBN + x.SoID].toDecimal();
                        });

                // Exemption and loss rows are added only when the stored flag is set.
                if (CoMGTT)
                {
                    //Lấy tiền miễn giảm
                    var dtCongNo = CmdPgSQL.GetDataTable(xSQLCongNo);
                    if (dtCongNo.IsRowCountGreater0())
                    {
                        foreach (DataRow dr in dtCongNo.Rows)
                        {
                            // Each debt row becomes one row with quantity 1. A positive miengiam
                            // makes an exemption row coded xMGx with ThanhTien -miengiam.
                            // Otherwise it is a loss row coded xTTx with -thatthu; for example,
                            // miengiam 0 and thatthu 80 gives xTTx and -80.
                            ChiTiet mg_chitiet = new ChiTiet
                            {
                                MaBN = dr["mabn"].toVString(),
                                SoID = dr["makb"].toVString(),
                                MaDV = dr["madv"].toVString(),
                                DTBHYT = dr["dtbhyt"].toDecimal(),
                                SoLuong = 1,
                                Kho = dr["miengiam"].toDecimal() > 0 ? "xMGx" : "xTTx",
                                TenKho = dr["miengiam"].toDecimal() > 0 ? "Tiền miễn giảm cho bệnh nhân" : "Tiền thất thu",
                                MaLoai = dr["miengiam"].toDecimal() > 0 ? "xMGx" : "xTTx",
                                TenLoai = dr["miengiam"].toDecimal() > 0 ? "Tiền miễn giảm cho bệnh nhân" : "Tiền thất thu",
                                ThanhTien = dr["miengiam"].toDecimal() > 0 ? dr["miengiam"].toDecimal() * -1 :
                                            dr["thatthu"].toDecimal() * -1
                            };

                            // CalCphi is called before BNTra is read below.
                            mg_chitiet.CalCphi();
                            var lstchitietbn = lstData
                                            .Where(x => x.MaBN.forceEqual(mg_chitiet.MaBN)
                                                        && x.SoID.forceEqual(mg_chitiet.SoID));
                            // The negated BNTra is split between receipt and invoice. The receipt
                            // share is capped at the patient's total BNTra_BL, the rest goes to
                            // the invoice share, and both are then negated. For example, BNTra
                            // -100 with receipt total 60 gives BNTra_BL -60 and BNTra_HD -40.
                            if (lstchitietbn.Any())
                            {
                                var BNTra_BL_Amount = lstchitietbn.Sum(x => x.BNTra_BL);
                                var BNTra_Amount = mg_chitiet.BNTra * -1;
                                if (BNTra_Amount >= BNTra_BL_Amount)
                                    mg_chitiet.BNTra_BL = BNTra_BL_Amount;
                                else if (BNTra_Amount < BNTra_BL_Amount)
                                    mg_chitiet.BNTra_BL = BNTra_Amount;
                                mg_chitiet.BNTra_HD = BNTra_Amount - mg_chitiet.BNTra_BL;
                                mg_chitiet.BNTra_BL = mg_chitiet.BNTra_BL * -1;
                                mg_chitiet.BNTra_HD = mg_chitiet.BNTra_HD * -1;
                            }//end if
                            // The row is added whether or not the patient had detail rows. It goes
                            // into lstData only, so the receipt listing never shows these rows.
                            lstData.Add(mg_chitiet);
                        }//end foreach
                    }//end if
                }//end if
            }
            catch (Exception ex)
            {
                // Any failure in the load is rethrown with a generic data-loading message.
                throw ex.AddString("Lỗi lấy dữ liệu.");
            }
        }
        /// <summary>
        /// Hàm loadData
        /// </summary>
        /// <param name="eThuChi">Dữ liệu thu chi</param>
        /// <param name="coMGTT">Có miễn giảm thất thu => true:false</param>
        public void loadData(thuchi eThuChi, bool coMGTT, bool dichvu92118)
        {
            try
            {
                // The single record is wrapped in a list and passed to the list overload. On
                // failure, the record and the flag are logged with the exception.
                List<thuchi> lstThuchi = new List<thuchi>();
                lstThuchi.Add(eThuChi);
                loadData(lstThuchi, coMGTT, dichvu92118);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), eThuChi, coMGTT);
            }
        }
        /// <summary>
        /// Runs the receipt and payment query and maps each row to a thuchi entity. The result has
        /// the shape the list overload of loadData takes.
        /// </summary>
        public List<thuchi> loadFilerThuChi()
        {
            try
            {
                return ClsList.ToListEntity<thuchi>(CmdPgSQL.GetDataTable(xSQLThuChi));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Recomputed on every read from lstData_BKBienLai, so it reflects the latest load.
        /// </summary>
        public List<ChiTiet_BL> lstBKBienLai
        {
            get
            {
                // Distinct runs first, so identical rows repeated per detail line count once. Two
                // equal rows with ThucThu 100 give 100, not 200. Rows that differ only in amounts
                // stay separate and are then summed within the receipt key.
                return lstData_BKBienLai
                    .Select(x => new
                    {
                        x.MaBN,
                        x.SoID,
                        x.SoCT,
                        x.NgayCT,
                        x.KyHieu,
                        x.Quyen,
                        x.SoBL,
                        x.NoiTru,
                        x.ThucThu,
                        x.ThucThu_Thuong,
                        x.ThucThu_DichVu
                    })
                    .Distinct()
                    .GroupBy(x => new
                    {
                        x.MaBN,
                        x.SoID,
                        x.SoCT,
                        x.NgayCT,
                        x.KyHieu,
                        x.Quyen,
                        x.SoBL,
                        x.NoiTru
                    })
                    .Select(grp => new ChiTiet_BL
                    {
                        MaBN = grp.Key.MaBN,
                        SoID = grp.Key.SoID,
                        SoCT = grp.Key.SoCT,
                        NgayCT = grp.Key.NgayCT,
                        KyHieu = grp.Key.KyHieu,
                        Quyen = grp.Key.Quyen,
                        SoBL = grp.Key.SoBL,
                        NoiTru = grp.Key.NoiTru,
                        ThucThu = grp.Sum(x => x.ThucThu),
                        ThucThu_Thuong = grp.Sum(x => x.ThucThu_Thuong),
                        ThucThu_DichVu = grp.Sum(x => x.ThucThu_DichVu)
                    })
                    .ToList();
            }
        }
        /// <summary>
        /// Hàm tạo thm số nhóm
        /// </summary>
        /// <param name="x">Dữ liệu</param>
        /// <param name="bThuocVTYTTheoMahh">Nhóm thuốc/VTYT theo mã hàng hóa</param>
        /// <returns>Trả về chuỗi GroupBy</returns>
        private string createStringGroup(ChiTiet x, bool bThuocVTYTTheoMahh)
        {
            //Create string group
            string xGroupBy = "";

            // In clinical-service mode the key also carries the clinical group code and name.
            if (vLoaiTongHop == v_LoaiTongHop.CLS)
            {
                // Grouping by goods code, or rows with CphiCLS set, use the real type and clinical
                // group.
                if (bThuocVTYTTheoMahh)
                    xGroupBy = xGroupBy
                                + x.TenKho.addBothfixString("<TenKho>")
                                + x.TenLoai.addBothfixString("<TenLoai>")
                                + x.MaCLS.addBothfixString("<MaCLS>")
                                + x.TenCLS.addBothfixString("<TenCLS>");
                else
                {
                    // Other rows use warehouse values in the type and group slots, so all their
                    // rows fall into one group per warehouse.
                    if (x.CphiCLS)
                        xGroupBy = xGroupBy
                                + x.TenKho.addBothfixString("<TenKho>")
                                + x.TenLoai.addBothfixString("<TenLoai>")
                                + x.MaCLS.addBothfixString("<MaCLS>")
                                + x.TenCLS.addBothfixString("<TenCLS>");
                    else
                        xGroupBy = xGroupBy
                            + x.TenKho.addBothfixString("<TenKho>")
                            + x.TenKho.addBothfixString("<TenLoai>")
                            + x.Kho.addBothfixString("<MaCLS>")
                            + x.TenKho.addBothfixString("<TenCLS>");
                }
            }
            else
            {
                    // Outside clinical-service mode, only the warehouse and type slots are used,
                    // with the same choice between real type and warehouse name.
                    if (bThuocVTYTTheoMahh)
                        xGroupBy = xGroupBy
                                + x.TenKho.addBothfixString("<TenKho>")
                                + x.TenLoai.addBothfixString("<TenLoai>");
                    else
                    {
                        if (x.CphiCLS)
                            xGroupBy = xGroupBy
                                    + x.TenKho.addBothfixString("<TenKho>")
                                    + x.TenLoai.addBothfixString("<TenLoai>");
                        else
                            xGroupBy = xGroupBy
                                + x.TenKho.addBothfixString("<TenKho>")
                                + x.TenKho.addBothfixString("<TenLoai>");
                    }
            }
            // The service code and name are added only when the view mode text starts with
            // "XemTheoDV", which splits groups per service.
            if (vTheHien.toVString().startsWith("XemTheoDV"))
            {
                xGroupBy = xGroupBy
                    + x.MaDV.addBothfixString("<MaDV>")
                    + x.TenDV.addBothfixString("<TenDV>");
            }
            // The package name is always appended, so rows from different packages never share a
            // group.
            xGroupBy = xGroupBy
                    + x.TenGoiSanh.addBothfixString("<TenGoiSanh>")
                    + x.TenGoiSanh.addBothfixString("<TenGoiSanh>");

            return xGroupBy;
        }//end function
    }//end class
}//end namespace
