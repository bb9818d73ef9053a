/*
 * Builds a report of receipt and invoice books in use: for each book it shows the number range,
 * how many numbers were used, deleted or missing, the amount collected, and the numbers still
 * left. The SQL from xSQLThuChi reads receipt rows with their book limits. loadData runs it once
 * and turns the rows into two detail lists: one grouped per whole book and one split into blocks
 * of 50 numbers. Each list goes through analyzeTongHop, which groups rows by a tagged key and
 * computes the counts. The computed lists feed toBandView and the filtered properties.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.HosFees.Reports;
using PELBETOR.Entity.HosFees;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Entity.HosFees.EQuyenHD;
using TongHopDV = PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;

namespace PELBETOR.Adapter.HosFees
{
    /// <summary>
    /// Adapter Quyển đang sử dụng của Biên lai/Hóa đơn
    /// </summary>
    public class AQuyenHD
    {
        /// <summary>
        /// Chooses the receipt kinds the query selects: PhieuThu leaves out the 'tu', 'pc' and
        /// 'pct' kinds, and TamUng keeps only 'tu'.
        /// </summary>
        public enum v_LoaiPhieuThu
        {
            PhieuThu = 0,
            TamUng = 1
        }

        #region Variable/Property
        /// <summary>
        /// When true, the query joins the line items, adds a summed thucthu_thuoc column and groups
        /// the rows, and the grid shows the extra money columns; set it before loadData and
        /// toBandView.
        /// </summary>
        public bool boolLoadTienThuoc { get; set; }
        public v_LoaiPhieuThu vLoaiPhieuThu { get; set; }
        #endregion


        #region PP
        /// <summary>
        /// Supplies the report period and the dispensary filter that xSQLThuChi reads, so it must
        /// not be null when data is loaded.
        /// </summary>
        public ELogin login = null;
        public thuchi thuchi = null;
        public tonghop tonghop = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Khởi tạo objClass khi dùng PP
        /// </summary>
        public AQuyenHD(ELogin login, v_LoaiPhieuThu vLoaiPhieuThu = v_LoaiPhieuThu.PhieuThu)
        {
            this.login = login;
            thuchi = new thuchi();
            tonghop = new tonghop();
            this.vLoaiPhieuThu = vLoaiPhieuThu;
        }
        #endregion

        #region xSQLThuChi
        /// <summary>
        /// Trả ra xSQL ThuChi
        /// </summary>
        private string xSQLThuChi()
        {
            // SQL that takes the trailing digits after the last letter of sobl: it reverses the
            // text, turns letters into '|', keeps the first part and reverses it back, so
            // 'AB0001234' gives '0001234'.
            string pString_SoBL = "reverse(split_part(REGEXP_REPLACE(reverse(tc.sobl),'[[:alpha:]]','|','g'),'|',1))";
            string pSql = "";
            pSql += " SELECT  tc.mabn, tc.makb AS soid, tc.noitru, tc.thucthu, ";
            pSql += "         tc.soct, tc.ngayct, " + pString_SoBL + " AS sobl, tc.quyen, tc.khct AS kyhieu, ";
            pSql += "         tc.xoa, tc.loaibldv AS loaibl, ";
            pSql += "         bn.holot||' '||bn.ten AS hotenbn, ";
            pSql += "         bl.tuso, bl.denso, bl.sohientai, ";
            // Block index of 50 numbers, sent back as text: (number - 1) div 50, so numbers 1–50
            // give 0 and 51–100 give 1; an empty or null sobl is read as 0.
            pSql += "         ''||(DIV((CAST((CASE WHEN COALESCE(tc.sobl,'0')='' THEN '0' ELSE COALESCE(" + pString_SoBL + ",'0') END) as NUMERIC)-1),50)) AS init_sodu50, ";
            if (boolLoadTienThuoc)
            {
                #region[CASE NoiTru]
                // Sums the medicine part of each receipt over its joined line items: for insured
                // patient types 1 or 2 on an insured line it takes the insured amount times the
                // ptthu percent plus the uninsured rest, so thanhtien 100, thanhtienbhyt 80 and
                // ptthu 20 give 16 + 20 = 36.
                pSql += "     SUM( ";
                pSql += "          CASE WHEN tc.noitru = 1 THEN ";
                pSql += "                    ( ";
                pSql += "                    CASE WHEN dt.bhyt in (1,2) and hd.bhyt = 1 THEN ( ";
                pSql += "                         CASE WHEN hd.giabhyt > 0 THEN hd.thanhtienbhyt * 0.01 * tc.ptthu + (hd.thanhtien-hd.thanhtienbhyt) ";
                pSql += "                                                  ELSE hd.thanhtien * 0.01 * tc.ptthu end ";
                pSql += "                                                                    ) ";
                pSql += "                         ELSE hd.thanhtien END ";
                pSql += "                    ) ";
                pSql += "               ELSE (";
                pSql += "                    CASE WHEN dt.bhyt in (1,2) AND hd.bhyt = 1 THEN ( ";
                pSql += "                         CASE WHEN hd.giabhyt > 0 THEN hd.thanhtienbhyt * 0.01 * tc.ptthu + (hd.thanhtien-hd.thanhtienbhyt) ";
                pSql += "                                                  ELSE hd.thanhtien * 0.01 * tc.ptthu END ";
                pSql += "                                                                    ) ";
                pSql += "                         ELSE hd.thanhtien END ";
                pSql += "                     ) ";
                // Lines of type 'nkt' or 'ttt' count as negative, so they are taken off the
                // medicine total.
                pSql += "               END * (CASE WHEN hd.loaixn in ('nkt','ttt') THEN -1 ELSE 1 END) ";
                pSql += "          ) AS thucthu_thuoc, ";
                #endregion
            }
            else
            {
                // Keeps the column set the same when line items are not loaded, so the mapping to
                // thuchi still finds thucthu_thuoc.
                pSql += "     CAST(0 AS DECIMAL) AS thucthu_thuoc, ";
            }
            pSql += "         'CHUAN_SQL' AS chuan_sql ";
            pSql += " FROM current.thuchi AS tc ";
            pSql += " LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = tc.mabn ";
            pSql += " LEFT JOIN current.dmquyenbl AS bl ON bl.kyhieu = tc.khct AND bl.quyen = tc.quyen ";
            if (boolLoadTienThuoc)
            {
                // Links line items to the receipt by visit, patient and voucher number, and leaves
                // out deleted lines and the 'TMO' symbol; lines with symbol 'TVT' are also left
                // out when loaitoa is 1.
                pSql += " LEFT JOIN current.pshdxn AS hd ON 1 = 1 ";
                pSql += "      AND tc.makb = hd.makh AND tc.mabn = hd.mabn AND hd.xoa = 0  ";
                pSql += "      AND COALESCE(hd.kyhieu,'') <> 'TMO' ";
                pSql += "      AND NOT (COALESCE(hd.kyhieu,'') = 'TVT' AND loaitoa = 1) ";
                pSql += "      AND tc.soct = hd.soctvp ";
                pSql += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
            }
            pSql += " WHERE ";
            // The WHERE text starts with the period condition built from login.timeBC, so each
            // later filter must begin with AND.
            pSql += login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt");
            if(vLoaiPhieuThu == v_LoaiPhieuThu.PhieuThu) pSql += "    AND tc.loai NOT IN ('tu','pc','pct') ";
            else pSql += "    AND tc.loai IN ('tu')";
            // Filters by the dispensary flag in the report settings; any other setting adds no
            // condition and keeps all rows.
            if (login.hosfeesbc.vLoaiVPNhaThuoc == TongHopDV.v_LoaiVPNhaThuoc.KhongBaoGomBanThuocTaiQuay)
            {
                pSql += " AND COALESCE(tc.nhathuoc,0) IN (0,1) ";
            }
            else if (login.hosfeesbc.vLoaiVPNhaThuoc == TongHopDV.v_LoaiVPNhaThuoc.ChiThuTaiPhongBanThuoc)
            {
                pSql += " AND COALESCE(tc.nhathuoc,0) = 0 ";
            }
            else if (login.hosfeesbc.vLoaiVPNhaThuoc == TongHopDV.v_LoaiVPNhaThuoc.ChiBanThuoc)
            {
                pSql += " AND (COALESCE(tc.nhathuoc,0) = 1 OR COALESCE(tc.thucthu_dichvunt,0) > 0) ";
            }
            if (boolLoadTienThuoc)
            {
                // Needed only with the line-item join, because SUM turns the query into an
                // aggregate; each receipt then becomes one row again, and grouping by output
                // aliases such as soid and init_sodu50 relies on PostgreSQL accepting output
                // names.
                pSql += " GROUP BY ";
                pSql += "         tc.mabn, soid, tc.noitru, tc.thucthu, ";
                pSql += "         tc.soct, tc.ngayct, " + pString_SoBL + ", tc.quyen, tc.khct, ";
                pSql += "         tc.xoa, tc.loaibldv, ";
                pSql += "         hotenbn, ";
                pSql += "         bl.tuso, bl.denso, bl.sohientai, ";
                pSql += "         init_sodu50 ";
            }
            return pSql;
        }
        #endregion

        #region toBandView
        /// <summary>
        /// Trả ra BandView
        /// </summary>
        public void toBandView(Control pParentControl, object objDataSource)
        {
            // objName only supplies property names through O.nameOf, so each column is bound to
            // the matching tonghop property.
            tonghop objName = new tonghop();
            PELBETORBandedGridView pGridView = new PELBETORBandedGridView(objDataSource);
            pGridView.AddGridBand("Ký hiệu", new List<string>() { "", O.nameOf(() => objName.KyHieu) });
            pGridView.AddGridBand("Quyển số", new List<string>() { "", O.nameOf(() => objName.Quyen) });
            pGridView.AddGridBand("Số biên lai", new List<string>() { "Từ số", O.nameOf(() => objName.TuSo) },
                                                 new List<string>() { "Đến số", O.nameOf(() => objName.DenSo) });
            pGridView.AddGridBand("Số đã sử dụng", new List<string>() { "Đã dùng", O.nameOf(() => objName.DaDung) },
                                                   new List<string>() { "Xóa", O.nameOf(() => objName.DaXoa) },
                                                   new List<string>() { "Mất", O.nameOf(() => objName.DaMat) });
            // Without medicine data a single total column is shown; with it the amount is split
            // into medicine, lab/service and total columns.
            if (!boolLoadTienThuoc)
            {
                pGridView.AddGridBand("Số tiền thu được", new List<string>() { "", O.nameOf(() => objName.ThucThu) });
            }
            else
            {
                pGridView.AddGridBand("Số tiền thu được", new List<string>() { "Tiền thuốc", O.nameOf(() => objName.ThucThu_Thuoc) },
                                                          new List<string>() { "Tiền CLS+Dịch vụ", O.nameOf(() => objName.ThucThu_CLS) },
                                                          new List<string>() { "Tổng tiền", O.nameOf(() => objName.ThucThu) });
            }
            pGridView.AddGridBand("Số tồn", new List<string>() { "Từ số", O.nameOf(() => objName.TonTuSo) },
                                           new List<string>() { "Đến số", O.nameOf(() => objName.TonDenSo) },
                                           new List<string>() { "Số lượng", O.nameOf(() => objName.TonSoLuong) });
            pGridView.AddGridBand("Số biên lai xóa, mất", new List<string>() { "", O.nameOf(() => objName.SoBLXoaMat) });
            pGridView.showTo(pParentControl);
        }
        #endregion


        #region lstQuyenHD
        /// <summary>
        /// Receipt rows with an empty sodu50, so grouping puts each whole book in one group.
        /// </summary>
        private List<thuchi> _lstQuyenHD_ChiTiet = null;
        public List<thuchi> lstQuyenHD_ChiTiet
        {
            get { return _lstQuyenHD_ChiTiet; }
            set { _lstQuyenHD_ChiTiet = value; }
        }
        /// <summary>
        /// The same rows with sodu50 set to the 50-number block index, so each book is split into
        /// blocks.
        /// </summary>
        private List<thuchi> _lstQuyenHD_ChiTiet50 = null;
        public List<thuchi> lstQuyenHD_ChiTiet50
        {
            get { return _lstQuyenHD_ChiTiet50; }
            set { _lstQuyenHD_ChiTiet50 = value; }
        }
        private List<tonghop> _lstQuyenHD_TongHop = null;
        public List<tonghop> lstQuyenHD_TongHop
        {
            get { return _lstQuyenHD_TongHop; }
            set { _lstQuyenHD_TongHop = value; }
        }
        /// <summary>
        /// Book summaries of the kind LoaiBL 0. Each read builds a new filtered list, and it
        /// returns an empty list when no data has been loaded.
        /// </summary>
        public List<tonghop> lstQuyenHD_TongHop_BienLai
        {
            get
            {
                if (lstQuyenHD_TongHop.IsNotNull() && lstQuyenHD_TongHop.Count > 0)
                    return lstQuyenHD_TongHop.Where(x => x.LoaiBL == 0).Select(x => x).ToList();
                else return new List<tonghop>();
            }
        }
        /// <summary>
        /// Book summaries of the kind LoaiBL 1, filtered the same way as the receipt list.
        /// </summary>
        public List<tonghop> lstQuyenHD_TongHop_HoaDon
        {
            get
            {
                if (lstQuyenHD_TongHop.IsNotNull() && lstQuyenHD_TongHop.Count > 0)
                    return lstQuyenHD_TongHop.Where(x => x.LoaiBL == 1).Select(x => x).ToList();
                else return new List<tonghop>();
            }
        }
        private List<tonghop> _lstQuyenHD_TongHop50 = null;
        public List<tonghop> lstQuyenHD_TongHop50
        {
            get { return _lstQuyenHD_TongHop50; }
            set { _lstQuyenHD_TongHop50 = value; }
        }
        public List<tonghop> lstQuyenHD_TongHop50_BienLai
        {
            get
            {
                if (lstQuyenHD_TongHop50.IsNotNull() && lstQuyenHD_TongHop50.Count > 0)
                    return lstQuyenHD_TongHop50.Where(x => x.LoaiBL == 0).Select(x => x).ToList();
                else return new List<tonghop>();
            }
        }
        public List<tonghop> lstQuyenHD_TongHop50_HoaDon
        {
            get
            {
                if (lstQuyenHD_TongHop50.IsNotNull() && lstQuyenHD_TongHop50.Count > 0)
                    return lstQuyenHD_TongHop50.Where(x => x.LoaiBL == 1).Select(x => x).ToList();
                else return new List<tonghop>();
            }
        }
        #endregion

        #region loadData
        /// <summary>
        /// Lấy dữ liệu
        /// </summary>
        public void loadData(Form pParentControl = null)
        {
            // Lists are cleared first, so after a failure callers see null rather than results
            // from an earlier period.
            lstQuyenHD_ChiTiet = null;
            lstQuyenHD_ChiTiet50 = null;
            lstQuyenHD_TongHop = null;
            lstQuyenHD_TongHop50 = null;
            try
            {
                XWait.wait("Đang lấy dữ liệu...", pParentControl);
                DataTable pData = CmdPgSQL.GetDataTable(xSQLThuChi());
                // The copy is taken before any column change, so the two tables end up differing
                // only in sodu50.
                DataTable pData2 = pData.Copy();
                if (pData.IsNotNull() && pData.Columns.Count > 0)
                {
                    if (pData.Columns.Contains("sodu50")) pData.Columns.Remove("sodu50");
                    // An empty expression adds a plain column with no values, while
                    // '[init_sodu50]' in the copy is a computed column that copies the SQL block
                    // index.
                    pData.Columns.Add("sodu50", typeof(string), "");
                    if (pData2.Columns.Contains("sodu50")) pData2.Columns.Remove("sodu50");
                    pData2.Columns.Add("sodu50", typeof(string), "[init_sodu50]");
                }
                lstQuyenHD_ChiTiet = pData.ToList<thuchi>();
                lstQuyenHD_ChiTiet50 = pData2.ToList<thuchi>();

                lstQuyenHD_TongHop = analyzeTongHop(lstQuyenHD_ChiTiet);
                lstQuyenHD_TongHop50 = analyzeTongHop(lstQuyenHD_ChiTiet50);
            }
            catch (Exception ex)
            {
                // Any failure, including in the query, is rethrown with a report-specific message
                // added.
                throw ex.AddString("Lỗi phân tích dữ liệu tổng hợp Quyển biên lai/hóa đơn.");
            }
        }
        /// <summary>
        /// Hàm tạo chuỗi xâu cho group
        /// </summary>
        private string createStringGroup(thuchi x)
        {
            // The key wraps each part in its own tag so analyzeTongHop can read the parts back
            // with getStringBetweenFrist.
            string pReturn = "";
            pReturn += x.Quyen.addBothfixString("<Quyen>");
            pReturn += x.KyHieu.addBothfixString("<KyHieu>");
            pReturn += x.SoDu50.addBothfixString("<SoDu50>");
            // LoaiBL goes into the key only when system setting hdthudichvu_ps is "0"; otherwise
            // receipts and invoices in the same book and block share one group.
            if (HisSystemObj.FindGiaTriSYSSring("hdthudichvu_ps")=="0")
            {
                pReturn += x.LoaiBL.toInt16().ToString("n0").addBothfixString("<LoaiBL>");
            }
            return pReturn;
        }
        /// <summary>
        /// Phân tích dữ liệu thành dữ liệu tổng hợp
        /// </summary>
        /// <param name="lstChiTiet">Danh sách dữ liệu chi tiết</param>
        /// <returns></returns>
        private List<tonghop> analyzeTongHop(List<thuchi> lstChiTiet)
        {
            // Null or empty input gives an empty list, so the derived properties always get a
            // list.
            if (lstChiTiet.IsNotNull() && lstChiTiet.Count > 0)
            {
                List<tonghop> lstResult = new List<tonghop>();
                var pListGroup = lstChiTiet.GroupBy(x => createStringGroup(x));
                // Per group: TuSo and DenSo are the lowest and highest SoBL compared as strings.
                // TongDung is the span, so 0000001 to 0000050 gives 50. DaXoa counts deleted rows
                // whose number was never reused by a live row. ThucThu sums only live rows. With a
                // highest number of 0000048 and a book end of 0000050, the unused range is
                // 0000049–0000050 with quantity 2; when the highest number reaches the book end,
                // that range is empty and the quantity is 0. Results are sorted by symbol and then
                // book.
                lstResult = pListGroup.Select(grp => new tonghop()
                {
                    Quyen = grp.Key.getStringBetweenFrist("<Quyen>", "<Quyen>"),
                    KyHieu = grp.Key.getStringBetweenFrist("<KyHieu>", "<KyHieu>"),
                    LoaiBL = grp.Key.getStringBetweenFrist("<LoaiBL>", "<LoaiBL>").IsEmpty() ? grp.First().LoaiBL : grp.Key.getStringBetweenFrist("<LoaiBL>", "<LoaiBL>").toDecimal(),
                    TuSo = grp.Min(x => x.SoBL),
                    DenSo = grp.Max(x => x.SoBL),
                    DMTuSo = grp.Max(x => x.TuSo),
                    DMDenSo = grp.Max(x => x.DenSo),
                    TongDung = grp.Max(x => x.SoBL).toDecimal() - grp.Min(x => x.SoBL).toDecimal() + 1,
                    DaDung = grp.ToList().Where(x => x.Xoa == 0).Distinct<thuchi>().Count(),
                    DaXoa = grp.ToList().Where(x => x.Xoa == 1 && !grp.ToList().Where(xgrp => xgrp.Xoa == 0).Select(xgrp => xgrp.SoBL).Distinct().Contains(x.SoBL)).Distinct<thuchi>().Count(),
                    ThucThu = grp.ToList().Where(x => x.Xoa == 0).Sum(x => x.ThucThu),
                    TonTuSo = grp.Max(x => x.SoBL).toDecimal() + 1 <= grp.Max(x => x.DenSo).toDecimal() ? (grp.Max(x => x.SoBL).toDecimal() + 1).toVString().PadLeft(7, '0') : "",
                    TonDenSo = grp.Max(x => x.SoBL).toDecimal() + 1 <= grp.Max(x => x.DenSo).toDecimal() ? grp.Max(x => x.DenSo) : "",
                    TonSoLuong = grp.Max(x => x.DenSo).toDecimal() - (grp.Max(x => x.SoBL).toDecimal() + 1) >= 0 ? grp.Max(x => x.DenSo).toDecimal() - (grp.Max(x => x.SoBL).toDecimal() + 1) + 1 : 0,
                    SoBLXoa = string.Join(";", grp.ToList().Where(x => x.Xoa == 1 && !grp.ToList().Where(xgrp => xgrp.Xoa == 0).Select(xgrp => xgrp.SoBL).Distinct().Contains(x.SoBL)).Select(xgrp => xgrp.SoBL).Distinct()),
                    lstChiTiet = grp.ToList(),
                    SoBLMat = analyzeSoBLXoaMat(grp.Min(x => x.SoBL), grp.Max(x => x.SoBL), grp.ToList()),
                    ThucThu_Thuoc = grp.Sum(x => x.ThucThu_Thuoc)
                }).OrderBy(x => x.KyHieu).ThenBy(x => x.Quyen).ToList();
                if (lstResult.IsNotNullAndAny())
                {
                    // DaMat is the count of the missing numbers that analyzeSoBLXoaMat joined with
                    // ';'; groups with no gaps keep their default value.
                    var pLstSoMat = lstResult.Where(x => x.SoBLMat.IsNotEmpty());
                    pLstSoMat.ForEachIfNotNull(x=>
                    {
                        x.DaMat = (from y in (x.SoBLMat + ";").split(";")
                                   where y.IsNotEmpty()
                                   select y).Count();
                    });
                }
                return lstResult;
            }
            else return new List<tonghop>();
        }
        /// <summary>
        /// Phân tích danh sách số biên lai xóa (mất)
        /// </summary>
        /// <param name="pTuSo">Từ số</param>
        /// <param name="pDenSo">Đến số</param>
        /// <param name="pGrpList">Danh sách biên lai chi tiết</param>
        /// <returns></returns>
        private string analyzeSoBLXoaMat(string pTuSo, string pDenSo, List<thuchi> pGrpList)
        {
            string pReturn = "";
            // Builds every whole number from the lowest to the highest number present, so lowest 1
            // and highest 5 give 1 through 5.
            IEnumerable<int> pRange = Enumerable.Range(Convert.ToInt32(pTuSo.toDecimal()), Convert.ToInt32(pDenSo.toDecimal() - pTuSo.toDecimal() + 1));
            List<int> pListData = new List<int>();
            if (pGrpList.IsNotNull()&&pGrpList.Count>0)
            {
                pListData = pGrpList.Select(x => Convert.ToInt32(x.SoBL.toDecimal())).Distinct().ToList();
            }
            // Except removes every number that has any row, whether deleted or not, so with rows
            // 1, 2 and 5 the result is '0000003;0000004', each padded to 7 digits.
            var pList_final = pRange.Except(pListData);
            if (pList_final.IsNotNull() && pList_final.Count() > 0) pReturn = string.Join(";", pList_final.Select(x => x.toVString().PadLeft(7, '0')));
            return pReturn;
        }
        #endregion
    }
}
