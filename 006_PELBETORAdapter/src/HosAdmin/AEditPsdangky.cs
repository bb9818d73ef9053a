/*
 * Reads psdangky rows for the login's report period that carry a maba value into lstData.
 * xSQLPsdangky builds the SELECT with the period condition from login.timeBC over ngaydk, thangkt
 * and namkt. loadData runs it through CmdPgSQL.GetDataTable and converts the rows. login must be
 * set first.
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
    public class AEditPsdangky
    {
        public ELogin login = null;
        public AEditPsdangky(ELogin login)
        {
            this.login = login;
        }
        public string xSQLPsdangky()
        {
            try
            {
                string cmd = "";
                cmd += " SELECT  dk.*, ";
                cmd += "         '' AS chuan_sql ";
                cmd += " FROM {0} AS dk ".toVFormat(O.OfTable(currentObj.psdangky));
                cmd += " WHERE {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt"));
                // Rows with a null or empty maba are left out, because COALESCE maps null to '',
                // which then fails the <> '' test.
                cmd += "     AND COALESCE(dk.maba,'') <> '' ";
                return cmd;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        public List<psdangky> lstData { set; get; }
        public void loadData()
        {
            try
            {
                // lstData stays null while the query runs, so a failure leaves it null instead of
                // holding stale rows.
                lstData = null;
                DataTable sdt = CmdPgSQL.GetDataTable(xSQLPsdangky());
                lstData = sdt.ToList<psdangky>();
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }


    }
}
