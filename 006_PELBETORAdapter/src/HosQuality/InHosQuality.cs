/*
 * Serves quality-survey data from the separate hosquality PostgreSQL connection. When that
 * connection exists, the constructor creates the database and checks the four survey tables. Three
 * catalog lists (topics, votes, vote details) are cached in fields and loaded on first read.
 * LoadVotes reads the votecenter rows inside a date range, optionally narrowed to chosen topics
 * and votes.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Entity.HosQuality;
using PELBETOR.Entity.HosQuality.RooDb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using Roo.Exe;
using PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.HosQuality
{
    public class InHosQuality
    {
        #region "Properties"
        public Option Option { get; set; }
        public CmdPgSQLOver PgConn { get; set; }

        /// <summary>
        /// Topic cache. It is filled by Getdmtopic, which the getter calls whenever the cache is
        /// null or empty.
        /// </summary>
        private List<dmtopic> _dsdmtopic = null;
        public List<dmtopic> Dsdmtopic
        {

            get
            {
                // An empty result does not count as cached, so an empty table is queried again on
                // every read of the property.
                if (Lamdba.IsNullOrNotAny(this._dsdmtopic))
                {
                    this.Getdmtopic();
                }
                return this._dsdmtopic;
            }
        }

        /// <summary>
        /// Vote cache, filled the same way through Getdmvote.
        /// </summary>
        private List<dmvote> _dsdmvote = null;
        public List<dmvote> Dsdmvote
        {

            get
            {
                if (Lamdba.IsNullOrNotAny(this._dsdmvote))
                {
                    this.Getdmvote();
                }
                return this._dsdmvote;
            }
        }

        /// <summary>
        /// Vote-detail cache, filled the same way through Getdmvotedetail.
        /// </summary>
        private List<dmvotedetail> _dsdmvotedetail = null;
        public List<dmvotedetail> Dsdmvotedetail
        {

            get
            {
                if (Lamdba.IsNullOrNotAny(this._dsdmvotedetail))
                {
                    this.Getdmvotedetail();
                }
                return this._dsdmvotedetail;
            }
        }

        /// <summary>
        /// Holds an empty instance whose type supplies the table name for queries; the constructor
        /// sets it.
        /// </summary>
        public dmtopic Edmtopic { get; set; }

        public dmvote Edmvote { get; set; }

        public dmvotedetail Edmvotedetail { get; set; }

        public votecenter Evotecenter { get; set; }
        #endregion
        public InHosQuality()
        {
            this.Edmtopic = new dmtopic();
            this.Edmvote = new dmvote();
            this.Edmvotedetail = new dmvotedetail();
            this.Evotecenter = new votecenter();


            // The option and the connection are read once here, so changing them later requires a
            // new instance.
            this.Option = HisObj.GetOptionHosQuality();
            PgConn = CmdOver.hosquality;
            // Without the hosquality connection, the database and table checks are skipped.
            if (PgConn.IsNotNull())
            {
                PgConn.createForceDatabase();
                new PgCheckType(PgConn, typeof(dmtopic)).CheckPgTable();
                new PgCheckType(PgConn, typeof(dmvote)).CheckPgTable();
                new PgCheckType(PgConn, typeof(dmvotedetail)).CheckPgTable();
                new PgCheckType(PgConn, typeof(votecenter)).CheckPgTable();
            }


        }



        /// <summary>
        /// Reloads every vote from PgConn and replaces the cache, so calling it directly also
        /// refreshes Dsdmvote.
        /// </summary>
        public List<dmvote> Getdmvote()
        {
            try
            {
                _dsdmvote = findEntity.FindListBy<dmvote>(PgConn
                   , v_Compare.like
                   , v_Datetime.Equal
                   );
                return _dsdmvote;
            }
            catch (Exception ex)
            {

                throw Utils.LogException(ex, "", new StackFrame().GetMethod());
            }

        }

        /// <summary>
        /// Reloads every vote detail and replaces the cache behind Dsdmvotedetail.
        /// </summary>
        public List<dmvotedetail> Getdmvotedetail()
        {
            try
            {
                _dsdmvotedetail = findEntity.FindListBy<dmvotedetail>(PgConn
                   , v_Compare.like
                   , v_Datetime.Equal
                   );
                return _dsdmvotedetail;
            }
            catch (Exception ex)
            {

                throw Utils.LogException(ex, "", new StackFrame().GetMethod());
            }

        }

        /// <summary>
        /// Reloads every topic and replaces the cache behind Dsdmtopic.
        /// </summary>
        public List<dmtopic> Getdmtopic()
        {
            try
            {
                _dsdmtopic = findEntity.FindListBy<dmtopic>(PgConn
                   , v_Compare.like
                   , v_Datetime.Equal
                   );
                return _dsdmtopic;
            }
            catch (Exception ex)
            {

                throw Utils.LogException(ex, "", new StackFrame().GetMethod());
            }

        }







        #region "Load"


        /// <summary>
        /// Builds one query over votecenter. The datecreate range is always applied, and each id
        /// list adds an IN filter only when it is non-null and non-empty, so passing null for both
        /// returns every vote in the range.
        /// </summary>
        public List<votecenter> LoadVotes(DateTime tuNgay, DateTime denNgay, List<dmtopic> dmtopics, List<dmvote> dmvotes)
        {
            try
            {
                string strSql = "";
                strSql += $" SELECT oid, * FROM {O.OfTable(this.Evotecenter)} ";
                strSql += " WHERE 1=1 ";
                strSql += $"     AND {nameof(votecenter.datecreate).toSQLBetweenEqualDate(tuNgay, denNgay)} ";

                if (dmtopics.IsNotNullAndAny())
                {
                    // For each topic, a null idtopic becomes empty and single quotes are doubled;
                    // addBothfixString and toJoin then build the comma-separated IN list.
                    strSql += " AND idtopic IN (" + dmtopics.Select(x => (x.idtopic ?? "").Replace("'", "''").addBothfixString("'")).toJoin(",") + ") ";
                }



                if (dmvotes.IsNotNullAndAny())
                {
                    // Vote ids get the same null and quote handling as the topic ids above.
                    strSql += " AND idvote IN (" + dmvotes.Select(x => (x.idvote ?? "").Replace("'", "''").addBothfixString("'")).toJoin(",") + ") ";
                }

                // Runs on the hosquality connection, not on the CmdPgSQL connection that the
                // printer classes use.
                DataTable dataTable = this.PgConn.GetDataTable(strSql);

                return dataTable.ToListByNewtonJson<votecenter>();
            }
            catch (Exception exn)
            {

                throw exn.LogException(new StackFrame().GetMethod());
            }
        }



        #endregion  

    }



}
