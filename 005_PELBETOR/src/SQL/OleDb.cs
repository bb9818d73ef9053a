/*
 * Runs a SQL text against a password-protected Access database file through the Jet 4.0 OLE DB
 * provider and returns the resulting rows as a new DataTable. GetDatatable builds the connection
 * string with CreateConnectionString, opens the connection, and has an OleDbDataAdapter fill the
 * table. The connection is disposed when its using block ends, and any exception goes back to the
 * caller. PasswordChamcongObvoLio supplies a fixed password string that callers can pass in.
 */
using PELBETOR.Common;
using System;
using System.Data;

namespace PELBETOR.SQL
{
    public static class OleDb
    {
        public static String PasswordChamcongObvoLio { get { return "<password>"; } }

        public static DataTable GetDatatable(string pathAccessFile, string password, string sSQL)
        {
             try
             {
                System.Data.DataTable table = new System.Data.DataTable();
                // The using block disposes the connection both after a successful Fill and when
                // Open or Fill throws.
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(CreateConnectionString(pathAccessFile, password)))
                {
                    System.Data.OleDb.OleDbCommand cmd=new System.Data.OleDb.OleDbCommand(sSQL,conn);
                    try
                    {
                        conn.Open();
                        using (System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter())
                        {
                            da.SelectCommand = cmd;
                            da.Fill(table);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return table;
            }
            catch (Exception e)
            {
                throw e;
            }
        } 

        /// <summary>
        /// Values are concatenated as given, with the password as the last key and no trailing
        /// semicolon; for example, path C:\a.mdb and password pw give
        /// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\a.mdb;Persist Security Info=True;Jet
        /// OLEDB:Database Password=pw".
        /// </summary>
        static string CreateConnectionString(string pathAccessFile, string password)
        {
            string str_Connection = "";
            str_Connection = str_Connection + "Provider=Microsoft.Jet.OLEDB.4.0;";
            str_Connection = (String)str_Connection + "Data Source=" + pathAccessFile + ";";
            str_Connection = str_Connection + "Persist Security Info=True;";
            str_Connection = (String)str_Connection + "Jet OLEDB:Database Password=" + password;
            return str_Connection;
        }
    }
}
