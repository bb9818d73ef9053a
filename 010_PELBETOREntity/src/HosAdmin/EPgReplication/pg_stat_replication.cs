/*
 * Maps one row of PostgreSQL's pg_stat_replication view, which reports each standby's streaming
 * replication state. Apart from the two IDs and backend_start, every column is held as text.
 */
using System;

namespace PELBETOR.Entity.HosAdmin.EPgReplication
{
    public class pg_stat_replication
    {
        public Int64 pid { get; set; }
        public Int64 usesysid { get; set; }
        public string postgres { get; set; }
        public string application_name { get; set; }
        public string client_addr { get; set; }
        public string client_hostname { get; set; }
        public string client_port { get; set; }
        public DateTime backend_start { get; set; }
        public string backend_xmin { get; set; }
        public string state { get; set; }
        /// <summary>
        /// LSN values come as text in the hexadecimal X/Y form, so lag in bytes has to be computed
        /// by parsing them rather than by comparing strings.
        /// </summary>
        public string sent_lsn { get; set; }
        public string write_lsn { get; set; }
        public string flush_lsn { get; set; }
        public string replay_lsn { get; set; }
        public string write_lag { get; set; }
        public string flush_lag { get; set; }
        public string replay_lag { get; set; }
        public string sync_priority { get; set; }
        public string sync_state { get; set; }
    }
}
