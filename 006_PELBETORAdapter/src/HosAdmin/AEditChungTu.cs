/*
 * Reads chungtu rows with xoa = 0 and noitru = 1 for the login's report period into lstData.
 * xSQLChungTu builds the SELECT. It takes the table name from O.OfTable and the period condition
 * from login.timeBC.xCreateConditionLoaiBC over ngayhd, thangkt and namkt. loadData runs that SQL
 * through CmdPgSQL.GetDataTable and converts the rows. login must be set before either method is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.current;
using PELBETOR.Common;
using PELBETOR.Entity;
using Npgsql;
using NpgsqlTypes;
using PELBETOR.Entity.Common;
using System.Linq;
using System.Xml.Xsl;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using System.Net.Http;

namespace PELBETOR.Adapter.HosAdmin
{
    public class AEditChungTu
    {
        public ELogin login = null;
        public AEditChungTu(ELogin login)
        {
            this.login = login;
        }
        public string xSQLChungTu()
        {
            try
            {
                string cmd = "";
                cmd += " SELECT  oid, ct.*, ";
                cmd += "         '' AS chuan_sql ";
                cmd += " FROM {0} AS ct ".toVFormat(O.OfTable(currentObj.chungtu));
                cmd += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("ct.ngayhd", "ct.thangkt", "ct.namkt"));
                cmd += "     AND ct.xoa = 0 ";
                cmd += "     AND ct.noitru = 1 ";
                return cmd;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        public List<chungtu> lstData { set; get; }
        public void loadData()
        {
            try
            {
                // Clearing lstData first means that a failing query or conversion leaves callers
                // with null rather than the rows from an earlier call.
                lstData = null;
                DataTable sdt = CmdPgSQL.GetDataTable(xSQLChungTu());
                lstData = sdt.ToList<chungtu>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }


    }
}
