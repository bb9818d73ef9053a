/*
 * Prepares the database that the Lorrinor XML export reads, and holds one empty object for each
 * XML section of the record being built. Every constructor except the int one runs InitClass.
 * InitClass creates a sender with the login and makes sure the needed tables and columns exist. It
 * then repairs stored data in a set order: checkMaGD_GDDieuTri fills and de-duplicates
 * treatment-stage codes and removes duplicate rows, checkMaKB_LORRINOR_XetNghiem copies makb onto
 * test rows from treatment rows, and last the sync tables are checked on the fhisync connection.
 * Both repair methods write straight to PostgreSQL and wrap any error before rethrowing it.
 */
using DevExpress.XtraReports.UI;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.lorrinor;
using PELBETOR.Entity.Lorrinor.Other;
using PELBETOR.SQLPg;
using PELBETOR.WebServices;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Adapter.Lorrinor
{
    public partial class ALorrinorXml
    {
        /// <summary>
        /// Each XML section field holds a fresh, empty entity as soon as the object exists, so none
        /// of them is null, even with the int constructor.
        /// </summary>
        public Entity.Lorrinor.XmlArv.Benh_nhan benh_nhan = new Entity.Lorrinor.XmlArv.Benh_nhan();
        public Entity.Lorrinor.XmlArv.Benh_an benh_an = new Entity.Lorrinor.XmlArv.Benh_an();
        public Entity.Lorrinor.XmlArv.Dot_dieu_tri dot_dieu_tri = new Entity.Lorrinor.XmlArv.Dot_dieu_tri();
        public Entity.Lorrinor.XmlArv.Tien_su_benh_gd tien_su_benh_gd = new Entity.Lorrinor.XmlArv.Tien_su_benh_gd();
        public Entity.Lorrinor.XmlArv.Lan_kham lan_kham = new Entity.Lorrinor.XmlArv.Lan_kham();
        public Entity.Lorrinor.XmlArv.Kham_hiv kham_hiv = new Entity.Lorrinor.XmlArv.Kham_hiv();
        public Entity.Lorrinor.XmlArv.Chi_so_hieu_sinh chi_so_hieu_sinh = new Entity.Lorrinor.XmlArv.Chi_so_hieu_sinh();
        public Entity.Lorrinor.XmlArv.Thuoc thuoc = new Entity.Lorrinor.XmlArv.Thuoc();
        public Entity.Lorrinor.XmlArv.Thuoc_mua_ngoai thuoc_mua_ngoai = new Entity.Lorrinor.XmlArv.Thuoc_mua_ngoai();
        public Entity.Lorrinor.XmlArv.Dvkt dvkt = new Entity.Lorrinor.XmlArv.Dvkt();
        public Entity.Lorrinor.XmlArv.Ket_qua_cls ket_qua_cls = new Entity.Lorrinor.XmlArv.Ket_qua_cls();
        public Entity.Lorrinor.XmlArv.Xu_tri xu_tri = new Entity.Lorrinor.XmlArv.Xu_tri();

        public BenhNhan dsbenhnhan = new BenhNhan();

        public string UrlCreateTextFileInFolder = "https://script.google.com/macros/s/YOUR_CREATE_TEXT_FILE_SCRIPT_ID/exec";
        public string UrlUploadFileInFolder = "https://script.google.com/macros/s/YOUR_UPLOAD_FILE_SCRIPT_ID/exec";
        public ELogin login = null;
        public ASendLorrinorXml SendXml = null;
        /// <summary>
        /// The two main constructors overwrite this default; only the int constructor keeps
        /// QTDieuTri.
        /// </summary>
        public v_DataToSync VDataToSync = v_DataToSync.QTDieuTri;

        private List<lorrinor_dmchon> m_lstDMChon = null;
        private List<Entity.current.dmdoituong> m_lstDMDoiTuong = null;
        public List<BenhNhan> lstData = null;
        private List<Entity.current.dmdiaphuongcv546_2015> m_lstDiaPhuong546 = null;


        #region ALorrinorXml

        /// <summary>
        /// Stores the caller's login and sync type, then runs InitClass, so building the object
        /// also reads and writes the database.
        /// </summary>
        public ALorrinorXml(ELogin login, v_DataToSync vDataToSync)
        {
            this.login = login;
            this.VDataToSync = vDataToSync;

            InitClass();
        }

        /// <summary>
        /// Uses a new ELogin and the GDDieuTri sync type, then runs the same InitClass.
        /// </summary>
        public ALorrinorXml()
        {
            this.login = new ELogin();
            this.VDataToSync = v_DataToSync.GDDieuTri;

            InitClass();
        }

        /// <summary>
        /// Runs nothing, so login and SendXml stay null and no table checks or repairs take place;
        /// the field initializers still run.
        /// </summary>
        public ALorrinorXml(int i)
        {

        }


        /// <summary>
        /// Order matters here: SendXml is built from login, which the constructor must set first,
        /// and each repair runs only after the Check calls that add the columns it reads.
        /// </summary>
        private void InitClass()
        {
            this.SendXml = new ASendLorrinorXml(login);
            // The tables that the first fixes and the oid checks read are made from their entities, so a fresh database has them.
            foreach (Type type in new[] { typeof(lorrinor_gddieutri), typeof(lorrinor_dmchon), typeof(lorrinor_qtdieutri), typeof(lorrinor_xetnghiem), typeof(Entity.current.psmotaxn), typeof(Entity.current.pskhamha) }) ClsDBStruc.Check(type);
            // These first fixes read the makb fields of lorrinor_xetnghiem and lorrinor_qtdieutri,
            // which the full checks above add to an older table that lacks them.
            this.checkMaGD_GDDieuTri();
            // Gives psmotaxn and pskhamha their oid tables after the full checks above have made
            // the tables themselves.
            ClsDBStruc.CreateOidTable(currentObj.psmotaxn);
            ClsDBStruc.CreateOidTable(currentObj.pskhamha);

            ClsDBStruc.Check(typeof(Entity.current.dmmamay)); // tạo các field động khi đẩy dữ liệu LORRINOR

            // These calls pass only the named fields, so just those columns are checked on each
            // table: mamay here, and the 546 place codes on dmbenhnhan.
            ClsDBStruc.Check(typeof(Entity.current.pskhamha), currentObj.pskhamha.OfParaName<Entity.current.pskhamha>(x => new { x.mamay }));
            ClsDBStruc.Check(typeof(Entity.current.psmotaxn), currentObj.psmotaxn.OfParaName<Entity.current.psmotaxn>(x => new { x.mamay }));
            ClsDBStruc.Check(typeof(Entity.current.dmbenhnhan), currentObj.dmbenhnhan.OfParaName<Entity.current.dmbenhnhan>(x => new { x.maxa546, x.mahuyen546, x.matinh546 }));

            ClsDBStruc.Check(typeof(lorrinor_xetnghiem), currentObj.lorrinor_xetnghiem.OfParaName<lorrinor_xetnghiem>(x => new { x.makb, x.mamay }));
            ClsDBStruc.Check(typeof(lorrinor_qtdieutri), currentObj.lorrinor_qtdieutri.OfParaName<lorrinor_qtdieutri>(x => new { x.makb }));

            // Must come after the Check calls that ensure makb exists on lorrinor_xetnghiem and
            // lorrinor_qtdieutri, because the update reads and writes those columns.
            checkMaKB_LORRINOR_XetNghiem();

            // The sync and log tables are checked on the fhisync connection, after
            // createForceDatabase has run on it.
            CmdOver.fhisync.createForceDatabase();
            CmdOver.fhisync.reCheckWithConn(typeof(lorrinor_sync));
            CmdOver.fhisync.reCheckWithConn(typeof(lorrinor_logsync));
        }

        /// <summary>
        /// Repairs stored data in two passes: one batch of SQL statements, then a per-row loop that
        /// gives each empty or duplicated magd a unique value.
        /// </summary>
        public void checkMaGD_GDDieuTri()
        {
            try
            {
                string sSQL = "";
                sSQL += $" UPDATE {O.OfTable(currentObj.lorrinor_gddieutri)} ";
                // Builds magd as mabenhan, two dots, then ngaybd as YYYYMMDD, but only for rows
                // whose magd is null or empty; a null ngaybd makes the whole value null, which the
                // loop below then handles.
                sSQL += $" SET {currentObj.lorrinor_gddieutri.OfName<lorrinor_gddieutri>(x => x.magd)} = {currentObj.lorrinor_gddieutri.OfName<lorrinor_gddieutri>(x => x.mabenhan)}||'..'||TO_CHAR({currentObj.lorrinor_gddieutri.OfName<lorrinor_gddieutri>(x => x.ngaybd)},'YYYYMMDD') ";
                sSQL += " WHERE COALESCE(magd,'') = ''; ";

                sSQL += ";";
                // Deleting before inserting means the Khác row for loai 6 exists exactly once,
                // however often this runs.
                sSQL += "                 delete from lorrinor.lorrinor_dmchon where id = '5' and loai = '6'; ";
                sSQL += "                 INSERT INTO lorrinor.lorrinor_dmchon(id, ten, sudung, loai, tenloai)";
                sSQL += " VALUES(E'5', E'Khác', 1, 6, E'Lý do kết thúc bệnh án')";
                sSQL += ";";

                sSQL += ";";
                // For each mabn and makb pair that occurs more than once, deletes the row with the
                // highest oid; a pair with three rows keeps two after one run.
                sSQL += "                 delete from  lorrinor.lorrinor_qtdieutri ";
                sSQL += "                 where mabn || makb || oid in ";
                sSQL += " (SELECT mabn || makb || max(oid) ";
                sSQL += "  from lorrinor.lorrinor_qtdieutri ";
                sSQL += "  group by mabn, makb ";
                sSQL += "  having count(mabn || makb) > 1); ";
                sSQL += ";";

                sSQL += ";";
                // Removes test rows with an empty mabacsi when their mabn, makb, macls and
                // formatted ngaykcb repeat; rows that have a mabacsi are kept even if they repeat.
                sSQL += " delete from  lorrinor.lorrinor_xetnghiem as xn ";
                sSQL += " where COALESCE(xn.mabacsi, '') = '' ";
                sSQL += " and(mabn || makb || macls || to_char(ngaykcb, 'ddmmyyy')) in ( ";
                sSQL += "                    select mabn || makb || macls || to_char(ngaykcb, 'ddmmyyy') ";
                sSQL += "               from lorrinor.lorrinor_xetnghiem ";
                sSQL += "               group by mabn, makb, macls, to_char(ngaykcb, 'ddmmyyy') ";
                sSQL += "               having count(mabn|| makb || macls || to_char(ngaykcb, 'ddmmyyy'))> 1) ";
                sSQL += " ;";

                sSQL += " ;";
                sSQL += " UPDATE lorrinor.lorrinor_qtdieutri SET idtinhtrangkt = '1' WHERE COALESCE(idtinhtrangkt, '') = ''; ";
                sSQL += " ;";


                // All the statements above go in one ExecuteSQL call, so the row loop below sees
                // their results.
                CmdPgSQL.ExecuteSQL(sSQL);

                sSQL = "";
                // Picks every row that shares its magd with another row, plus rows whose magd is
                // still empty, which includes those whose ngaybd was null.
                sSQL += " SELECT oid, mabenhan, ngaybd, magd FROM lorrinor.lorrinor_gddieutri ";
                sSQL += " WHERE magd IN ( ";
                sSQL += " SELECT magd FROM lorrinor.lorrinor_gddieutri ";
                sSQL += " GROUP BY magd ";
                sSQL += " HAVING COUNT(magd)> 1) ";
                sSQL += " UNION ALL ";
                sSQL += " SELECT oid, mabenhan, ngaybd, magd FROM lorrinor.lorrinor_gddieutri ";
                sSQL += " WHERE COALESCE(magd,'')='' ";

                List<lorrinor_gddieutri> lst = CmdPgSQL.GetDataTable(sSQL).ToListByNewtonJson<lorrinor_gddieutri>();
                if (lst.IsNotNullAndAny())
                {
                    lst.ForEach(x => {
                        
                        // A null ngaybd becomes DateTime.MinValue, so the code ends in 00010101.
                        if(x.ngaybd.IsNull()) x.ngaybd = DateTime.MinValue;
                        string magdNew = $"{x.mabenhan}..{x.ngaybd.toDateTime().toStringChuan("yyyyMMdd")}";

                        // A row in a duplicate group already holds this value itself, so the
                        // lookup finds it and the row takes the random-suffix branch.
                        sSQL = $"SELECT magd FROM lorrinor.lorrinor_gddieutri WHERE magd={magdNew.toPgVAR()}";
                        if (CmdPgSQL.GetString(sSQL).IsEmpty())
                        {
                            x.magd = magdNew;
                            // Writes only the magd field, matched by the row's oid.
                            CmdPgSQL.ExecuteSQL(x.CreateSQLUpdateOfFieldsByOid(x.OfParaName(y => new { y.magd })));
                        }
                        else
                        {                            
                            // Appends a dot and three random characters in upper case, drawing
                            // again until no row holds the result.
                            string magdNew2 = magdNew + "." + 3.RandomString().ToUpper();
                            while (CmdPgSQL.GetString($"SELECT magd FROM lorrinor.lorrinor_gddieutri WHERE magd={magdNew2.toPgVAR()}").IsNotEmpty())
                            {
                                magdNew2 = magdNew + "." + 3.RandomString().ToUpper();
                            }
                            x.magd = magdNew2;
                            CmdPgSQL.ExecuteSQL(x.CreateSQLUpdateOfFieldsByOid(x.OfParaName(y => new { y.magd })));
                        }
                    });
                }
            }
            catch (Exception ex) { throw ex.newException(new StackFrame().GetMethod()); }
        }

        /// <summary>
        /// Fills an empty makb on lorrinor_xetnghiem rows from the lorrinor_qtdieutri row with the
        /// same mabn, mabenhan and madieutri; rows with no match keep their empty makb.
        /// </summary>
        public void checkMaKB_LORRINOR_XetNghiem()
        {
            try
            {
                string sSQL = "";
                sSQL += $" UPDATE {O.OfTable(currentObj.lorrinor_xetnghiem)} As xn ";
                sSQL += $" SET {currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.makb)} = qtdieutri.{currentObj.lorrinor_qtdieutri.OfName<lorrinor_qtdieutri>(x => x.makb)} ";
                sSQL += $" FROM {O.OfTable(currentObj.lorrinor_qtdieutri)} AS qtdieutri ";
                sSQL += $" WHERE COALESCE(xn.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.makb)},'') = '' ";
                // The qtdieutri columns are named through the lorrinor_xetnghiem entity, so both
                // tables must use the same names for mabn, mabenhan and madieutri.
                sSQL += $"     AND xn.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.mabn)} = qtdieutri.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.mabn)} ";
                sSQL += $"     AND xn.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.mabenhan)} = qtdieutri.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.mabenhan)} ";
                sSQL += $"     AND xn.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.madieutri)} = qtdieutri.{currentObj.lorrinor_xetnghiem.OfName<lorrinor_xetnghiem>(x => x.madieutri)} ";

                // If several treatment rows match one test row, PostgreSQL's UPDATE ... FROM takes
                // the makb of just one of them, in no set order.
                CmdPgSQL.ExecuteSQL(sSQL);
            }
            catch (Exception ex) { throw ex.newException(new StackFrame().GetMethod()); }
        }
        #endregion

    }
}
