/*
 * Reads, seeds and edits rows of the current.system table, where each row is looked up by its
 * tents key and carries giatri, diengiai, loai and module as text. FindSYS is the central path: it
 * queries the row for a key and, when none comes back, looks the key up in the in-memory
 * LstDefault catalogue, inserts that entry and returns it, or shows a warning owned by
 * fLogin.parentForm. FindGiaTriSYS, CheckDiengiai and the mabvbh property all go through FindSYS,
 * so reading a value can write a row or open a dialog. ExistSYS, GetAllSYS, DeleteSYS and
 * SetGiaTriSYSByTenTS talk to the table directly and never consult the catalogue. Every method
 * here except CheckDiengiai, NewSYS and the properties wraps its body so that an exception goes to
 * CommonMethod.LogException and its result is thrown.
 */
using PELBETOR.Entity.Common;
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using PELBETOR.Entity.current;

namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// Each instance holds one login and its own lazily built default catalogue. All database work
    /// goes through the static ClsPostgres.CmdPgSQL helper, so two instances differ only in those
    /// two fields.
    /// </summary>
    public class HisSystem
    {
        /// <summary>
        /// Only parentForm is read from this login, as the owner of the warning FindSYS shows for a
        /// key that is neither stored nor in the catalogue. A null login goes unnoticed until that
        /// path runs; reading parentForm then throws, and the exception is logged and rethrown.
        /// </summary>
        public ELogin fLogin = null;
        /// <summary>
        /// Stays null until LstDefault is first read, then holds the catalogue for the life of this
        /// instance. The field is per instance, so every new HisSystem builds its own copy on first
        /// use.
        /// </summary>
        private List<system> fLstDefault = null;
        /// <summary>
        /// Only stores the login; no query runs and the catalogue is not built until a method needs
        /// it.
        /// </summary>
        public HisSystem(ELogin login)
        {
            this.fLogin = login;
        }
        #region Core
        /// <summary>
        /// Returns the row for a tents key and seeds it from the catalogue when the table has none.
        /// There are three outcomes: a stored row is mapped to an entity; a missing key that has a
        /// default is inserted and the catalogue entry itself is returned without re-reading the
        /// table; a missing key with no default raises a warning and returns a new, empty system.
        /// Any call can therefore write to the database or block on a dialog.
        /// </summary>
        public system FindSYS(string tents)
        {
            try
            {
                // Probe entity that carries only the key into the SQL builder; its other fields
                // are left unset because only tents is named as a filter.
                system entity = new system() { tents = tents };
                // The generated SELECT reads all fields and filters on tents with the EQUAL2
                // comparison, so its letter-case handling comes from that builder. The
                // hand-written queries below instead wrap both sides in UPPER.
                string sql = PELBETOR.SQLPg.GenerateSelect.CreateSQLSelectAllFieldsByFields(entity, v_Compare.EQUAL2, v_Datetime.Datetime, v_Coalesce.NONE, O2.OfParaName<system>(entity, x => new { tents = x.tents }));
                // Only the first matching row is read; any further rows with the same key are
                // ignored.
                DataRow dr = ClsPostgres.CmdPgSQL.getFirstRow(sql);
                // A missing row and a row whose tents column reads back empty are both treated as
                // not configured, so either one leads to the catalogue lookup below.
                if (dr.IsNull() || dr[O2.OfName<system>(currentObj.system, x => x.tents)].toVString().IsEmpty())//chua cau hinh show message dialog and insert default
                {
                    // The catalogue is matched in memory with forceEqual, not with SQL. Keys in
                    // LstDefault must stay unique, because here and in CheckDiengiai only the
                    // first match is used.
                    IEnumerable<system> q = LstDefault.Where(x => x.tents.forceEqual(tents));
                    if (q.Any())
                    {
                        system x = q.First();
                        // The INSERT is built by plain concatenation, and each spliced value goes
                        // through toPgVAR.
                        string sqlInsertDefault = "";
                        sqlInsertDefault += " INSERT INTO ";
                        sqlInsertDefault += " current.system(id,tents,diengiai,giatri,loai,module) ";
                        // Takes MAX(id) + 1 in the same statement as the insert, so it adds no
                        // separate round trip. When the table is empty, MAX(id) is NULL and is
                        // taken as 0, so the new id is 1.
                        sqlInsertDefault += "                 SELECT (SELECT CAST(COALESCE(MAX(id), 0) AS DECIMAL)+ 1 FROM current.system),";
                        // The values follow the column list above in the same order: tents,
                        // diengiai, giatri, loai, module. Adding a column means extending both
                        // lists at matching positions.
                        sqlInsertDefault += "                 " + x.tents.toPgVAR() + ", ";
                        sqlInsertDefault += "                 " + x.diengiai.toPgVAR() + ", ";
                        sqlInsertDefault += "                 " + x.giatri.toPgVAR() + ", ";
                        sqlInsertDefault += "                 " + x.loai.toPgVAR() + ", ";
                        sqlInsertDefault += "                 " + x.module.toPgVAR() + " ";
                        // The guard compares keys in upper case, so when a row already exists
                        // under any letter case nothing is inserted. Repeated calls that reach
                        // this branch therefore leave at most the row that was already there. It
                        // also means that changing a default giatri in the catalogue never
                        // overwrites a stored value.
                        sqlInsertDefault += "                 WHERE NOT EXISTS (SELECT tents FROM current.system ";
                        sqlInsertDefault += "                                   WHERE UPPER(tents) = UPPER(" + x.tents.toPgVAR() + ")); ";
                        ClsPostgres.CmdPgSQL.ExecuteSQL(sqlInsertDefault);
                        // The catalogue entry is returned instead of the stored row, so the caller
                        // sees the default giatri even when the guard skipped the insert because a
                        // row existed under a different letter case.
                        return x;
                    }
                    else
                    {
                        // The key is made bold through ToHTMLBold and placed into the {0} slot by
                        // toVFormat before the warning is shown.
                        string mgs = "KHÔNG THỂ KHỞI TẠO THAM SỐ [{0}].\nVui lòng liên hệ bộ phận thiết kế phần mềm.".toVFormat(tents.ToHTMLBold());
                        XMsgBox.Warn(mgs, fLogin.parentForm);
                        // Returns an empty entity instead of throwing, so callers continue with
                        // whatever fields a new system holds.
                        return new system();
                    }
                }

                // This is the only path that builds the result from the database row.
                return dr.createEntityFromRow<system>();
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), tents); }
        }
        /// <summary>
        /// Returns just giatri from FindSYS, so it has the same side effects: a catalogue key
        /// missing from the table is inserted, and an unknown key shows the warning before the
        /// empty entity's giatri is returned. Every call queries the database; nothing is cached
        /// between calls.
        /// </summary>
        public object FindGiaTriSYS(string tents)
        {
            try
            {
                system item = FindSYS(tents);

                return item.giatri;
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), tents); }
        }
        /// <summary>
        ///  Kiem tra TS da ton tai chua
        /// </summary>
        public bool ExistSYS(string tents)
        {
            try
            {
                // Read-only, unlike FindSYS. UPPER on both sides makes "ABC" and "abc" the same
                // key, and a missing key is neither seeded from LstDefault nor warned about. LIMIT
                // 1 stops at the first hit, and an empty result from GetString means no row was
                // found.
                string sql = "SELECT tents FROM current.system WHERE UPPER(tents)=UPPER({0}) LIMIT 1;".toVFormat(tents.toPgVAR());
                return ClsPostgres.CmdPgSQL.GetString(sql).IsNotEmpty();
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Xoá các tham số cấp hệ thống cụ thể
        /// </summary>
        public void DeleteSYS(List<string> lstTents)
        {
            try
            {
                // A null or empty list returns before any SQL is built, so no DELETE with an empty
                // IN list is ever sent.
                if (lstTents.IsNullOrNotAny()) return;
                // Each key is trimmed and uppercased before toPgVAR, but the stored side is only
                // uppercased. For example, " abc " deletes a row keyed "Abc" but not one keyed "
                // abc". A null element makes Trim throw, and the exception is logged and rethrown.
                string strTents = lstTents.Select(x => x.Trim().ToUpper().toPgVAR()).toJoin(",");
                // Sends the DELETE only when the joined key list has text.
                if (strTents.IsNotEmpty())
                    ClsPostgres.CmdPgSQL.ExecuteSQL("DELETE FROM current.system WHERE UPPER(tents) IN ({0});".toVFormat(strTents));
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Single-key form; an empty key returns without touching the database. C# prefers this
        /// overload to the params form for one string argument, so DeleteSYS("x") lands here, while
        /// calls with two or more strings go to the array overload.
        /// </summary>
        public void DeleteSYS(string tents)
        {
            try
            {
                if (tents.IsEmpty()) return;
                DeleteSYS(new List<string>() { tents });
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Xoá các tham số cấp hệ thống cụ thể
        /// </summary>
        public void DeleteSYS(params string[] arrTents)
        {
            try
            {
                // A null or zero-length array stops here. Otherwise the array becomes a list and
                // reuses the list overload, so all three forms share one DELETE path.
                if (arrTents.IsNullOrNotAny()) return;
                DeleteSYS(arrTents.ToList());
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// Lay tat ca tham so cap he thong
        /// </summary>
        /// <returns></returns>
        public List<system> GetAllSYS()
        {
            try
            {
                // Only tents and giatri are selected, so no other field of the returned entities
                // is filled from the table. Catalogue keys that have never been stored are missing
                // from the result, because nothing here consults LstDefault.
                return ClsPostgres.CmdPgSQL.GetDataTable("SELECT tents,giatri FROM current.system").ToListEntity<system>();
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod()); }
        }
        /// <summary>
        /// kiem tra giai thich cua tham so
        /// neu khac default thi cap nhat lai theo default
        /// </summary>
        public void CheckDiengiai(string tents)
        {
            // Unlike the other methods, this one has no log-and-rethrow wrapper: errors from
            // FindSYS arrive already logged, while an error from the UPDATE below reaches the
            // caller unlogged. When FindSYS has just inserted the default, it returns the
            // catalogue entry itself, so the comparison finds equal text and no UPDATE is sent.
            system sys = FindSYS(tents);
            if (sys.IsNotNull())
            {
                {
                    // Only keys in LstDefault are synced, and only their diengiai. When the stored
                    // text differs by forceEqual, the catalogue text overwrites it, matching tents
                    // case-insensitively. Editing a description in the catalogue therefore reaches
                    // existing rows the next time this runs for that key, whereas a changed
                    // default giatri never does.
                    IEnumerable<system> q = LstDefault.Where(x => x.tents.forceEqual(tents));
                    //check khac thi update
                    if (q.IsNotNullAndAny() && q.First().diengiai.forceEqual(sys.diengiai).IsFasle())
                        ClsPostgres.CmdPgSQL.ExecuteSQL(@" UPDATE current.system SET diengiai = {0} WHERE UPPER(tents)=UPPER({1});".toVFormat(q.First().diengiai.toPgVAR(), tents.toPgVAR()));

                }
            }

        }
        /// <summary>
        /// Ham cap nhat gia tri tham so cap he thong theo ten cua no
        /// </summary>
        public object SetGiaTriSYSByTenTS(string tents, object value)
        {
            try
            {
                // The value is stored as its toVString text, which matches how every giatri in the
                // catalogue is held as text.
                system sys = new system() { tents = tents, giatri = value.toVString() };
                // giatri is the SET list and tents the WHERE list. The statement only updates, so
                // a key without a row is not created; to get it seeded, call FindSYS for that key
                // first.
                string sql = PELBETOR.SQLPg.GenerateUpdate.CreateSQLUpdateOfFieldsByFields(sys, v_Compare.EQUAL2, v_Datetime.Datetime, v_Coalesce.NONE, O2.OfParaName<system>(sys, x => new { giatri = x.giatri }), O2.OfParaName<system>(sys, x => new { tents = x.tents }));
                // The scalar result is returned unchanged, and this method does not inspect it.
                object obj = ClsPostgres.CmdPgSQL.ExecuteScalarSQL(sql);
                return obj;
            }
            catch (Exception ex)
            { throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(), tents, value); }
        }
        #endregion Core
        #region CONST
        /// <summary>
        /// Queries the table on every read. "mabvbh" has no entry in LstDefault, so while the row
        /// is absent each read shows the warning and yields the text of an empty entity's giatri.
        /// </summary>
        public string mabvbh { get { return FindGiaTriSYS("mabvbh").toVString(); } }
        #region Database
        private static string dbName = "";
        /// <summary>
        /// Static, so the name is fetched once per process and shared by every instance. A null or
        /// empty cached value counts as not yet fetched, so the property asks ClsPostgres again
        /// until it gets non-empty text.
        /// </summary>
        public static string DbName { get { if ((dbName ?? "") == "") dbName = ClsPostgres.CmdPgSQL.DbName; return dbName; } }
        private static string dbOid = "";
        /// <summary>
        /// The OID is turned into text before caching, and the ?? fallback keeps the field from
        /// becoming null; the same retry-while-empty rule applies as for DbName.
        /// </summary>
        public static string DbOid { get { if ((dbOid ?? "") == "") dbOid = (ClsPostgres.CmdPgSQL.DbOid.ToString() ?? ""); return dbOid; } }
        #endregion Database
        /// <summary>
        /// The module column stores the text of each member's integer value; for example, Fees
        /// becomes "5" and Printer becomes "10". Renumbering a member changes what newly seeded
        /// rows store, while rows already in the table keep the old text.
        /// </summary>
        public enum v_Module
        {
            TSChung = 0,
            Admin = 1,
            Med = 2,
            Reg = 3,
            Pre = 4,
            Fees = 5,
            Lab = 6,
            Dia = 7,
            Reports = 8,
            Treat = 9,
            Printer = 10
        }
        /// <summary>
        /// Stored in the loai column the same way; for example, So becomes "1" and Chuoi becomes
        /// "0".
        /// </summary>
        public enum v_Loai
        {
            Chuoi = 0,
            So = 1,
            HinhAnh = 2,
            Ngay = 3
        }

        #endregion CONST
        /// <summary>
        /// Builds one catalogue entry and converts both enums to the text of their integer value.
        /// The parameter order is tents, diengiai, giatri, although the blocks below assign giatri
        /// before diengiai. Passing the locals in assignment order would store the description as
        /// the value.
        /// </summary>
        system NewSYS(string pTenTS, string pDienGiai, string pGiaTri, v_Loai pLoai, v_Module pModule)
        {
            return new system() {tents = pTenTS, diengiai = pDienGiai, giatri = pGiaTri, loai = ((int)pLoai).toVString(), module = ((int)pModule).toVString()};
        }
        #region Properties
        /// <summary>
        /// Builds the default catalogue on the first read and keeps it in fLstDefault, so later
        /// reads return that same list. Each entry's giatri is written to the table only when
        /// FindSYS first finds its key missing, and each entry's diengiai is pushed to an existing
        /// row by CheckDiengiai.
        /// </summary>
        public List<system> LstDefault { get { if (fLstDefault.IsNull()) { fLstDefault = new List<system>(); system entity = new system();
                    // The first group of entries is filled field by field on the entity variable,
                    // and the variable is set to a new system before each group. loai and module
                    // use the same int-to-text conversion as NewSYS.
                    entity.tents = "congdulieuyte.taikhoan";
                    // An empty default means the seeded row starts without a value until
                    // SetGiaTriSYSByTenTS or another writer fills it.
                    entity.giatri = "";
                    entity.diengiai = "";
                    // diengiai starts empty and is appended to. The finished string is what
                    // CheckDiengiai compares with the stored row, so any change here, even to
                    // spacing or a line end, counts as a difference and is written back.
                    entity.diengiai += "Tài khoản gửi dữ liệu BYT - Cổng dữ liệu : congdulieuyte.vn";
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuyte.matkhau";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Mật khẩu gửi dữ liệu BYT - Cổng dữ liệu : congdulieuyte.vn";
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.url";
                    entity.giatri = "";
                    entity.diengiai = "";
                    // For multi-line descriptions, each part passes through AddEndNewLine before
                    // being appended, and that exact text is what is stored and compared.
                    entity.diengiai += "Địa chỉ kiểm tra thông tuyến trên hệ thống giám định BHXH. ".AddEndNewLine();
                    entity.diengiai += "   - Hệ thống chính thức PIS: http://egw.baohiemxahoi.gov.vn ".AddEndNewLine();
                    entity.diengiai += "   - Hệ thống đào tạo PIS: http://wsdt.baohiemxahoi.gov.vn/ ".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.taikhoan";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Tài khoản hệ thống giám định BHXH".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.matkhau";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Mật khẩu hệ thống giám định BHXH".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.thongtuyen";
                    entity.giatri = "";
                    entity.diengiai = "";
                    // Values documented as 0 or 1 are still typed Chuoi, so they are stored and
                    // returned by FindGiaTriSYS as text, and any code reading them has to convert.
                    entity.diengiai += "Sử dụng chức năng kiểm tra thông tuyến trên hệ thống BHXH.\nMáy tính nhận bệnh sẽ kiểm tra lịch sử KCB của thẻ BHYT trên hệ thống BHXH. Lưu ý máy nhận bệnh phải có Internet.".AddEndNewLine();
                    entity.diengiai += "   - 0: Không sử dụng".AddEndNewLine();
                    entity.diengiai += "   - 1: Có".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.NAM_QT";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Năm quyết toán BHYT trên cổng dữ liệu giám định BHXH".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.THANG_QT";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Tháng quyết toán BHYT trên cổng dữ liệu giám định BHXH".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuyte.thongtuyen";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Sử dụng chức năng kiểm tra thông tuyến trên hệ thống BYT (congdulieuyte.vn).\nMáy tính nhận bệnh sẽ kiểm tra lịch sử KCB của thẻ BHYT trên hệ thống BHXH. Lưu ý máy nhận bệnh phải có Internet.".AddEndNewLine();
                    entity.diengiai += "   - 0: Không sử dụng".AddEndNewLine();
                    entity.diengiai += "   - 1: Có".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuyte.guitudong";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Cho phép gửi dữ liệu tự động lên cổng dữ liệu BYT (congdulieuyte.vn) bằng module Services (0: Không, 1: Gửi tự động)".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.guitudong";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Cho phép gửi dữ liệu tự động trong ngày cổng giám định BHXH bằng module Services. Gửi những bệnh nhân được in phiếu 01,02 (0: Không, 1: Gửi tự động)".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.thoigian";
                    entity.giatri = "";
                    entity.diengiai = "";
                    entity.diengiai += "Khoảng cách thời gian (phút) để gửi dữ liệu lên cổng BHXH bằng module Services tính từ thời điểm ra viện. VD: Cấu hình 2 phút, thì sau khi ra viện 2 phút thì module Services mới thực hiện gửi hồ sơ".AddEndNewLine();
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    entity = new system();
                    entity.tents = "congdulieuBHXH.autoThangQT";
                    // Unlike the entries above, this one seeds giatri with "0", so a newly
                    // inserted row starts with that option value instead of empty text.
                    entity.giatri = "0";
                    entity.diengiai = "";
                    entity.diengiai += "Cấu hình tự động tham số tháng quyết toán, năm quyết toán trên cổng giám định BHXH.(".AddEndNewLine();
                    entity.diengiai += "     0: Không tự động không, mỗi tháng phải cấu hình lại tham số thangqt, namqt".AddEndNewLine();
                    entity.diengiai += "     1: Tự động, lấy theo ngày làm việc hệ thống. VD: ngày làm việc 20/10/2016 thì thangqt=10, namqt = 2016".AddEndNewLine();
                    entity.diengiai += " )";
                    entity.loai = ((int)v_Loai.Chuoi).toVString();
                    entity.module = ((int)v_Module.Admin).toVString();
                    fLstDefault.Add(entity);
                    // From here on, entries go through NewSYS using three reused locals. Each
                    // block reassigns all three before the call, so no text carries over from the
                    // previous entry.
                    string tents;
                    string giatri;
                    string diengiai;
                    tents = "hoadon_inbangkechitiet";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép in bảng kê chi tiết phiếu thu sau khi in hóa đơn/biên lai (Tham số hoadontuin KHÁC 0).(".AddEndNewLine();
                    diengiai += "     0: Không cho phép".AddEndNewLine();
                    diengiai += "     1: Cho phép với tiền thuốc sẽ gom lại 1 dòng".AddEndNewLine();
                    diengiai += "     2: Cho phép với tiền thuốc in chi tiết theo từng mặt hàng".AddEndNewLine();
                    diengiai += "     3: In phiếu kết toán chi tiết".AddEndNewLine();
                    diengiai += " )";
                    // v_Module.Fees makes the stored module text "5" for this row.
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "tamungtuin";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép cấu hình phiếu tạm ứng tự in .(".AddEndNewLine();
                    diengiai += "     0: Không cho phép".AddEndNewLine();
                    diengiai += "     1: Cho phép".AddEndNewLine();
                    diengiai += "     2: Cho phép áp dụng với cách 2 ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "lydothu_tiento_chiphiThuPhi";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Chuỗi tiền tố phần chi phí Thu phí, % đồng chi trả BHYT trên lý do thu in trên biên lai, hóa đơn .(".AddEndNewLine();
                    diengiai += "     Rỗng: Mặc định (Chữ 'Thu phí')".AddEndNewLine();
                    diengiai += "     Ngược lại là chuỗi cấu hình. [Cần Thơ nên là DV KCB]".AddEndNewLine();
                    diengiai += "     Mô tả: Thu phí(XQ:58,000; GB:2,002,000;Thuốc&VTYT:104,558) + 20.00%BHYT(XQ:58,000; GB:2,002,000;)".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "lydothu_tiento_chiphiDichVu";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Chuỗi tiền tố phần chi phí dịch vụ, KCB theo yêu cầu trên lý do thu in trên biên lai, hóa đơn .(".AddEndNewLine();
                    diengiai += "     Rỗng: Mặc định (Chữ 'Chi phí dịch vụ')".AddEndNewLine();
                    diengiai += "     Ngược lại là chuỗi cấu hình. [Cần Thơ nên là DV KCB theo yêu cầu]".AddEndNewLine();
                    diengiai += "     Mô tả: Chi phí dịch vụ(GB:900,000)".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hoadontuin_khacmau";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép in hóa đơn khác mẫu nhau đối với loại chi phí thường và chi phí dịch vụ .(".AddEndNewLine();
                    diengiai += "     0: Mặc định (Chi phí thường và chi phí dịch vụ chung 1 mẫu)".AddEndNewLine();
                    diengiai += "     1: Chi phí thường và chi phí dịch vụ khác mẫu nhau".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "phieu01_cachghichiphi";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình cách thể hiện chi phí trên mẫu 01/BV đối với cột THÀNH TIỀN, QUỸ BHYT, KHÁC, NGƯỜI BỆNH .(".AddEndNewLine();
                    diengiai += " 0: Mặc định làm tròn đơn vị đồng.".AddEndNewLine();
                    diengiai += "    Và Dòng TỔNG nhóm chi phí và TỔNG CỘNG ghi BẰNG TỔNG các dòng chi phí chi tiết".AddEndNewLine();
                    diengiai += " 1: Ghi 2 số lẻ thập phân giống cổng giám định BHXH.".AddEndNewLine();
                    diengiai += "    Và Dòng tổng nhóm chi phí và tổng cộng ghi TỔNG các dòng chi phí chi tiết".AddEndNewLine();
                    diengiai += " 2: Làm tròn đơn vị đồng.".AddEndNewLine();
                    diengiai += "    Và Dòng tổng nhóm chi phí các dòng chi phí chi tiết)".AddEndNewLine();
                    diengiai += "    Và Dòng TỔNG CỘNG được tính lại dựa vào Tổng thành tiền và phần trăm đồng chi trả".AddEndNewLine();
                    diengiai += "    PS: Cộng các chi phí chi tiết sẽ không bằng dòng TỔNG CỘNG".AddEndNewLine();
                    diengiai += " )";
                    // Filed under TSChung, so its module text is "0" even though it sits among fee
                    // options. Only the module value is persisted, not the entry's position in
                    // this list.
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "mgdongchitracls";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Miễn giảm đồng chi trả BHYT chi phí thuộc Cận lâm sàng, dịch vụ trên phiếu thu viện phí .(".AddEndNewLine();
                    diengiai += "     0: Không sử dụng".AddEndNewLine();
                    diengiai += "     1: Sử dụng ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "vpnhathuoc_khocp";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Mở rộng tham số thu tiền thuốc ngoại trú thuộc kho Nhà thuốc với cụ thể mã kho cấp phát. Chỉ có tác dụng khi [vpnhathuoc = 1].(".AddEndNewLine();
                    diengiai += "     Rỗng: Thu toàn bộ kho cấp phát thuộc nhà thuốc".AddEndNewLine();
                    diengiai += "     Khác rỗng: Mã kho cấp phát. Chỉ thấy những thuốc được xuất từ kho được cấu hình. ".AddEndNewLine();
                    diengiai += "                Ví dụ: 02 ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    // Position in the catalogue does not affect lookups except that First picks
                    // the earliest entry when keys repeat. New entries can go anywhere as long as
                    // their tents stays unique.
                    tents = "congdulieuBHXH.cv4210";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình xml gửi lên cổng BHXH theo QUYẾT ĐỊNH 4210/QĐ-BYT .(".AddEndNewLine();
                    diengiai += "     0: Chưa áp dụng".AddEndNewLine();
                    diengiai += "     1: Áp dụng".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Admin));
                    tents = "inphieuxuatkho.thuocd";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình in Thuốc,VTYT thuộc loại thuốc độc trên phiếu xuất kho .(".AddEndNewLine();
                    diengiai += "     0: In chung ".AddEndNewLine();
                    diengiai += "     1: In riêng ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Med));
                    tents = "hinhthucthanhtoan_macdinh";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Giá trị mặc định hình thức thanh toán khi lập phiếu thu. (VD: Tiền mặt)";
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "bcnghienht";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Báo cáo Nghiện/Hướng thần. Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Theo thông tư 10/2010/TT-BYT và 11/2010/TT-BYT. ".AddEndNewLine();
                    diengiai += "     - 1: Theo thông tư 19/2014/TT-BYT. ".AddEndNewLine();
                    diengiai += "     - 2: Theo thông tư 20/2017/TT-BYT. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Med));
                    tents = "congdulieuBHXH.guitudong4210";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Chuẩn Xml khi gửi tự động lên cổng BHXH. Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Theo Quyết định 917. ".AddEndNewLine();
                    diengiai += "     - 1: Theo Quyết định 4210. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Admin));
                    tents = "hddtviettel.sudung";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép sử dụng chức năng hóa đơn điện tử của Viettel khi lập phiếu thu.(".AddEndNewLine();
                    diengiai += "     0: Không ".AddEndNewLine();
                    diengiai += "     1: Có ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.taikhoan";                    
                    giatri = "";                    
                    diengiai = "";                    
                    diengiai += "Tài khoản sử dụng hóa đơn điện tử nhà cung cấp Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.matkhau";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Mật khẩu sử dụng hóa đơn điện tử nhà cung cấp Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.url";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Địa chỉ Web services nhà cung cấp Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.msthue";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Mã số thuế đăng ký Web services nhà cung cấp Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.invoiceType";                    
                    // A non-empty default reaches the table only when the key is first inserted.
                    // Changing this literal later leaves existing rows untouched, because the
                    // insert is guarded by NOT EXISTS and CheckDiengiai syncs only diengiai.
                    giatri = "01GTKT";                    
                    diengiai = "";                    
                    diengiai += " Mã loại hóa đơn đang sử dụng và chỉ nhận các giá trị sau: 01GTKT, 02GTTT, 07KPTQ, 03XKNB, ".AddEndNewLine();
                    diengiai += " 04HGDL.tuân thủ theo quy định ký hiệu loại hóa đơn của Thông tư hướng dẫn thi ".AddEndNewLine();
                    diengiai += " hành nghị định số 51 / 2010 / NĐ - CP ".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.templateCode";                    
                    giatri = "01GTKT0/001";                    
                    diengiai = "";                    
                    diengiai += " Mã mẫu hóa đơn, tuân thủ theo quy định ký hiệu mẫu hóa đơn của Thông tư hướng dẫn thi hành nghị định số 51 / 2010 / NĐ - CP".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.inhoadon";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép in hóa đơn điện tử trên form thu phí (".AddEndNewLine();
                    diengiai += "     0: Không ".AddEndNewLine();
                    diengiai += "     1: Có ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "tungoaitru.nhapvien";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép lập tạm ứng ngoại trú khi bệnh nhân đã nhập viện.(".AddEndNewLine();
                    diengiai += "     0: Không ".AddEndNewLine();
                    diengiai += "     1: Có ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "nhathuoc.kiemtradathu";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình kiểm tra trạng thái đã thu tiền trước khi xuất kho.(".AddEndNewLine();
                    diengiai += "     0: Không kiểm tra ".AddEndNewLine();
                    diengiai += "     1: Kiểm tra và không xuất kho khi chưa thu tiền ".AddEndNewLine();
                    diengiai += " )";
                    // Filed under v_Module.Printer, so the stored module text is "10".
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "printer.intoavattu";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình cho phép in toa vật tư khi in phiếu.(".AddEndNewLine();
                    diengiai += "     0: Có in ".AddEndNewLine();
                    diengiai += "     1: Không in ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "med.xuatnhapton.tachtutruc";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Thể hiện xuất tủ trực trên báo cáo xuất nhập tồn (Tab2).(".AddEndNewLine();
                    diengiai += "     0: Cộng vào cột xuất khác ".AddEndNewLine();
                    diengiai += "     1: Tách riêng thêm cột xuất tủ trực ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Med));
                    tents = "hosfees.timtenbenhnhan";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình tìm kiếm theo tên bệnh nhân (".AddEndNewLine();
                    diengiai += "     0: Tìm theo tên ".AddEndNewLine();
                    diengiai += "     1: Tìm theo họ và tên ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hosfees.bctonghopdv";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình báo cáo tổng hợp và chi tiết theo dịch theo cách mới. (".AddEndNewLine();
                    diengiai += "     0: Không sử dụng ".AddEndNewLine();
                    diengiai += "     1: Có sử dụng ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hosadmin.mabv_giayhentaikham";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Cấu hình mã bệnh viện sử dụng cho GIẤY HẸN TÁI KHÁM. ".AddEndNewLine();
                    diengiai += "Sử dụng khi xuất xml, nếu mã nơi giới thiệu (ma_noi_chuyen) nằm trong danh sách cấu hình sẽ đưa về NULL".AddEndNewLine();
                    diengiai += " (   Rỗng: Không sử dụng ".AddEndNewLine();
                    diengiai += "     Ngược lại: Có sử dụng, nhiều mã cách nhau bằng dấu |. VD: 96000 hoặc 96000|93000".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Admin));
                    tents = "sothangluong_tt04";                    
                    // The default is stored as text under loai Chuoi, even though it looks
                    // numeric.
                    giatri = "45";                    
                    diengiai = "";                    
                    diengiai += "Cấu hình Số tháng lương cơ bản để tính ngưỡng BHTT theo Thông tư số 04/2017/TT-BYT ngày 14/4/2017 của Bộ trưởng Bộ Y tế. ".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "printer.loadchiphikhitimten";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình load chi phí khi tìm kiếm bệnh nhân.(".AddEndNewLine();
                    diengiai += "     0: Mặc định (Load chi phí trong khi gõ tìm tên) ".AddEndNewLine();
                    diengiai += "     1: Phải nhấn phím Enter thì mới load chi phí ".AddEndNewLine();
                    diengiai += "     2: Phải nhấn phím Enter thì mới lọc bệnh nhân và load chi phí ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "hospre.lorrinor.url";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Địa chỉ webservices LORRINOR ".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Pre));
                    tents = "hospre.lorrinor.username";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Tài khoản gửi dữ liệu LORRINOR ".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Pre));
                    tents = "hospre.lorrinor.password";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Mật khẩu gửi dữ liệu LORRINOR ".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Pre));
                    tents = "hosfees.phieuthutuin";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cấu hình cho phép in phiếu thu tự thiết kế. (".AddEndNewLine();
                    diengiai += "     0: Không sử dụng ".AddEndNewLine();
                    diengiai += "     1: Có sử dụng và in bằng máy in mặc định".AddEndNewLine();
                    diengiai += "     2: Có sử dụng và chọn máy in khi in ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "printer.ghichusoluongphimXQ";
                    giatri = "";
                    diengiai = "";
                    diengiai += "Cấu hình chuỗi ghi chú số lượng phim XQ trên phiếu 01.(".AddEndNewLine();
                    diengiai += "     Rỗng: Không sử dụng ".AddEndNewLine();
                    diengiai += "     Khác rỗng: Có sử dụng. Bắt buộc phải có giá trị {soluong} trong chuỗi. ".AddEndNewLine();
                    diengiai += "                VD: Người bệnh/Người nhà người bệnh xác nhận: Đã nhận đủ {soluong} phim X-Quang/phim chụp cắt lớp vi tính. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "hddtviettel.NhaThuoc.invoiceSeries";                    
                    // This key and the one below differ in name and keep separate rows, each
                    // seeded with its own default giatri.
                    giatri = "AC/18E";                    
                    diengiai = "";                    
                    diengiai += " Dãy số invoiceSeries mặc định của nhà thuốc khi sử dụng hóa đơn điện tử của Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hddtviettel.invoiceSeries";                    
                    giatri = "AB/18E";                    
                    diengiai = "";                    
                    diengiai += " Dãy số invoiceSeries mặc định của bệnh viện (viện phí) khi sử dụng hóa đơn điện tử của Viettel".AddEndNewLine();
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "hosfees.ghichuthatthuchenhlech";                    
                    giatri = "KHÔNG THU TIỀN CHÊNH LỆCH GIÁ";                    
                    // diengiai is assigned directly here instead of starting from empty text. The
                    // stored and compared value is still the whole concatenated string.
                    diengiai = "Chuỗi giá trị thể hiện trên phiếu thu khi có thất thu chênh lệch giá. ";
                    diengiai += "\nNếu muốn thể hiện số tiền thất thu trên chuỗi thì trong chuỗi phải có giá trị {sotien}";
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "qlthuock";                    
                    giatri = "0";
                    diengiai = "Hiển thị thuốc K trên phiếu 01, 02/BV (".AddEndNewLine();
                    diengiai += "     0: Hiển thị ở mục 8.3 của mẫu 02/BV, 9.3 của mẫu 01/BV;  ".AddEndNewLine();
                    diengiai += "     1 : Hiển thị ở mục 8.1 của mẫu 02/BV, 9.1 của mẫu 01/BV".AddEndNewLine();
                    diengiai += ")";
                    // This is the only entry in the catalogue typed v_Loai.So, so its loai text is
                    // "1", while every other entry stores "0".
                    fLstDefault.Add(NewSYS(tents,diengiai,  giatri, v_Loai.So, v_Module.TSChung));
                    tents = "congdulieuBHXH.guitudongxml45";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Gửi xml lên cổng BHXH có kèm bảng xml4 và xml5. Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Không có. ".AddEndNewLine();
                    diengiai += "     - 1: Có. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Admin));
                    tents = "printer.canhbaoclsthuchien";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Cảnh báo Cận lâm sàng chưa thực hiện khi in phiếu 01 (Đối với các cận lâm sàng được check Thực hiện trên danh mục). ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Không cảnh báo. ".AddEndNewLine();
                    diengiai += "     - 1: Cảnh báo khi Có cận lâm sàng chưa thực hiện. ".AddEndNewLine();
                    diengiai += "     - 2: KHÔNG CHO IN phiếu 01 khi Có cận lâm sàng chưa thực hiện. ".AddEndNewLine();
                    diengiai += "     - 3: Cảnh báo khi Có cận lâm sàng và phẫu thuật, thủ thuật chưa thực hiện. ".AddEndNewLine();
                    diengiai += "     - 4: KHÔNG CHO IN phiếu 01 khi Có cận lâm sàng và phẫu thuật, thủ thuật chưa thực hiện. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Admin));
                    tents = "printer.phieuthunhathuoctuin";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Sử dụng chức năng tự thiết kế lại trang in phiếu thu nhà thuốc. ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Không sử dụng. ".AddEndNewLine();
                    diengiai += "     - 1: Có sử dụng ".AddEndNewLine();
                    diengiai += "     - 2: Có sử dụng và tách phiếu thu theo phân loại thuốc (theo đơn và không theo đơn). ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "maubhyt.tenhh";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Thể hiện tên thuốc trên phiếu 01. ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0 hoặc 1: Mặc định thể hiện tên hàng hóa. ".AddEndNewLine();
                    diengiai += "     - 2: Thể hiện [tên hoạt chất chính] ([tên thuốc]). ".AddEndNewLine();
                    diengiai += "     - 3: Thể hiện [tên thuốc] [hàm lượng]. ".AddEndNewLine();
                    diengiai += "     - 4: Thể hiện [tên hoạt chất chính] [hàm lượng] ([tên thuốc]). ".AddEndNewLine();
                    diengiai += "     - 5: Thể hiện [tên hoạt chất chính] ([tên thuốc] [hàm lượng]). ".AddEndNewLine();
                    diengiai += "     - 6: Thể hiện [tên thuốc]([tên hoạt chất chính]). ".AddEndNewLine();
                    diengiai += "     - 7: Thể hiện [tên thuốc][hàm lượng]([tên hoạt chất chính]). ".AddEndNewLine();
                    diengiai += "     - 8: Thể hiện [tên thuốc]([tên hoạt chất chính][hàm lượng]). ".AddEndNewLine();
                    diengiai += "     - 9: Thể hiện [tên hoạt chất chính]([tên thuốc]) [hàm lượng]. ".AddEndNewLine();
                    diengiai += " )";
                    // Long option lists live only in diengiai. Code that reads this key gets the
                    // giatri text and interprets it itself.
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "thatthuchenhlech";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Không thu tiền chênh lệch BHYT khi bệnh nhân BHYT có mã bệnh viện đăng ký tại bệnh viện. ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Không sử dụng. ".AddEndNewLine();
                    diengiai += "     - 1: Sử dụng không ghi nhận giá chênh lệch ".AddEndNewLine();
                    diengiai += "     - 2: Ghi nhận thất thu tiền chênh lệch tại viện phí. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "xml.manoichuyen";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Cách ghi giá trị cột 17 XML1 (4210), cột [ma_noi_chuyen]. Không có chuyển viện thì để trống. ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: ma_noi_chuyen = Mã của cơ sở tuyến dưới (hoặc khác) chuyển lên (đến) cơ sở đang điều trị. ".AddEndNewLine();
                    diengiai += "     - 1: ma_noi_chuyen = Mã của cơ sở được chuyển đi. ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "koinbndongchitra_ckcls";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Không cho phép in bệnh nhân BHYT chưa thu đồng chi trả đối với bệnh nhân chỉ có CLS hoặc công khám (0: Cho phép; 1: Không cho phép). ".AddEndNewLine();
                    diengiai += " Giá trị:(".AddEndNewLine();
                    diengiai += "     - 0: Cho phép ".AddEndNewLine();
                    diengiai += "     - 1: Không cho phép (thường sử dụng chung với qui trình giữ thẻ BHYT) ".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Printer));
                    tents = "hoanungtuin";
                    giatri = "0";
                    diengiai = "";
                    diengiai += "Cho phép cấu hình phiếu hoàn tạm ứng tự in .(".AddEndNewLine();
                    diengiai += "     0: Không cho phép".AddEndNewLine();
                    diengiai += "     1: Cho phép".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "xacnhantoathuoc";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Xác nhận toa thuốc trước khi in phiếu 01 .(".AddEndNewLine();
                    diengiai += "     0: Không sử dụng".AddEndNewLine();
                    diengiai += "     1: Cảnh báo cho người dùng biết là toa thuốc đã có xác nhận ở Dược khi chỉnh hoặc xóa toa".AddEndNewLine();
                    diengiai += "     2: Không cho chỉnh sửa toa thuốc khi Dược đã xác nhận khi chỉnh hoặc xóa toa".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "xacnhanketthuckham";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Bác sĩ sẽ thực hiện xác nhận kết thúc trạng thái khám của bệnh nhân ngoại trú. Đồng thời ghi nhận khoa kết thúc hồ sơ bệnh án trên phiếu 01  .(".AddEndNewLine();
                    diengiai += "     0: Không sử dụng".AddEndNewLine();
                    diengiai += "     1: Cảnh báo cho người dùng biết đã kết thúc hồ sơ bệnh án khi có chỉnh sửa".AddEndNewLine();
                    diengiai += "     2: Không cho chỉnh sửa khi đã kết thúc".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                    tents = "hosfees.checkloaihoadondichvu";
                    giatri = "0";
                    diengiai = "";
                    diengiai += " Kiểm tra loại hóa đơn khi lập phiếu thu dịch vụ  .(".AddEndNewLine();
                    diengiai += "     0: Có kiểm tra".AddEndNewLine();
                    diengiai += "     1: Không kiểm tra".AddEndNewLine();
                    diengiai += " )";
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.Fees));
                    tents = "macls_byt_dangthuchien";
                    giatri = "macls_byt";
                    diengiai = "";
                    diengiai += " Cấu hình giá trị mã cận lâm sàng BYT đang sử dụng.";
                    // Last catalogue entry; new defaults go above the brace that ends this block.
                    // Nothing in this class writes the whole catalogue at once, so a new key
                    // reaches the table only when FindSYS is first asked for it.
                    fLstDefault.Add(NewSYS(tents, diengiai, giatri, v_Loai.Chuoi, v_Module.TSChung));
                } return fLstDefault; } }
        #endregion Properties
    }
}
