/*
 * Finds and marks prescription documents in the period, and lists the stores they can be drawn
 * from. xSQLToaTuTrucDaIn0 builds a query for pshdxn rows in the accounting period given by login
 * that have toatutruc = 1 and dain = 0. loadData runs that query, sorts the rows and leaves them
 * in lstData. updateDaInTo1 then sets dain = 1 for the matching documents in both current.chungtu
 * and current.pshdxn. Separately, xSQLDSKhoCP merges entries from dmkhocp with units from dmdonvi
 * into one khocp list, which DSKhocp and dtDSKhocp each load lazily and cache on their own.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.HosMed;
using PELBETOR.Entity.HosMed;
using PELBETOR.Entity.HosMed.ECheckKho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.HosMed
{
    public class ACheckKho
    {
        public ELogin login = null;

        /// <summary>
        /// These instances supply column and table names when the SQL text is built; their field
        /// values are not read.
        /// </summary>
        public pshdxn pshdxn = new pshdxn();
        public khocp khocp = new khocp();

        /// <summary>
        /// Lazy caches filled by DSKhocp and dtDSKhocp; each runs the query separately.
        /// </summary>
        private List<khocp> m_DSKhocp = null;
        private DataTable m_dtDSKhocp = null;

        /// <summary>
        /// The login must not be null: xSQLToaTuTrucDaIn0 reads login.timeBC.
        /// </summary>
        public ACheckKho(ELogin login)
        {
            this.login = login;
        }

        public string xSQLToaTuTrucDaIn0()
        {
            try
            {
                String xSQL = "";
                // Selects every database column of pshdxn under the alias hd, followed by a
                // constant empty chuan_sql column.
                xSQL += " SELECT  {0}, ".toVFormat(pshdxn.findAllPropertyInDb().toJoinSQLSelect("hd")); // pshdxn
                xSQL += "         '' AS chuan_sql ";
                xSQL += " FROM {0} AS hd ".toVFormat(O.OfTable(pshdxn)); // pshdxn
                xSQL += " WHERE hd.xoa = 0 ";
                // Adds the period filter built from login.timeBC over the ngayhd, thangkt and
                // namkt columns.
                xSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("hd.ngayhd", "hd.thangkt", "hd.namkt"));//gan điều kiện hạch toán
                xSQL += "     AND hd.toatutruc = 1 "; // đã hoàn tất
                xSQL += "     AND hd.dain = 0 "; // chưa in toa tủ trực
                return xSQL;
            }
            catch (Exception e)
            {
                throw e.newException(new StackFrame().GetMethod());
            }
        }

        public string xSQLDSKhoCP()
        {
            string xSQL = "";

            // The first branch takes rows from dmkhocp: loai = 1 becomes ngoaitru, and any other
            // value becomes noitru, including null because of COALESCE.
            xSQL += " SELECT  {0} AS {1}, ".toVFormat(O2.OfName(currentObj.dmkhocp, x => x.khocp), O2.OfName(khocp, x => x.makhocp));
            xSQL += "         {0} AS {1}, ".toVFormat(O2.OfName(currentObj.dmkhocp, x => x.diengiai), O2.OfName(khocp, x => x.tenkhocp));
            xSQL += "         CASE WHEN COALESCE({0},0) = 1 THEN {1} ELSE {2} END AS {3} ".toVFormat(O2.OfName(currentObj.dmkhocp, x => x.loai)
                                                                                                     , v_LoaiKhoCP.ngoaitru.toPgVAR()
                                                                                                     , v_LoaiKhoCP.noitru.toPgVAR()
                                                                                                     , O2.OfName(khocp, x => x.vLoaiKhoCP)
                                                                                                     );
            xSQL += " FROM {0} ".toVFormat(O.OfTable(currentObj.dmkhocp));

            // UNION ALL keeps duplicate codes. Both branches must give the same three columns in
            // the same order.
            xSQL += " UNION ALL ";

            xSQL += " SELECT  {0} AS {1}, ".toVFormat(O2.OfName(currentObj.dmdonvi, x => x.madv), O2.OfName(khocp, x => x.makhocp));
            xSQL += "         {0} AS {1}, ".toVFormat(O2.OfName(currentObj.dmdonvi, x => x.tendv), O2.OfName(khocp, x => x.tenkhocp));
            // Units from dmdonvi with loaidv = 3 are all tagged chuakb.
            xSQL += "         {0} AS {1} ".toVFormat(v_LoaiKhoCP.chuakb.toVString().toPgVAR(), O2.OfName(khocp, x => x.vLoaiKhoCP));
            xSQL += " FROM {0} ".toVFormat(O.OfTable(currentObj.dmdonvi));
            xSQL += " WHERE loaidv = 3 ";

            return xSQL;
        }

        public string xSQLTonKho(List<khocp> dsKhocp)
        {
            string xSQL = "";

            xSQL += " SELECT {0} ".toVFormat(CmdSQL.getCMDSELECTALLProperty(currentObj.pstonkho));

            return xSQL;
        }

        public List<khocp> DSKhocp
        {
            get
            {
                // Re-queries while the cached list is null or empty, so an empty result is fetched
                // again on every access. The list is sorted by makhocp.
                if (m_DSKhocp.IsNull() || m_DSKhocp.Count == 0) m_DSKhocp = CmdPgSQL.GetDataTable(xSQLDSKhoCP()).ToList<khocp>().OrderBy(x => x.makhocp).ToList();
                return m_DSKhocp;
            }
        }

        public DataTable dtDSKhocp
        {
            get
            {
                if (m_dtDSKhocp.IsNull() || m_dtDSKhocp.Rows.Count == 0) m_dtDSKhocp = CmdPgSQL.GetDataTable(xSQLDSKhoCP());
                return m_dtDSKhocp;
            }
        }

        public List<pshdxn> lstData { get; set; }

        public void loadData(System.Windows.Forms.Form parentControl = null)
        {
            try
            {
                // Cleared first, so lstData stays null if the query throws.
                lstData = null;
                DataTable dt = CmdOver.Current.GetDataTable(xSQLToaTuTrucDaIn0());
                lstData = dt.ToList<pshdxn>();

                // Sorts by sohd, then by ngayhd.
                if (lstData.IsNotNull() && lstData.Count > 0) lstData = lstData.OrderBy(x => x.sohd).ThenBy(x => x.ngayhd).ToList();

                XWait.nowait(parentControl);
            }
            catch (Exception e)
            {
                throw e.newException(new StackFrame().GetMethod());
            }
        }

        public void updateDaInTo1(List<pshdxn> lstData, System.Windows.Forms.Form parentControl = null)
        {
            try
            {
                if (lstData.IsNull() || lstData.Count == 0) return;

                // Collapses rows to one per distinct seven-column document key. For example, five
                // rows over two documents give two passes of the loop.
                List<pshdxn> dsUpdate = lstData
                                        .GroupBy(x => new { x.sohd, x.ngayhd, x.thangkt, x.namkt, x.loaixn, x.mabn, x.makh })
                                        .Select(grp => new pshdxn()
                                        {
                                            sohd = grp.Key.sohd,
                                            ngayhd = grp.Key.ngayhd,
                                            thangkt = grp.Key.thangkt,
                                            namkt = grp.Key.namkt,
                                            loaixn = grp.Key.loaixn,
                                            mabn = grp.Key.mabn,
                                            makh = grp.Key.makh
                                        }).ToList();

                // Resets the counter that is read for the "n/total" progress text.
                ClsExtensionMethods.resetIncreaseNumber(0);
                foreach (pshdxn itemUpdate in dsUpdate)
                {
                    XWait.wait("Đang cập nhật {0}/{1}".toVFormat(ClsExtensionMethods.InCreaseNumber, dsUpdate.Count), parentControl);

                    // Both tables are updated with the same key. The two UPDATE statements are
                    // joined with ";" and sent in one ExecuteSQL call per document.
                    List<string> dsBang = new List<string>() { "current.chungtu", "current.pshdxn" };
                    string xSQL = "";
                    foreach (string bang in dsBang)
                    {
                        xSQL += " UPDATE {0} ".toVFormat(bang);
                        xSQL += " SET dain = 1 ";
                        xSQL += " WHERE xoa = 0 ";
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.sohd)); // mặc định = & Cot
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.ngayhd)); // mặc định = & Cot
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.thangkt)); // mặc định = & Cot
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.namkt)); // mặc định = & Cot

                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.loaixn)); // mặc định = & Cot
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.mabn)); // mặc định = & Cot
                        xSQL += "     AND {0} ".toVFormat(O.ofSQLColAndValue(itemUpdate, () => itemUpdate.makh)); // mặc định = & Cot
                        xSQL += ";";
                    }

                    CmdOver.Current.ExecuteSQL(xSQL);
                }

                // Closes the wait display after every document has been updated.
                XWait.nowait(parentControl);
            }
            catch (Exception e)
            {
                throw e.newException(new StackFrame().GetMethod());
            }
        }
    }
}
