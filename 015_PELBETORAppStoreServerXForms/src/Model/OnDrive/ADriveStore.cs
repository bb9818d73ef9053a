using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Model.OnDrive.Entity;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PELBETOR.Model.OnDrive.Adapter
{
    /// <summary>The app-store servers: one entry for each connection that ClsPostgres.Heroku/ElephantSQL.OnWeb list.</summary>
    public static class ADriveStore
    {
        /// <summary>
        /// Filled on first use only; later reads return the same list and its edited entries.
        /// </summary>
        static List<EDataOnDrive> _lstDriveStore = null;

        public static List<EDataOnDrive> lstDriveStore
        {
            get
            {
                if (_lstDriveStore.IsNull())
                    _lstDriveStore = Servers(typeof(PELBETOR.ClsPostgres.Heroku.OnWeb), OnWeb.Heroku)
                        .Concat(Servers(typeof(PELBETOR.ClsPostgres.ElephantSQL.OnWeb), OnWeb.ElephantSQL)).ToList();
                return _lstDriveStore;
            }
        }

        /// <summary>
        /// Every public static property of the type counts as one server: its name becomes Name and
        /// its value, cast to string, becomes Connection.
        /// </summary>
        static IEnumerable<EDataOnDrive> Servers(Type typeOnWeb, OnWeb onWeb)
        {
            return typeOnWeb.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Select(p => new EDataOnDrive { OnWeb = onWeb.ToString(), Name = p.Name, Connection = (string)p.GetValue(null) });
        }

        public static NpgsqlConnection newConn(EDataOnDrive item)
        {
            // Every OnWeb other than ElephantSQL is opened through the Heroku connection.
            return item.OnWeb.ToEnum<OnWeb>() == OnWeb.ElephantSQL
                ? PELBETOR.ClsPostgres.ElephantSQL.ClsElephantSQL.newConn(item.Connection)
                : PELBETOR.ClsPostgres.Heroku.connHeroku.newConn(item.Connection);
        }

        /// <summary>Xóa thông tin kho ứng dụng trên mọi máy chủ và trong danh sách.</summary>
        public static void resetDriveStore(Form form)
        {
            try
            {
                int iCount = 0;
                // A server's fields are cleared only after its delete ran. If one server fails,
                // the loop stops: earlier servers are already cleared and later ones are
                // untouched.
                foreach (var item in lstDriveStore)
                {
                    // Numbered from 1, so the last message reads Count/Count.
                    XWait.wait("Đang xóa {0}/{1}...".toVFormat(++iCount, lstDriveStore.Count), form);
                    CmdPgSQLConn.ExecuteSQL(CmdSQL.getCMDDeleteAllRecord(item), newConn(item), null);
                    item.v_AppStore = "";
                    item.json = "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), form);
            }
        }
    }
}
