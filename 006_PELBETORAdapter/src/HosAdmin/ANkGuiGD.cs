/*
 * Reads nkguigiamdinh rows whose ngaygui falls in the login's report period from the
 * CmdOver.OverData database into lstData. The constructor runs createForceDatabase and the table
 * check for nkguigiamdinh before any query. xSQLNkGuiGD builds the SQL that loadData executes, and
 * failures are rethrown wrapped with the method that raised them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ANkGuiGD
    {
        public PELBETOR.Entity.Common.ELogin login = null;
        public PELBETOR.Entity.current.nkguigiamdinh nkguigiamdinh = new PELBETOR.Entity.current.nkguigiamdinh();

        public ANkGuiGD(PELBETOR.Entity.Common.ELogin login)
        {
            this.login = login;
            // Runs on every construction: the database step first, then the entity type check, so
            // both have happened before loadData can be called.
            PELBETOR.ClsPostgres.CmdOver.OverData.createForceDatabase();
            PELBETOR.ClsPostgres.CmdOver.OverData.check(typeof(PELBETOR.Entity.current.nkguigiamdinh));
        }

        public string xSQLNkGuiGD()
        {
            try
            {
                string sql = "";
                sql += " SELECT  {0}, ".toVFormat((nkguigiamdinh.ListPropertyHaveGroupName()).toJoinSQLSelect("nk"));
                // The generated select list ends with a comma, and this constant column closes it.
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS nk ".toVFormat((nkguigiamdinh.OfTable()));
                // The report-period condition is applied to the ngaygui column under the nk alias.
                sql += " WHERE {0} ".toVFormat((this.login.timeBC.xCreateConditionLoaiBC("nk." + PELBETOR.Common.O.OfCol(() => nkguigiamdinh.ngaygui), "", "")));
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<PELBETOR.Entity.current.nkguigiamdinh> lstData { get; set; }

        public void loadData(Form parentControl = null)
        {
            try
            {
                // Cleared first, so a failed read leaves null instead of the earlier result.
                lstData = null;
                var dt = PELBETOR.ClsPostgres.CmdOver.OverData.GetDataTable(this.xSQLNkGuiGD());
                this.lstData = dt.ToList<PELBETOR.Entity.current.nkguigiamdinh>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }
    }
}
