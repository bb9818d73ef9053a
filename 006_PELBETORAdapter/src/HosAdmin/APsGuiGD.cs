/*
 * Collects psguigiamdinh records paid within the login's report period from two sources,
 * CmdOver.OverData and CmdOver.Current, merges them into one list, and splits each record's
 * analyzed content into five lists. The constructor prepares the OverData database and checks the
 * psxml, nkguigiamdinh and psguigiamdinh types. xSQLPsGuiGiamDinh builds one query that loadData
 * runs unchanged against both sources. loadData then merges the two tables, removes duplicates and
 * walks lstData to fill lstxml1 through lstxml5. Every list is replaced at the start of loadData,
 * so results do not accumulate across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosAdmin
{
    public class APsGuiGD
    {
        public PELBETOR.Entity.Common.ELogin login = null;
        public PELBETOR.Entity.current.psxml psxml = new PELBETOR.Entity.current.psxml();
        public PELBETOR.Entity.current.nkguigiamdinh nkguigiamdinh = new PELBETOR.Entity.current.nkguigiamdinh();
        public PELBETOR.Entity.current.psguigiamdinh psguigiamdinh = new PELBETOR.Entity.current.psguigiamdinh();

        public APsGuiGD(PELBETOR.Entity.Common.ELogin login)
        {
            this.login = login;
            PELBETOR.ClsPostgres.CmdOver.OverData.createForceDatabase();
            PELBETOR.ClsPostgres.CmdOver.OverData.check(typeof(PELBETOR.Entity.current.psxml));
            PELBETOR.ClsPostgres.CmdOver.OverData.check(typeof(PELBETOR.Entity.current.nkguigiamdinh));
            PELBETOR.ClsPostgres.CmdOver.OverData.check(typeof(PELBETOR.Entity.current.psguigiamdinh));
        }

        public string xSQLPsGuiGiamDinh()
        {
            try
            {
                string sql = "";
                sql += " SELECT  {0}, ".toVFormat((psguigiamdinh.ListPropertyHaveGroupName()).toJoinSQLSelect("ps"));
                // The log table is left-joined on both ma_lk and magiaodich, so each record picks
                // up the xml of its own transaction. A record with no matching log row is kept,
                // with its xml column NULL.
                sql += "         nk.{0}, ".toVFormat((PELBETOR.Common.O.OfCol(() => nkguigiamdinh.xml)));
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS ps ".toVFormat((psguigiamdinh.OfTable()));
                sql += " LEFT JOIN {0} AS nk ".toVFormat((nkguigiamdinh.OfTable()));
                sql += "     ON nk.{0} = ps.{1} ".toVFormat((PELBETOR.Common.O.OfCol(() => nkguigiamdinh.ma_lk),PELBETOR.Common.O.OfCol(() => psguigiamdinh.ma_lk)));
                sql += "     AND nk.{0} = ps.{1} ".toVFormat((PELBETOR.Common.O.OfCol(() => nkguigiamdinh.magiaodich),PELBETOR.Common.O.OfCol(() => psguigiamdinh.magiaodich)));
                // The bounds are formatted with the time fixed at 0000 on tungay and 2359 on
                // denngay, so both end days are covered in full. ngay_ttoan is compared
                // inclusively at both ends.
                sql += " WHERE ps.{0} >= {1} AND ps.{0} <= {2} ".toVFormat((PELBETOR.Common.O.OfCol(() => psguigiamdinh.ngay_ttoan), login.timeBC.tungay.toStringChuan("yyyyMMdd0000").toPgVAR(), login.timeBC.denngay.toStringChuan("yyyyMMdd2359").toPgVAR()));
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<PELBETOR.Entity.current.psguigiamdinh> lstData { get; set; }
        public List<PELBETOR.Entity.HosBHXH.EXml917.TONG_HOP> lstxml1 { get; set; }
        public List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_THUOC> lstxml2 { get; set; }
        public List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_DVKT> lstxml3 { get; set; }
        public List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_CLS> lstxml4 { get; set; }
        public List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_DIEN_BIEN_BENH> lstxml5 { get; set; }
        

        public void loadData(Form parentControl = null)
        {
            try
            {
                this.lstData = null;
                this.lstxml1 = new List<PELBETOR.Entity.HosBHXH.EXml917.TONG_HOP>();
                this.lstxml2 = new List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_THUOC>();
                this.lstxml3 = new List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_DVKT>();
                this.lstxml4 = new List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_CLS>();
                this.lstxml5 = new List<PELBETOR.Entity.HosBHXH.EXml917.CHI_TIET_DIEN_BIEN_BENH>();
                XWait.wait("Đang chuyển dữ liệu xml sang nơi lưu trữ...", parentControl);
                // Runs through CmdPgSQL rather than CmdOver, before either read, and removes psxml
                // rows whose ngay_ttoan matches the literal day in the condition.
                PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.psxml WHERE to_char(ngay_ttoan,'DD/MM/YYYY')='01/01/0001'", null);                
                XWait.wait("Đang lấy dữ liệu [Đã chuyển] đã gửi BHXH.", parentControl);
                var dt1 = PELBETOR.ClsPostgres.CmdOver.OverData.GetDataTable(this.xSQLPsGuiGiamDinh());
                XWait.wait("Đang lấy dữ liệu [Chưa chuyển] đã gửi BHXH...", parentControl);
                var dt2 = PELBETOR.ClsPostgres.CmdOver.Current.GetDataTable(this.xSQLPsGuiGiamDinh());
                XWait.wait("Đang nối dữ liệu...", parentControl);
                // Clone copies only dt1's schema, giving an empty table with the same columns.
                // Each Merge then adds a source's rows, and because the table has no primary key
                // the rows are appended rather than matched.
                var dtFull = dt1.Clone();
                // If a merge throws, the exception is discarded and loading continues with the
                // rows already in dtFull.
                try { dtFull.Merge(dt1, true); }
                catch { }
                try { dtFull.Merge(dt2, true); }
                catch { }
                XWait.wait("Đang phân tích...", parentControl);
                // Distinct relies on the psguigiamdinh type's own equality, so the same record
                // read from both sources is collapsed only as far as that equality recognises it.
                this.lstData = dtFull.ToList<PELBETOR.Entity.current.psguigiamdinh>().Distinct().ToList();
                if (this.lstData.IsNotNull())
                {
                    this.lstData.ForEach(x =>
                    {
                        // Each record adds exactly one TONG_HOP, so lstxml1 always has as many
                        // entries as lstData. Detail collections are appended through
                        // forceAddRange, so the other four lists can be longer or shorter than
                        // lstData.
                        this.lstxml1.Add(x.analyze.tong_hop);
                        this.lstxml2.forceAddRange(x.analyze.chi_tiet_thuoc);
                        this.lstxml3.forceAddRange(x.analyze.chi_tiet_dvkt);
                        this.lstxml4.forceAddRange(x.analyze.chi_tiet_cls);
                        this.lstxml5.forceAddRange(x.analyze.chi_tiet_dien_bien_benh); 
                    });
                }
                XWait.nowait(parentControl);
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }            
        }
    }
}
