/*
 * Keeps a daily queue of entries per unit in PostgreSQL and hands out queue numbers, status
 * changes and print counts. Every query is scoped by Donvi and by today's date. An option read
 * from a JSON config code can replace Donvi with the active unit code and list the units that
 * share one machine. Each of those units gets its own AOuttv instance, and so does its priority
 * queue, which is a sibling instance keyed by Donvi plus ".uutien". Queue numbers come from the
 * highest number among today's rows. When there are none, the outtv_sothutu table supplies the
 * last number issued for that unit and day.
 */
using Newtonsoft.Json;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Enum.HosPrinter.Outtv;
using PELBETOR.Entity.HosPrinter;
using PELBETOR.SQLPg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

namespace PELBETOR.Adapter.HosPrinter
{
    public class AOuttv
    {
        /// <summary>
        /// Priority queue of this unit, created on first use. It does not check the DB structure
        /// and shares this instance's Option. Its rows differ only by the donvi value: for example,
        /// "KB1" becomes "KB1.uutien".
        /// </summary>
        public AOuttv Uutien
        {
            get
            {
                if (m_Uutien.IsNull()) m_Uutien = new AOuttv(Donvi + ".uutien", false, Option);
                return m_Uutien;
            }
        }

        /// <summary>
        /// Null until LoadTargetDonvis runs, either directly or through GetNextSothutus.
        /// </summary>
        public List<AOuttv> TargetDonvis
        {
            get
            {
                return m_TargetDonvis;
            }
        }

        /// <summary>
        /// Reading Option may call LoadOption first. When several units are configured for this
        /// machine, each one gets a new instance sharing the same Option. Otherwise the list holds
        /// only this instance.
        /// </summary>
        public void LoadTargetDonvis()
        {
            var multiDonvis = Option.getOneMachineMultiDonvis();
            if (multiDonvis.IsNotNullAndAny())
            {
                m_TargetDonvis = multiDonvis.Select(x => new AOuttv(x, false, Option)).ToList();
            }
            else
            {
                m_TargetDonvis = new List<AOuttv>() { this };
            }
        }

        /// <summary>
        /// Does nothing if the targets are not loaded yet or the choice list is null or empty.
        /// Names that match no target are ignored. If none match, the list becomes empty.
        /// </summary>
        public void SetChooseTargetDonvis(List<string> choosenTargets)
        {
            if (m_TargetDonvis.IsNull()) return;
            if (choosenTargets.IsNotNullAndAny() == false) return;
            m_TargetDonvis = m_TargetDonvis.Where(x => choosenTargets.Where(y => x.Donvi == y).Any()).ToList();
        }

        /// <summary>
        /// Loads the targets if needed and runs one MAX query per target. With isUuTien the keys
        /// are each target's Uutien instance, so the numbers come from the priority queues.
        /// </summary>
        public Dictionary<AOuttv, decimal> GetNextSothutus(bool isUuTien)
        {
            if (m_TargetDonvis.IsNull()) LoadTargetDonvis();
            if (isUuTien == false) return TargetDonvis.ToDictionary(x => x, y => y.GetNextSothutu());
            else return TargetDonvis.ToDictionary(x => x.Uutien, y => y.Uutien.GetNextSothutu());
        }

        /// <summary>
        /// Returns the unit whose next number is lowest: for {A:5, B:3} it returns B. OrderBy is
        /// stable, so a tie goes to the earlier target. First throws when the target list is empty,
        /// for example after SetChooseTargetDonvis matched nothing.
        /// </summary>
        public AOuttv GetMinNextSothutu(bool isUuTien)
        {
            var ordered = GetNextSothutus(isUuTien).OrderBy(x => x.Value);
            return ordered.First().Key;
        }

        /// <summary>
        /// Unit code written into the donvi filter of every statement. LoadOption may overwrite it.
        /// </summary>
        public string Donvi = "";
        public Entity.current.outtv Eouttv = null;
        public Entity.current.outtv_sothutu Eouttv_sothutu = null;

        private AOuttv m_Uutien = null;
        private List<AOuttv> m_TargetDonvis = null;

        /// <summary>
        /// Backing field for Option. It stays null until it is passed in or LoadOption fills it.
        /// </summary>
        private EOuttvOption fOption = null;

        /// <summary>
        /// Checks both table structures, then calls LoadOption only so it can rewrite Donvi.
        /// fOption stays null here, so the first read of Option loads the config again.
        /// </summary>
        public AOuttv(string donvi)
        {
            Donvi = donvi;
            Eouttv = new Entity.current.outtv();
            Eouttv_sothutu = new Entity.current.outtv_sothutu();
            ClsDBStruc.Check(typeof(Entity.current.outtv));
            ClsDBStruc.Check(typeof(Entity.current.outtv_sothutu));
            LoadOption();
        }

        /// <summary>
        /// LoadOption runs only when isCheckDBStruc is true, and only for its effect on Donvi; its
        /// return value is dropped. fOption comes from the parameter, and if that is null, Option
        /// loads it later.
        /// </summary>
        public AOuttv(string donvi, bool isCheckDBStruc, EOuttvOption outtvOption)
        {
            Donvi = donvi;
            Eouttv = new Entity.current.outtv();
            Eouttv_sothutu = new Entity.current.outtv_sothutu();
            if (isCheckDBStruc)
            {
                ClsDBStruc.Check(typeof(Entity.current.outtv));
                ClsDBStruc.Check(typeof(Entity.current.outtv_sothutu));
                LoadOption();
            }
            fOption = outtvOption;
        }

        public EOuttvOption LoadOption()
        {
            // The option is deserialized from a stored config code. When it is not null,
            // getMadonviActive maps the current Donvi to the active unit code.
            var option = coderun.getCode(coderun.v_coderun.printer_outtv_option).ToJsonNewtonDeSerialize<EOuttvOption>();
            if (option.IsNotNull())
            {
                Donvi = option.getMadonviActive(Donvi);
            }
            return option;
        }

        public EOuttvOption Option
        {
            get
            {
                if (fOption.IsNull()) fOption = LoadOption();
                return fOption;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: O'Neil becomes O''Neil.
        /// Null is returned as it is.
        /// </summary>
        private static string Quote(string value)
        {
            if (value == null) return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Also serves as housekeeping: every call removes this unit's rows from other days before
        /// reading. It returns today's rows, optionally filtered by mabn and id and sorted by
        /// sothutu. If nothing matches, the list is empty.
        /// </summary>
        public List<Entity.current.outtv> LoadData(string mabn = "", string id = "")
        {
            try
            {
                var now = CmdPgSQL.DATESYS;
                var ret = new List<Entity.current.outtv>();
                var strSql = "";
                // This backfill has no donvi filter, so it touches rows of every unit that lack a
                // status time.
                strSql += " UPDATE " + Eouttv.OfTable() + " SET ngaytrangthai = ngay WHERE ngaytrangthai IS NULL;";

                strSql += " DELETE FROM " + Eouttv.OfTable() + " ";
                strSql += " WHERE donvi='" + Quote(Donvi) + "' ";
                // Dates are compared as dd/MM/yyyy text, so only the calendar day counts and the
                // time of day is ignored.
                strSql += "    AND TO_CHAR(ngay,'dd/MM/yyyy')<>'" + now.toStringChuan() + "';";
                CmdPgSQL.ExecuteSQL(strSql);

                strSql = "";
                strSql += " SELECT *,oid FROM " + Eouttv.OfTable();
                strSql += " WHERE donvi='" + Quote(Donvi) + "' ";
                strSql += "    AND TO_CHAR(ngay,'dd/MM/yyyy')='" + now.toStringChuan() + "'";
                if (mabn.IsNotEmpty()) strSql += " AND mabn='" + Quote(mabn) + "'";
                if (id.IsNotEmpty()) strSql += " AND id='" + Quote(id) + "'";

                using (var dt = CmdPgSQL.GetDataTable(strSql))
                {
                    if (dt.IsRowCountGreater0())
                    {
                        ret = dt.ToListByNewtonJson<Entity.current.outtv>().OrderBy(x => x.sothutu).ToList();
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Returns the existing row for today if one matches mabn and id, so repeated calls do not
        /// create a second queue entry. A new entry starts as CHOGOITS with zero prints and the
        /// next queue number. The insert and the tracking-row refresh go in one ExecuteSQL call.
        /// </summary>
        public Entity.current.outtv Insert(Entity.current.outtv outtv)
        {
            try
            {
                if (outtv.IsNull()) return null;
                outtv.donvi = Donvi;
                var entity = LoadData(outtv.mabn, outtv.id);
                if (entity.IsNotNullAndAny()) return entity.First();

                outtv.ngay = CmdPgSQL.DATESYS;
                outtv.ngaytrangthai = outtv.ngay;
                // Numbering is per unit and per day. It reads the database, so two callers running
                // at the same moment can get the same value.
                outtv.sothutu = GetNextSothutu();
                outtv.vtrangthai = Enum_dg.v_Trangthai_ToDbData(v_Trangthai.CHOGOITS);
                outtv.dain_sothutu = 0;

                var sql = "";
                sql += outtv.CreateSQLInsertAllFields();

                // The tracking table keeps one row per unit and day holding the last number
                // issued. Numbering can then continue after queue rows are deleted.
                sql += " DELETE FROM " + Eouttv_sothutu.OfTable() + " ";
                sql += " WHERE donvi='" + Quote(Donvi) + "'";
                sql += "    AND TO_CHAR(ngay,'dd/MM/yyyy')='" + outtv.ngay.toStringChuan() + "'";
                sql += ";";

                var t1 = new Entity.current.outtv_sothutu()
                {
                    donvi = outtv.donvi,
                    ngay = outtv.ngay,
                    sothutu = outtv.sothutu,
                };
                sql += t1.CreateSQLInsertAllFields() + ";";

                CmdPgSQL.ExecuteSQL(sql);
                return outtv;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { outtv });
            }
        }

        public bool Delete(string mabn, string id)
        {
            try
            {
                var str = "";
                str += " DELETE FROM " + Eouttv.OfTable() + " ";
                str += " WHERE donvi='" + Quote(Donvi) + "'";
                str += "    AND mabn='" + Quote(mabn) + "'";
                str += "    AND id='" + Quote(id) + "'";
                CmdPgSQL.ExecuteSQL(str);
                return true;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { mabn, id });
            }
        }

        /// <summary>
        /// The number is MAX(sothutu)+1 over today's rows for this unit. A result of 1 means the
        /// MAX gave 0, so the tracking row is read instead. For example, if all rows were deleted
        /// but the tracking row holds 7, the next number is 8.
        /// </summary>
        private decimal GetNextSothutu()
        {
            try
            {
                var dt = CmdPgSQL.DATESYS;
                var str = "";
                str += " SELECT MAX(sothutu) FROM " + Eouttv.OfTable() + " ";
                str += " WHERE donvi='" + Quote(Donvi) + "'";
                str += "    AND TO_CHAR(ngay,'dd/MM/yyyy')='" + dt.toStringChuan() + "'";
                var iRet = CmdPgSQL.GetString(str).toDecimal() + 1;
                if (iRet == 1)
                {
                    str = "";
                    str += " SELECT * FROM " + Eouttv_sothutu.OfTable();
                    str += " WHERE donvi='" + Quote(Donvi) + "'";
                    str += "    AND TO_CHAR(ngay,'dd/MM/yyyy')='" + dt.toStringChuan() + "'";

                    var dRow = CmdPgSQL.getFirstRow(str);
                    if (dRow.IsNotNull()) iRet = dRow["sothutu"].toDecimal() + 1;
                }

                return iRet;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Writes only the listed personal and status fields, matching on mabn, id and the current
        /// Donvi. Donvi is assigned first so the match key stays on this unit.
        /// </summary>
        private Entity.current.outtv Update(Entity.current.outtv outtv)
        {
            try
            {
                if (outtv.IsNull()) return outtv;              
                outtv.donvi = Donvi;

                var strSql = "";
                strSql += outtv.CreateSQLUpdateOfFieldsByFields(default(v_Compare), 
                    v_Datetime.ddMMyyyy,
                    v_Coalesce.OFF,
                    PELBETOR.Common.O2.OfParaName<Entity.current.outtv>(outtv, x => new { x.gioitinh, x.hoten, x.ngaysinh, x.trangthai, x.tuoi, x.mathe, x.ngaytrangthai }),
                    PELBETOR.Common.O2.OfParaName<Entity.current.outtv>(outtv, x => new { x.mabn, x.id,x.donvi }));
                CmdPgSQL.ExecuteSQL(strSql);
                return outtv;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), new object[] { outtv });
            }
        }

        /// <summary>
        /// NGUNGPHVU removes the entry instead of recording a status. Any other status stamps
        /// ngaytrangthai with the database clock. BATDAUPV also moves ngay to that moment, which
        /// resets the entry's date to today.
        /// </summary>
        public void UpdateTrangThai(string mabn, string id, v_Trangthai vTrangThai)
        {
            try
            {
                var str = "";
                if (vTrangThai == v_Trangthai.NGUNGPHVU)
                {
                    str += " DELETE FROM " + Eouttv.OfTable() + " ";
                }
                else
                {
                    str += " UPDATE " + Eouttv.OfTable() + " ";
                    str += " SET vtrangthai='" + Enum_dg.v_Trangthai_ToDbData(vTrangThai) + "'";
                    str += " ,  ngaytrangthai=LOCALTIMESTAMP ";
                    if(vTrangThai == v_Trangthai.BATDAUPV) str += ", ngay=LOCALTIMESTAMP ";
                }

                str += " WHERE donvi='" + Quote(Donvi) + "'";
                str += "    AND mabn='" + Quote(mabn) + "'";
                str += "    AND id='" + Quote(id) + "'";
                CmdPgSQL.ExecuteSQL(str);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Counts how many times the number was printed, treating a null count as 0. If no row
        /// matches, nothing changes and no error is raised.
        /// </summary>
        public void PrintSothutu(string mabn, string id)
        {
            try
            {
                var str = "";
                str += " UPDATE " + Eouttv.OfTable() + " ";
                str += " SET dain_sothutu=COALESCE(dain_sothutu,0)+1 ";
                str += " WHERE donvi='" + Quote(Donvi) + "'";
                str += "    AND mabn='" + Quote(mabn) + "'";
                str += "    AND id='" + Quote(id) + "'";
                CmdPgSQL.ExecuteSQL(str);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
    }
}
