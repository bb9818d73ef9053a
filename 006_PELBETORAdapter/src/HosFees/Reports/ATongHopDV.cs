/*
 * Builds PostgreSQL query text for a service summary report over the payment records in
 * current.thuchi. xSQLCLS pairs each payment with the service orders it paid, from chidinhcls.
 * xSQLTHUOC pairs each payment with its drug and supply movements, from pshdxn. Both return mostly
 * the same column aliases, so rows from either query share one layout. The other members return
 * catalog queries for units, rooms, CLS stores and CLS types, whose codes match the columns the
 * two report queries filter on. Every read rebuilds the text from instance state (Sys_bctonghop,
 * xSQLFilterThuChi, vLoaiKCB, vLoaiVPNhaThuocList, vLoaiVPNhaThuoc and the login.hosfeesbc
 * settings), so that state must be set before the SQL is read.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Adapter.HosFees.Reports
{
    public partial class ATongHopDV
    {
        /// <summary>
        /// Starts as an empty list rather than null. Because it is a public field, any caller can
        /// fill it or replace it.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.TongHopDV.ChiTiet> lstData = new List<Entity.HosFees.Reports.TongHopDV.ChiTiet>();

        /// <summary>
        /// A second ChiTiet list, also created empty and of the same element type as lstData.
        /// </summary>
        public List<PELBETOR.Entity.HosFees.Reports.TongHopDV.ChiTiet> lstData_BKBienLai = new List<Entity.HosFees.Reports.TongHopDV.ChiTiet>();

        /// <summary>
        /// Service-order half of the report. Each undeleted payment joins to the chidinhcls orders
        /// it paid, and catalog joins supply the names of the CLS item, its store, its type and its
        /// unit. The string is rebuilt on every read, so a filter change takes effect the next time
        /// the property is read.
        /// </summary>
        public string xSQLCLS
        {
            get
            {
                string c = "";
                c += " SELECT  ";
                c += "         tc.mabn, tc.makb AS soid, CAST(tc.thucthu AS decimal) AS thucthu, ";
                c += "         tc.soct, tc.ngayct, COALESCE(tc.tachhd,'') AS tachhd, CAST(COALESCE(tc.nhathuoc,0) AS decimal) AS nhathuoc, ";
                // When the order has no macon, psptthu comes from the payment itself. When macon
                // is set, it comes from the ttcon row joined further down, and it is 0 if that
                // LEFT JOIN finds no row.
                c += "         CASE WHEN COALESCE(cd.macon,'')='' THEN CAST(COALESCE(tc.psptthu,0) AS decimal) ELSE CAST(COALESCE(tcon.ptthu,0) AS decimal) END AS psptthu, ";
                c += "         CAST(COALESCE(tc.psvanchuyen,0) AS decimal) AS psvanchuyen, ";
                c += "         CAST(COALESCE(tc.loaibldv,0) AS decimal) AS loaibldv, ";
                c += "         CAST(COALESCE(tc.noitru,0) AS decimal) AS noitru, ";
                c += "         CAST(tc.thucthubh AS decimal) AS thucthubh, ";
                c += "         CAST(tc.thucthutp AS decimal) AS thucthutp, ";
                c += "         CAST(tc.thucthu_thuong AS decimal) AS thucthu_thuong, ";
                c += "         CAST(tc.thucthu_dichvu AS decimal) AS thucthu_dichvu, ";
                c += "         CAST(COALESCE(tc.tachhd_ps,0) AS decimal) AS tachhd_ps, ";
                c += "         COALESCE(tc.quyen,'') AS quyen, ";
                c += "         COALESCE(tc.khct,'') AS kyhieu, ";
                c += "         COALESCE(tc.sobl,'') AS sobl, ";
                c += "         cd.macls, cls.tencls, ";
                c += "         CAST(COALESCE(cd.dongia,0) AS decimal) AS dongia, ";
                c += "         CAST(COALESCE(cd.giabh,0) AS decimal) AS giabh, ";
                c += "         CAST(COALESCE(cd.chenhlech,0) AS decimal) AS chenhlech, ";
                c += "         CAST(COALESCE(cd.thanhtien,0) AS decimal) AS thanhtien, ";
                c += "         CAST(COALESCE(cd.thanhtienmg,0) AS decimal) AS miengiam, ";
                c += "         CAST(COALESCE(cd.pttraituyen,0) AS decimal) AS pttraituyen, ";
                c += "         CAST(COALESCE(cd.soluong,0) AS decimal) AS soluong, ";
                c += "         CAST(COALESCE(cd.dichvu,0) AS decimal) AS dichvu, ";
                // bhyt is forced to 0 only when manv is an empty string and the store is not 'KB'.
                // A NULL manv becomes 'aaa' here, so it keeps cd.bhyt, and cd.bhyt itself defaults
                // to 1 when NULL.
                c += "         CAST(CASE WHEN COALESCE(cd.manv,'aaa') = '' AND cls.kho <> 'KB' THEN 0 ELSE COALESCE(cd.bhyt,1) END AS decimal) AS bhyt, ";
                c += "         CAST(COALESCE(cd.ktcao,0) AS decimal) AS ktcao, ";
                // When Sys_bctonghop is 0, dtbhyt is the patient object's bhyt unchanged.
                // Otherwise it is zeroed for 'ttd' orders, for orders with no manv outside store
                // 'KB', and for orders with bhyt 0. In this branch a NULL manv does count as
                // empty.
                if (Sys_bctonghop == 0) c += "     CAST(COALESCE(dt.bhyt,0) AS decimal) AS dtbhyt, "; else c += "     CASE WHEN (cd.loaixn = 'ttd' OR (COALESCE(cd.manv,'') = '' AND cls.kho <> 'KB') OR (cd.bhyt = 0)) THEN CAST(0 AS decimal) ELSE CAST(COALESCE(dt.bhyt,0) AS decimal) END AS dtbhyt,  ";
                // bdtbhyt is a boolean form of the object's bhyt: it is true only for the values 1
                // and 2.
                c += "         CASE WHEN dt.bhyt IN (1,2) THEN TRUE ELSE FALSE END AS bdtbhyt, ";
                c += "         cls.kho, khocls.diengiai AS tenkho, ";
                c += "         cls.maloai, loaicls.tenloai, ";
                c += "         COALESCE(cd.soctvp,'') AS soctvp, COALESCE(cd.soctvphd,'') AS soctvphd, COALESCE(cd.soctvpcl,'') AS soctvpcl, ";
                // cphicls is TRUE on every row of this query and FALSE on every row of xSQLTHUOC,
                // so it marks which query a row came from.
                c += "         TRUE AS cphicls, ";
                //Thông tin dịch vụ
                c += "         cd.madv, dv.tendv, ";
                c += "         cd.oid AS oid, ";
                // khoaduoc is fixed at 1 for service rows. xSQLTHUOC computes 1 or 2 from the
                // dispensing store.
                c += "        CAST(1 AS DECIMAL) AS khoaduoc, ";
                c += "         CAST(tc.thucthu_dichvunt AS decimal) AS thucthu_dichvunt, ";

                // loaigoi may read nt only when the bnnoitru join below is also added. Both depend
                // on the same TongHopDV_SqlIN_LoaiGoiSanh check, and changing one without the
                // other leaves nt undefined in the SQL.
                if (login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                {
                    c += "    COALESCE(nt.loaigoi,0) AS loaigoi, ";
                }
                else
                {
                    c += "    0 AS loaigoi, ";
                }
                c += "        cd.mathe AS TheBHYT, ";
                // chuan_sql is the last select item and carries no trailing comma, so any new
                // column must go before it.
                c += "         '' AS chuan_sql ";
                c += " FROM current.thuchi AS tc ";
                // An order is kept only if it is undeleted, belongs to the same patient and has a
                // positive sum of price, insured price and difference. A zero-priced order never
                // joins.
                c += " INNER JOIN current.chidinhcls AS cd ON cd.xoa = 0 AND cd.mabn = tc.mabn ";
                c += "     AND COALESCE(cd.dongia,0) + COALESCE(cd.giabh,0) + COALESCE(cd.chenhlech,0) > 0 ";
                // Inpatient payments, flagged by noitru = 1 or by a makb starting with 'N', are
                // matched on the order's maba. All other payments are matched on its makb.
                c += "     AND CASE WHEN (tc.noitru = 1 OR substring(tc.makb from 1 for 1) = 'N') ";
                c += "              THEN cd.maba = tc.makb ELSE cd.makb = tc.makb END ";
                // An order belongs to this payment when either of its voucher numbers, soctvp or
                // soctvphd, equals the payment's soct.
                c += "     AND (cd.soctvp = tc.soct OR cd.soctvphd = tc.soct) ";
                // The unit and room filters from the report settings are appended to the ON clause
                // of this inner join. There they drop non-matching orders just as a WHERE
                // condition would.
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND cd.madv ", login.hosfeesbc.TongHopDV_SqlIN_MaDV);
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND cd.maphong ", login.hosfeesbc.TongHopDV_SqlIN_MaPhong);
                c += " INNER JOIN current.dmcls AS cls ON cls.macls = cd.macls ";
                // The store and CLS type filters are attached to the dmcls join in the same way.
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND cls.kho ", login.hosfeesbc.TongHopDV_SqlIN_KhoCLS);
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND cls.maloai ", login.hosfeesbc.TongHopDV_SqlIN_LoaiCLS);
                c += " INNER JOIN current.dmkhocls AS khocls ON khocls.kho = cls.kho ";
                c += " INNER JOIN current.dmloaicls AS loaicls ON loaicls.maloai = cls.maloai ";
                c += " INNER JOIN current.dmdoituong AS dt ON dt.madt = cd.madt ";
                // Only units with loaidv = 1 are joined, which is the same set that xSQLDMDonVi
                // lists.
                c += " INNER JOIN current.dmdonvi AS dv ON dv.madv = cd.madv AND dv.loaidv = 1 ";
                //Thu hộ tạm ứng
                c += " LEFT JOIN current.ttcon AS tcon ON  tcon.mabnme = cd.mabn AND tcon.mabame = cd.maba AND tcon.loaitt = 1 AND tcon.maba = cd.macon ";

                //Gói sẳn
                if (login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                {
                    // The join is limited to inpatient orders (cd.noitru = 1). For other orders nt
                    // is NULL, and loaigoi falls back to 0.
                    c += " LEFT JOIN current.bnnoitru AS nt ON nt.mabn = cd.mabn AND nt.maba = cd.maba AND cd.noitru = 1 ";
                    c += "     AND nt.makb = cd.makb ";
                }

                // Deleted payments are never reported, whatever filter follows.
                c += " WHERE   tc.xoa = 0 ";

                // xSQLFilterThuChi is appended first. When it holds text, it is the only payment
                // filter, and the period, type, KCB and category conditions below are all skipped.
                c += xSQLFilterThuChi;

                /*Chỉ điều kiện QUERY BÁO CÁO khi không have xSQLFilterThuChi */
                if (xSQLFilterThuChi.IsEmpty())
                {
                    // toVFormat places the period condition, built by login.timeBC from the
                    // ngayct, thangkt and namkt columns, into the {0} slot.
                    c += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
                    // Only payment types 'pt', 'ttu' and 'ttd' count. After this, vLoaiKCB adds
                    // noitru = 0 for the two day-clinic values or noitru = 1 for
                    // KCBNgoaiGioChanhNgay. Any other value adds no condition.
                    c += "     AND tc.loai IN ('pt','ttu','ttd') ";

                    /*Loại KCB*/
                    if (vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KhoaKham_KhoaKCBBanNgay || vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KhoaKhamKhoaKCBBanNgay_KCBNgoaiGioChanhNgay)
                        c += " AND tc.noitru = 0 ";
                    else if (vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KCBNgoaiGioChanhNgay)
                        c += " AND tc.noitru = 1 ";

                    // A non-empty vLoaiVPNhaThuocList takes precedence over the single
                    // vLoaiVPNhaThuoc value. A list that contains ALL adds no category condition
                    // at all.
                    if (vLoaiVPNhaThuocList.IsNotNullAndAny())
                    {
                        if (!vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.ALL))
                        {
                            // The group opens with 1 = 0 so that each selected category can be
                            // attached with OR. Example: a list of Khoaduoc and BL_VayCanh yields
                            // AND (1 = 0 OR (nhathuoc=0 AND loaibldv<>5) OR (loaibldv=5)). A list
                            // with none of the four known values leaves AND (1 = 0) and returns no
                            // rows.
                            c += " AND (1 = 0 ";
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.NhaThuoc))
                            {
                                //Nhà thuốc (tách, chứ ko lấy toàn bộ thuchi.nhathuoc = 0) 
                                c += " OR ( ";
                                c += "     (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                                // The trailing 1 = 0 makes this alternative always false, so the
                                // pharmacy category adds no service orders here. xSQLTHUOC carries
                                // the pharmacy condition that does select rows.
                                c += "     AND 1 = 0 ";
                                c += " ) ";
                            }
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.VienPhi_TuTruc))
                            {
                                //Tiện ích (tách, ko lấy toàn bộ là viện phí)
                                c += " OR ( ";
                                c += "     COALESCE(tc.thucthu_tienich,0)>0 ";
                                // This alternative is likewise always false, so the utility
                                // category brings in no service orders.
                                c += "     AND 1 = 0 ";
                                c += " ) ";
                            }
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.Khoaduoc))
                            {
                                //Khoa dược
                                c += " OR ( ";
                                // The Khoaduoc and BL_VayCanh branches split on loaibldv = 5, so a
                                // payment falls into at most one of them.
                                c += "     COALESCE(tc.nhathuoc,0)=0 AND COALESCE(tc.loaibldv,0) <> 5";
                                c += " ) ";
                            }
                            //2020/09/03 Add BL Vây cánh
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.BL_VayCanh))
                            {
                                //Nhóm TT58
                                c += " OR ( ";
                                c += "     COALESCE(tc.loaibldv,0) = 5 ";
                                c += " ) ";
                            }
                            // Closes the OR group that was opened with 1 = 0.
                            c += ") ";
                        }
                    }
                    else
                    {
                        /*Nhà thuốc*/
                        if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.NhaThuoc)
                        {
                            // With NhaThuoc as the single value, the 1 = 0 that follows makes the
                            // whole query return no rows.
                            c += " AND (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                            c += " AND 1 = 0 ";
                        }
                        /*Viện phí*/
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.VienPhi_TuTruc)
                        {
                            // With VienPhi_TuTruc as the single value, the same 1 = 0 means no
                            // service rows are returned.
                            c += " AND COALESCE(tc.thucthu_tienich,0)>0 ";
                            c += " AND 1 = 0 ";
                        }
                        /*Khoa dược*/
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.Khoaduoc)
                        {
                            // Single Khoaduoc and BL_VayCanh values use the same loaibldv split as
                            // the list form. Any other single value adds no category condition.
                            c += " AND COALESCE(tc.nhathuoc,0)=0 AND COALESCE(tc.loaibldv,0) <> 5";
                        }
                        //2020/09/03 Add BL Vây cánh
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.BL_VayCanh)
                        {
                            //Nhóm TT58
                            c += " AND COALESCE(tc.loaibldv,0) = 5 ";
                        }
                    }
                }
                return c;
            }
        }

        /// <summary>
        /// Drug and supply half of the report, built like xSQLCLS. Each payment joins to the pshdxn
        /// lines whose voucher numbers match it. It selects one extra column, tienich, that xSQLCLS
        /// does not have.
        /// </summary>
        public string xSQLTHUOC
        {
            get
            {
                string c = "";
                c += " SELECT  ";
                c += "         tc.mabn, tc.makb AS soid, CAST(tc.thucthu AS decimal) AS thucthu, ";
                c += "         tc.soct, tc.ngayct, COALESCE(tc.tachhd,'') AS tachhd, CAST(COALESCE(tc.nhathuoc,0) AS decimal) AS nhathuoc, ";
                // Same psptthu rule as in the service query, keyed here on hd.macon.
                c += "         CASE WHEN COALESCE(hd.macon,'')='' THEN CAST(COALESCE(tc.psptthu,0) AS decimal) ELSE CAST(COALESCE(tcon.ptthu,0) AS decimal) END AS psptthu, ";
                c += "         CAST(COALESCE(tc.psvanchuyen,0) AS decimal) AS psvanchuyen, ";
                c += "         CAST(COALESCE(tc.loaibldv,0) AS decimal) AS loaibldv, ";
                c += "         CAST(COALESCE(tc.noitru,0) AS decimal) AS noitru, ";
                c += "         CAST(tc.thucthubh AS decimal) AS thucthubh, ";
                c += "         CAST(tc.thucthutp AS decimal) AS thucthutp, ";
                c += "         CAST(tc.thucthu_thuong AS decimal) AS thucthu_thuong, ";
                c += "         CAST(tc.thucthu_dichvu AS decimal) AS thucthu_dichvu, ";
                c += "         CAST(COALESCE(tc.tachhd_ps,0) AS decimal) AS tachhd_ps, ";
                c += "         COALESCE(tc.quyen,'') AS quyen, ";
                c += "         COALESCE(tc.khct,'') AS kyhieu, ";
                c += "         COALESCE(tc.sobl,'') AS sobl, ";
                // The item code and name are returned under the CLS column names macls and tencls,
                // so both queries use the same names.
                c += "         hd.mahh AS macls, thuoc.tenhh AS tencls, ";
                c += "         CAST(COALESCE(hd.giaban,0) AS decimal) AS dongia, ";
                // The insured price applies only when the object's bhyt is 1 or 2, the line has
                // bhyt = 1 and giabhyt is positive. Otherwise giabh equals giaban and chenhlech is
                // 0. Example: with giaban 12000 and giabhyt 10000, an insured line gives giabh
                // 10000 and chenhlech 2000. For an uninsured object the same line gives 12000 and
                // 0.
                c += "         CAST(CASE WHEN (dt.bhyt IN (1,2) AND hd.bhyt = 1 AND COALESCE(hd.giabhyt,0) > 0) THEN COALESCE(hd.giabhyt,0) ELSE COALESCE(hd.giaban,0) END AS decimal) AS giabh, ";
                c += "         CAST((CASE WHEN dt.bhyt IN (1,2) AND hd.bhyt = 1 AND COALESCE(hd.giabhyt,0) > 0 THEN COALESCE(hd.giaban,0) - COALESCE(hd.giabhyt,0) ELSE 0 END ) AS decimal) AS chenhlech, ";
                // thanhtien and soluong keep their sign for 'xbb' and 'xbl' and are negated for
                // the other allowed types, 'nkt' and 'ttt'. A sum therefore nets those lines
                // against the issues. Example: 3 units under 'nkt' appear as soluong -3.
                c += "         CAST(COALESCE(hd.thanhtien,0) AS decimal) * CAST(CASE WHEN hd.loaixn IN ('xbb','xbl') THEN 1 ELSE -1 END AS decimal) AS thanhtien, ";
                c += "         CAST(0 AS decimal) AS miengiam, ";
                c += "         CAST(0 AS decimal) AS pttraituyen, ";
                c += "         CAST(COALESCE(hd.soluong,0) AS decimal) * CAST(CASE WHEN hd.loaixn IN ('xbb','xbl') THEN 1 ELSE -1 END AS decimal) AS soluong, ";
                c += "         CAST(0 AS decimal) AS dichvu, ";
                // A line whose kyhieu followed by loaitoa reads 'TVT2' is reported with bhyt 0.
                // Lines reading 'TVT1', and lines with kyhieu 'TMO', are excluded by the join
                // below.
                c += "         CAST((CASE WHEN COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0) = 'TVT2' THEN 0 ELSE COALESCE(hd.bhyt,0) END) AS decimal) AS bhyt, ";
                c += "         CAST(0 AS decimal) AS ktcao, ";
                // When Sys_bctonghop is not 0, dtbhyt is zeroed only for lines with hd.bhyt = 0. A
                // NULL hd.bhyt does not match that test, so it keeps the object's value.
                if (Sys_bctonghop == 0) c += "     CAST(COALESCE(dt.bhyt,0) AS decimal) AS dtbhyt, "; else c += "     CASE WHEN hd.bhyt = 0 THEN CAST(0 AS DECIMAL) ELSE CAST(COALESCE(dt.bhyt,0) AS decimal) END AS dtbhyt,  ";
                c += "         CASE WHEN dt.bhyt IN (1,2) THEN TRUE ELSE FALSE END AS bdtbhyt, ";
                // When vThuoc_ChiTietKhoChanLoaiXN is NO, kho and tenkho are prefixed with the
                // line's khochan and loaixn. For any other setting the prefix is empty. Example:
                // khochan K1, loaixn xbb and kho T give '[K1.xbb] T'.
                c += "         {0}thuoc.kho AS kho, {0}loaikhoql.diengiai AS tenkho, ".toVFormat(login.hosfeesbc.vThuoc_ChiTietKhoChanLoaiXN == v_Thuoc_ChiTietKhoChanLoaiXN.NO ? "'['||hd.khochan||'.'||hd.loaixn||'] '||" : "");
                // The item's khoql is reported as maloai, together with its dmkhoql description.
                c += "         thuoc.khoql AS maloai, khoql.diengiai AS tenloai, ";
                // Drug lines have no soctvpcl, so an empty string is returned in that column.
                c += "         COALESCE(hd.soctvp,'') AS soctvp, COALESCE(hd.soctvphd,'') AS soctvphd, '' AS soctvpcl, ";
                c += "         FALSE AS cphicls, ";
                //Thông tin dịch vụ
                c += "         hd.madv, dv.tendv, ";
                c += "         hd.oid AS oid, ";
                // khoaduoc is 2 when the line's khole is in HisObj.SQLInKhoLeIsNhathuoc, and 1
                // otherwise.
                c += "        CAST((CASE WHEN hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsNhathuoc + ") THEN 2 ELSE 1 END) AS DECIMAL) AS khoaduoc, ";
                c += "         CAST(tc.thucthu_dichvunt AS decimal) AS thucthu_dichvunt, ";

                if (login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                {
                    c += "    COALESCE(nt.loaigoi,0) AS loaigoi, ";
                }
                else
                {
                    c += "    0 AS loaigoi, ";
                }
                c += "        hd.mathe AS TheBHYT, ";
                // tienich comes from the item catalog, defaults to 0, and exists only in this
                // query.
                c += "        COALESCE(thuoc.tienich,0) AS tienich, ";
                c += "         '' AS chuan_sql ";
                c += " FROM current.thuchi AS tc ";
                c += " INNER JOIN current.pshdxn AS hd ON hd.xoa = 0 AND hd.mabn = tc.mabn ";
                c += "     AND COALESCE(hd.kyhieu,'') <> 'TMO' AND COALESCE(hd.kyhieu,'')||COALESCE(hd.loaitoa,0) <> 'TVT1' ";
                // Only these four movement types are read. The sign rule above depends on this
                // set.
                c += "     AND hd.loaixn IN ('xbb','nkt','ttt','xbl') ";
                // The line's makh is matched directly to the payment's makb, without the inpatient
                // switch used in the service query.
                c += "     AND hd.makh = tc.makb ";
                c += "     AND (hd.soctvp = tc.soct OR hd.soctvphd = tc.soct) ";
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND hd.madv ", login.hosfeesbc.TongHopDV_SqlIN_MaDV);
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND hd.maphong ", login.hosfeesbc.TongHopDV_SqlIN_MaPhong);
                c += " INNER JOIN current.dmthuoc AS thuoc ON thuoc.mahh = hd.mahh ";
                // The CLS store and type settings are applied here to the item's kho and khoql.
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND thuoc.kho ", login.hosfeesbc.TongHopDV_SqlIN_KhoCLS);
                c += PELBETOR.SQLPg.GenerateCommon.CreateSQLConditionInWithNotEmpty("     AND thuoc.khoql ", login.hosfeesbc.TongHopDV_SqlIN_LoaiCLS);
                c += " INNER JOIN current.dmloaikhoql AS loaikhoql ON loaikhoql.kho = thuoc.kho ";
                c += " INNER JOIN current.dmkhoql AS khoql ON khoql.khoql = thuoc.khoql ";
                // dmdoituong is LEFT joined here, while xSQLCLS uses an inner join, so lines
                // without a matching object are kept. For those lines dt.bhyt is NULL, which gives
                // dtbhyt 0, bdtbhyt false and giabh equal to giaban.
                c += " LEFT JOIN current.dmdoituong AS dt ON dt.madt = hd.madt ";
                c += " INNER JOIN current.dmdonvi AS dv ON dv.madv = hd.madv AND dv.loaidv = 1 ";
                //Thu hộ tạm ứng
                c += " LEFT JOIN current.ttcon AS tcon ON  tcon.mabnme = hd.mabn AND tcon.mabame = hd.makh AND tcon.loaitt = 1 AND tcon.maba = hd.macon ";

                //Gói sẳn
                if (login.hosfeesbc.TongHopDV_SqlIN_LoaiGoiSanh.IsNotEmpty())
                {
                    // nt is joined through hd.makh and only for inpatient lines (hd.noitru = 1).
                    // Other lines get loaigoi 0.
                    c += " LEFT JOIN current.bnnoitru AS nt ON nt.mabn = hd.mabn AND nt.maba = hd.makh AND hd.noitru = 1 ";
                }

                c += " WHERE   tc.xoa = 0 ";

                // As in xSQLCLS, a non-empty xSQLFilterThuChi replaces all of the conditions
                // below.
                c += xSQLFilterThuChi;

                /*Chỉ điều kiện QUERY BÁO CÁO khi không have xSQLFilterThuChi */
                if (xSQLFilterThuChi.IsEmpty())
                {
                    c += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("tc.ngayct", "tc.thangkt", "tc.namkt"));
                    c += "     AND tc.loai IN ('pt','ttu','ttd') ";

                    /*Loại KCB*/
                    if (vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KhoaKham_KhoaKCBBanNgay || vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KhoaKhamKhoaKCBBanNgay_KCBNgoaiGioChanhNgay)
                        c += " AND tc.noitru = 0 ";
                    else if (vLoaiKCB == Entity.Enum.Hos.v_LoaiKCB.KCBNgoaiGioChanhNgay)
                        c += " AND tc.noitru = 1 ";

                    // The category logic has the same shape as in xSQLCLS, but it selects real
                    // drug rows by store and item flags instead of excluding them.
                    if (vLoaiVPNhaThuocList.IsNotNullAndAny())
                    {
                        if (!vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.ALL))
                        {
                            c += " AND (1 = 0 ";
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.NhaThuoc))
                            {
                                //Nhà thuốc (tách, chứ ko lấy toàn bộ thuchi.nhathuoc = 0) 
                                c += " OR (";
                                c += "     (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                                // Pharmacy lines must also come from a store listed in
                                // SQLInKhoLeIsNhathuoc.
                                c += "    AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsNhathuoc + ") ";
                                c += " )";
                            }
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.VienPhi_TuTruc))
                            {
                                //Tiện ích (tách, ko lấy toàn bộ là viện phí)
                                c += " OR (";
                                c += "    COALESCE(tc.thucthu_tienich,0)>0 ";
                                // Utility lines need a pharmacy store and an item flagged tienich
                                // = 1.
                                c += "    AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsNhathuoc + ") ";
                                c += "    AND COALESCE(thuoc.tienich,0)=1 ";
                                c += " )";
                            }
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.Khoaduoc))
                            {
                                //Khoa dược
                                c += " OR (";
                                c += "     COALESCE(tc.nhathuoc,0)=0 ";
                                // Khoaduoc lines need nhathuoc = 0 and a store in
                                // SQLInKhoLeIsKhoaduoc. Unlike the service query, there is no
                                // loaibldv condition here.
                                c += "    AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsKhoaduoc + ") ";
                                c += " )";
                            }
                            //2020/09/03 Add BL Vây cánh
                            if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.BL_VayCanh))
                            {
                                //Nhóm TT58
                                c += " OR (";
                                c += "     COALESCE(tc.loaibldv,0) = 5 ";
                                c += " )";
                            }
                            c += ") ";
                        }
                    }
                    else
                    {
                        /*Nhà thuốc*/
                        if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.NhaThuoc)
                        {
                            // The single-value form applies the same store and item conditions as
                            // the list form above.
                            c += " AND (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                            c += " AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsNhathuoc + ") ";
                        }
                        /*Viện phí*/
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.VienPhi_TuTruc)
                        {
                            c += " AND COALESCE(tc.thucthu_tienich,0)>0 ";
                            c += " AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsNhathuoc + ") ";
                            c += " AND COALESCE(thuoc.tienich,0)=1 ";
                        }
                        /*Khoa dược*/
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.Khoaduoc)
                        {
                            c += " AND COALESCE(tc.nhathuoc,0)=0 ";
                            c += " AND hd.khole IN (" + Adapter.Common.HisObj.SQLInKhoLeIsKhoaduoc + ") ";
                        }
                        //2020/09/03 Add BL Vây cánh
                        else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.BL_VayCanh)
                        {
                            //Nhóm TT58
                            c += " AND COALESCE(tc.loaibldv,0) = 5 ";
                        }
                    }
                }
                return c;
            }
        }

        public string xSQLDMDonVi
        {
            get
            {
                string c = "";
                // Lists the units with loaidv = 1, the same set that both report queries join,
                // ordered by code.
                c += " SELECT madv, tendv FROM current.dmdonvi WHERE loaidv = 1 ORDER BY madv ";
                return c;
            }
        }

        public string xSQLDMPhongKham
        {
            get
            {
                string c = "";
                // Lists every room, with no unit restriction.
                c += " SELECT maphong, tenphong FROM current.dmphong ORDER BY maphong ";
                return c;
            }
        }

        public string xSQLDMPhongKhamWith(string pMaDV)
        {
            // Limits the rooms to the comma-separated unit codes in pMaDV, which xSQLInList quotes
            // and this line wraps in ('...').
            return " SELECT maphong, tenphong FROM current.dmphong WHERE madv IN ('" + xSQLInList(pMaDV) + "') ORDER BY maphong ";
        }

        private static string xSQLInList(string pList)
        {
            // Each item is trimmed of spaces and of surrounding single quotes, and any quote left
            // inside is doubled. Example: "A, 'B',C'D" becomes A','B','C''D, which the callers
            // wrap to ('A','B','C''D'). A null or empty input gives an empty string, so the list
            // becomes ('') and matches only empty codes.
            return string.Join("','", (pList ?? "").Split(',').Select(s => s.Trim().Trim('\'').Replace("'", "''")));
        }


        public string xSQLDMKhoCLS
        {
            get
            {
                string c = "";
                // The statement ends with its own semicolon.
                c += " SELECT kho, diengiai FROM current.dmkhocls ORDER BY kho; ";
                return c;
            }
        }
        public string xSQLDMLoaiCLS
        {
            get
            {
                string c = "";
                c += " SELECT maloai, tenloai FROM current.dmloaicls ORDER BY maloai ; ";
                return c;
            }
        }
        public string xSQLDMLoaiCLSWith(string pKhoCLS)
        {
            string c = "";
            // The CLS types are restricted to the given comma-separated store codes, using the
            // same xSQLInList quoting as the room query.
            c += " SELECT maloai, tenloai FROM current.dmloaicls WHERE kho IN ('{0}') ".toVFormat(xSQLInList(pKhoCLS));
            c += " ORDER BY maloai; ";
            return c;
        }

        /// <summary>
        /// Căn vào loại toa cho thu-chi
        /// </summary>
        /// <returns></returns>
        public string xSQL_vLoaiVPNhaThuocList_ON_thuchi()
        {
            // Returns only payment-level conditions on the alias tc, with no detail-table terms,
            // so it suits any query over thuchi aliased tc. The result is an empty string when the
            // list contains ALL, or when the single value matches no branch.
            string c = "";
            if (vLoaiVPNhaThuocList.IsNotNullAndAny())
            {
                if (!vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.ALL))
                {
                    // The list form here has no BL_VayCanh branch and no 1 = 0 exclusions. A list
                    // holding only BL_VayCanh therefore yields AND (1 = 0 ) and matches no rows.
                    c += " AND (1 = 0 ";
                    if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.NhaThuoc))
                    {
                        //Nhà thuốc (tách, chứ ko lấy toàn bộ thuchi.nhathuoc = 0) 
                        c += " OR (";
                        c += "     (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                        c += " )";
                    }
                    if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.VienPhi_TuTruc))
                    {
                        //Tiện ích (tách, ko lấy toàn bộ là viện phí)
                        c += " OR (";
                        c += "     COALESCE(tc.thucthu_tienich,0)>0 ";
                        c += " )";
                    }
                    if (vLoaiVPNhaThuocList.Contains(v_LoaiVPNhaThuoc.Khoaduoc))
                    {
                        //Khoa dược
                        c += " OR (";
                        // Khoaduoc here is just nhathuoc = 0, without the loaibldv <> 5 test that
                        // xSQLCLS adds.
                        c += "     COALESCE(tc.nhathuoc,0)=0 ";
                        c += " )";
                    }
                    c += ") ";
                }
            }
            else
            {
                /*Nhà thuốc*/
                if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.NhaThuoc)
                {
                    c += " AND (COALESCE(tc.nhathuoc,0)=1 OR COALESCE(tc.thucthu_dichvunt,0)>0) ";
                }
                /*Viện phí*/
                else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.VienPhi_TuTruc)
                {
                    c += " AND COALESCE(tc.thucthu_tienich,0)>0 ";
                }
                /*Khoa dược*/
                else if (vLoaiVPNhaThuoc == v_LoaiVPNhaThuoc.Khoaduoc)
                {
                    c += " AND COALESCE(tc.nhathuoc,0)=0 ";
                }
            }
            return c;
        }
    }
}
