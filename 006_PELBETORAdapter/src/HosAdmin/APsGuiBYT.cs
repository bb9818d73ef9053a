/*
 * Loads psguibyt rows whose ngaygui lies in the login's report period from the CmdOver.OverData
 * database into lstData, showing a wait indicator during the read. The constructor prepares that
 * database and checks the psguibyt type before use. xSQLPsGuiBYT builds the query that loadData
 * executes, and failures are rethrown wrapped with the method that raised them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosAdmin
{
    public class APsGuiBYT
    {
        public PELBETOR.Entity.Common.ELogin login = null;
        /// <summary>
        /// Template instance whose table name, column list and ngaygui column name feed the query.
        /// Its field values are not read.
        /// </summary>
        public PELBETOR.Entity.current.psguibyt psguiBYT = new PELBETOR.Entity.current.psguibyt();

        public APsGuiBYT(PELBETOR.Entity.Common.ELogin login)
        {
            this.login = login;
            PELBETOR.ClsPostgres.CmdOver.OverData.createForceDatabase();
            PELBETOR.ClsPostgres.CmdOver.OverData.check(typeof(PELBETOR.Entity.current.psguibyt));
        }

        public string xSQLPsGuiBYT()
        {
            try
            {
                string sql = "";
                sql += " SELECT  {0}, ".toVFormat((psguiBYT.ListPropertyHaveGroupName()).toJoinSQLSelect("ps"));
                // The constant column closes the select list after the trailing comma of the
                // generated columns.
                sql += "         '' AS chuan_sql ";
                sql += " FROM {0} AS ps ".toVFormat((psguiBYT.OfTable()));
                sql += " WHERE {0} ".toVFormat((this.login.timeBC.xCreateConditionLoaiBC("ps." + PELBETOR.Common.O.OfCol(() => psguiBYT.ngaygui), "", "")));
                return sql;
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        public List<PELBETOR.Entity.current.psguibyt> lstData { get; set; }

        /// <summary>
        /// The wait indicator is closed both on success and when an exception is thrown.
        /// </summary>
        public void loadData(Form parentControl = null)
        {
            try
            {
                // lstData is reset before the wait indicator opens, so a read that throws leaves
                // it null.
                lstData = null;
                XWait.wait("Đang lấy dữ liệu đã gửi BYT.", parentControl);
                var dt = PELBETOR.ClsPostgres.CmdOver.OverData.GetDataTable(this.xSQLPsGuiBYT());
                this.lstData = dt.ToList<PELBETOR.Entity.current.psguibyt>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new System.Diagnostics.StackFrame().GetMethod());
            }
            finally
            {
                XWait.nowait(parentControl);
            }
        }
    }
}
