/*
 * Creates two tables in the current schema, chidinhcls_pelbetor and khambenh_pelbetor, together
 * with their column comments and indexes, plus a row trigger on khambenh_pelbetor. The two
 * xSQLCreate methods only build one multi-statement DDL script each. The AGiongTrom constructor
 * sends both scripts through CmdPgSQL.ExecuteSQL every time an instance is made,
 * chidinhcls_pelbetor first. An error whose text contains "already exists" is ignored, so
 * constructing the class again against a database that is already set up succeeds. Any other error
 * is logged and rethrown, and the constructor fails.
 */
using System;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.current;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using Npgsql;
using NpgsqlTypes;
using PELBETOR.Entity.Common;
namespace PELBETOR.Adapter.HosAdmin
{
    public class AGiongTrom
    {
        public ELogin login = null;
        public AGiongTrom(ELogin login)
        {
            this.login = login;
            // Each script has its own try block, so an existing chidinhcls_pelbetor table does not
            // stop the attempt to create khambenh_pelbetor.
            try
            {
                // The whole chidinhcls_pelbetor script, with its table, comments and indexes, goes
                // to ExecuteSQL as one string in a single call.
                CmdPgSQL.ExecuteSQL(xSQLCreateChidinhcls_pelbetor(), null);
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the message and any inner exceptions, so the text is
                // found even when the database error is wrapped. The match is on text alone: an
                // index or trigger name already in use also gives an "already exists" error and is
                // ignored just like an existing table.
                if (ex.ToString().forceContains("already exists").IsFasle())
                {
                    // The exception returned by CommonMethod.LogException is what propagates, so a
                    // failed setup leaves the caller with no AGiongTrom instance.
                    throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
                }
            }
            // Same rule as above: an existing khambenh_pelbetor table is not treated as an error.
            try
            {
                CmdPgSQL.ExecuteSQL(xSQLCreateKhambenh_pelbetor(), null);
            }
            catch (Exception ex)
            {
                if (ex.ToString().forceContains("already exists").IsFasle())
                {
                    throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
                }
            }
        }
        /// <summary>
        /// Builds the script by appending pieces: CREATE TABLE, then COMMENT ON COLUMN statements,
        /// then CREATE INDEX statements, separated by semicolons. Every piece starts with a space,
        /// which keeps the last word of one piece from joining the first word of the next. A new
        /// piece without that space can fuse two tokens and break the script.
        /// </summary>
        public string xSQLCreateChidinhcls_pelbetor()
        {
            try
            {
                string cmd = "";
                cmd += " CREATE TABLE current.chidinhcls_pelbetor( ";
                cmd += " mabn VARCHAR(20), ";
                cmd += " makb VARCHAR(20), ";
                // NUMERIC(1, 0) flags such as noitru, miengiam, dath and xoa hold one integer
                // digit. Values from -9 to 9 fit, and 10 is rejected with a numeric field
                // overflow.
                cmd += " noitru NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " madt VARCHAR(20), ";
                cmd += " madv VARCHAR(20), ";
                cmd += " maphong VARCHAR(20), ";
                cmd += " ngaykcb TIMESTAMP WITHOUT TIME ZONE, ";
                cmd += " manv VARCHAR(20), ";
                cmd += " soct VARCHAR(20), ";
                cmd += " soctvp VARCHAR(20) DEFAULT ''::character varying, ";
                cmd += " macls VARCHAR(20), ";
                cmd += " makl VARCHAR(20), ";
                cmd += " ketluan VARCHAR(255), ";
                // Precision and scale fix the range. soluong NUMERIC(10, 2) holds up to
                // 99,999,999.99. Amounts with scale 1, such as thanhtien, are rounded when stored,
                // so 12.35 is kept as 12.4.
                cmd += " soluong NUMERIC(10, 2) DEFAULT 0, ";
                cmd += " dongia NUMERIC(12, 2) DEFAULT 0, ";
                cmd += " giabh NUMERIC(12, 2) DEFAULT 0, ";
                cmd += " chenhlech NUMERIC(12, 2) DEFAULT 0, ";
                cmd += " miengiam NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " ptmiengiam NUMERIC(5, 2) DEFAULT 0, ";
                cmd += " thanhtien NUMERIC(14, 1) DEFAULT 0, ";
                cmd += " dath NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " dain NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " dathu NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " taikhoan VARCHAR(20), ";
                cmd += " tenmay VARCHAR(20), ";
                cmd += " xoa NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " ngayxoa TIMESTAMP WITHOUT TIME ZONE, ";
                cmd += " thangkt VARCHAR(2), ";
                cmd += " namkt VARCHAR(4), ";
                cmd += " maicd VARCHAR(20), ";
                cmd += " kqcdoan VARCHAR(500), ";
                cmd += " dichvu NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " sogiuong VARCHAR(20), ";
                cmd += " maba VARCHAR(20), ";
                cmd += " mathe VARCHAR(20), ";
                cmd += " thanhtienmg NUMERIC(14, 1) DEFAULT 0, ";
                cmd += " loaixn VARCHAR(10) DEFAULT ''::character varying, ";
                cmd += " id VARCHAR(20), ";
                // stt is NUMERIC(2, 0), so it stops at 99; storing 100 raises an overflow error
                // rather than wrapping.
                cmd += " stt NUMERIC(2, 0) DEFAULT 0, ";
                cmd += " iddienbien VARCHAR(40), ";
                // tinhtrang and bhyt default to 1, and several other flags default to 0. A default
                // applies only when an INSERT leaves the column out, not when it supplies null
                // explicitly.
                cmd += " tinhtrang NUMERIC(1, 0) DEFAULT 1, ";
                cmd += " tamin NUMERIC(1, 0), ";
                cmd += " intoadieutri NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " ngaycd TIMESTAMP WITHOUT TIME ZONE, ";
                cmd += " travedieutri NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " buong VARCHAR(20), ";
                cmd += " toacon NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " macon VARCHAR(20), ";
                cmd += " dongiausd NUMERIC(14, 2), ";
                // thanhtienusd NUMERIC(14, 0) keeps no decimals, so 12.5 is rounded to 13 when
                // stored, while dongiausd keeps two.
                cmd += " thanhtienusd NUMERIC(14, 0), ";
                cmd += " tygia NUMERIC(14, 2), ";
                cmd += " bhyt NUMERIC(1, 0) DEFAULT 1, ";
                cmd += " ktcao NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " ldanh NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " pttraituyen NUMERIC(3, 0) DEFAULT 0, ";
                cmd += " soctvphd VARCHAR(20), ";
                cmd += " soctvpbltong VARCHAR(20), ";
                // giocls is TIMESTAMP(0) WITH TIME ZONE, unlike ngaykcb and ngaycd. Fractional
                // seconds are rounded away, so 08:15:30.6 becomes 08:15:31, and the value is
                // stored as an absolute instant.
                cmd += " giocls TIMESTAMP(0) WITH TIME ZONE, ";
                cmd += " thuphi NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " mienphi NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " divat VARCHAR(500), ";
                cmd += " idchidinh VARCHAR(30), ";
                cmd += " soth VARCHAR(20), ";
                cmd += " soctvpcl VARCHAR(200) DEFAULT ''::character varying, ";
                cmd += " idcobas VARCHAR(10), ";
                cmd += " ghino NUMERIC(1, 0), ";
                cmd += " bant NUMERIC(1, 0) DEFAULT 0, ";
                cmd += " chiphint NUMERIC(1, 0), ";
                cmd += " madv_dichvu VARCHAR(20), ";
                cmd += " tenclsphu VARCHAR(500), ";
                cmd += " thang_qt VARCHAR(2), ";
                cmd += " nam_qt VARCHAR(4), ";
                cmd += " tile NUMERIC(5, 2) DEFAULT 0, ";
                cmd += " giabhdm NUMERIC(12, 2) DEFAULT 0, ";
                cmd += " ma_giuong VARCHAR(20), ";
                // The three foreign keys need current.dmdoituong, current.dmdonvi and
                // current.dmcls to exist first; otherwise CREATE TABLE fails with an error that is
                // not "already exists", and the constructor throws. ON UPDATE CASCADE rewrites
                // madt, madv or macls here when the code changes in the referenced table. NO
                // ACTION refuses to delete a referenced row that is still in use, and NOT
                // DEFERRABLE checks at each statement.
                cmd += " CONSTRAINT chidinhcls_pelbetor_fk FOREIGN KEY(madt) ";
                cmd += "   REFERENCES current.dmdoituong(madt) ";
                cmd += "   ON DELETE NO ACTION ";
                cmd += "   ON UPDATE CASCADE ";
                cmd += "   NOT DEFERRABLE, ";
                cmd += " CONSTRAINT chidinhcls_pelbetor_fk1 FOREIGN KEY(madv) ";
                cmd += "   REFERENCES current.dmdonvi(madv) ";
                cmd += "   ON DELETE NO ACTION ";
                cmd += "   ON UPDATE CASCADE ";
                cmd += "   NOT DEFERRABLE, ";
                cmd += " CONSTRAINT chidinhcls_pelbetor_fk5 FOREIGN KEY(macls) ";
                cmd += "   REFERENCES current.dmcls(macls) ";
                cmd += "   ON DELETE NO ACTION ";
                cmd += "   ON UPDATE CASCADE ";
                cmd += "   NOT DEFERRABLE ";
                cmd += "  ) ";
                // A semicolon ends CREATE TABLE and each statement after it. The COMMENT ON texts
                // are split over several pieces with no newline between them, so each stored
                // comment is a single line. COMMENT ON only sets catalog metadata and does not
                // constrain data.
                cmd += " WITH(oids = false); ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.id ";
                cmd += "                 IS 'Ma so EKIP thuc hien phau thuat, thu thuat. ";
                cmd += " Vo them ngay 18 / 06 / 2009.'; ";
                cmd += " COMMENT ON COLUMN current.chidinhcls_pelbetor.stt ";
                cmd += " IS 'So thu cac cls chi dinh cho tung benh nhan. ";
                cmd += " Bi them ngay 03 - 08 - 2009'; ";
                cmd += " COMMENT ON COLUMN current.chidinhcls_pelbetor.tinhtrang ";
                cmd += " IS '1: Binh thuong; 0: Cap cuu'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.dongiausd ";
                cmd += "                 IS 'Gia tri don gia usd luc chi dinh cls'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.thanhtienusd ";
                cmd += "                 IS 'Gia tri thanh tien usd luc chi dinh cls'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.ldanh ";
                cmd += "                 IS 'CLS - DV liên danh, 0: bình thường, 1: liên danh'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.pttraituyen ";
                cmd += "                 IS 'Phan tram thanh tien phai thu khi benh nhan trai tuyen'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.soctvphd ";
                cmd += "                 IS 'So chung tu hoa don (Null hoặc rỗng: chưa thu theo hoa don, nguoc lai da thu theo hoa don)'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.soctvpbltong ";
                cmd += "                 IS 'So chung tu vien phi (dung cho bien lai tong)'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.divat ";
                cmd += "                 IS 'Người bệnh có dị vật kim loại trong cơ thể'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.thang_qt ";
                cmd += "                 IS 'Tháng quyết toán BHYT'; ";
                cmd += "                 COMMENT ON COLUMN current.chidinhcls_pelbetor.nam_qt ";
                cmd += "                 IS 'Tháng quyết toán BHYT'; ";
                // Indexes with WHERE(xoa = (0)::numeric) are partial: only rows with xoa = 0 are
                // indexed. PostgreSQL uses them only for queries whose conditions imply xoa = 0,
                // so a query without that filter, or with xoa = 1, falls back to other indexes or
                // a scan.
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(mabn , makb , madt , madv , maphong , ngaykcb, manv , macls , dath, dathu, xoa, ngayxoa, thangkt , namkt , maba , mathe ) ";
                cmd += "   WHERE(xoa = (0)::numeric); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx10 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(xoa, thangkt , namkt , ngaykcb) ";
                cmd += "   WHERE(xoa = (0)::numeric); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx11 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(thangkt , namkt , ngaykcb) ";
                cmd += "   WHERE(xoa = (0)::numeric); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx12 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(thangkt , namkt ) ";
                cmd += "   WHERE(xoa = (0)::numeric); ";
                // idx2, idx_cr1, idx_cr2, idx_diagnose_reset_dath and idx_fees have no WHERE
                // clause, so they cover rows with any xoa value.
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx2 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(namkt , thangkt , ngayxoa, xoa, dath, macls , manv , ngaykcb, maphong , madv , madt , makb , mabn ); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_cr1 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(mabn , maba , xoa); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_cr2 ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(mabn , makb , xoa, maba ); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_diagnose ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(macls , thangkt , namkt ) ";
                cmd += "   WHERE(xoa = (0)::numeric); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_diagnose_reset_dath ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(macls , dath, xoa); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_fees ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(mabn , makb , soctvp , noitru, soluong, ngaykcb, xoa, dongia, giabh, chenhlech); ";
                cmd += "                 CREATE INDEX chidinhcls_pelbetor_idx_report ON current.chidinhcls_pelbetor ";
                cmd += "                   USING btree(mabn , makb ) ";
                // Because of COALESCE, rows with a null xoa are indexed as well as rows with xoa =
                // 0. An example is a row inserted with xoa explicitly set to null, since DEFAULT 0
                // applies only when the column is omitted.
                cmd += "   WHERE(COALESCE(xoa, (0)::numeric) = (0)::numeric); ";
                return cmd;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Builds the khambenh_pelbetor script the same way. It holds CREATE TABLE with six foreign
        /// keys, the table and column comments, ten indexes and a row trigger, all in one string
        /// separated by semicolons.
        /// </summary>
        public string xSQLCreateKhambenh_pelbetor()
        {
            try
            {
                string cmd = "";
                cmd += " CREATE TABLE current.khambenh_pelbetor( ";
                // mabn and makb are NOT NULL here, unlike in chidinhcls_pelbetor, though neither
                // table declares a primary key.
                cmd += "    mabn VARCHAR(20) NOT NULL,";
                cmd += "    makb VARCHAR(20) NOT NULL,";
                cmd += "    maba VARCHAR(20),";
                cmd += "    madv VARCHAR(20),";
                cmd += "    maphong VARCHAR(20),";
                cmd += "    ngaykcb TIMESTAMP WITHOUT TIME ZONE,";
                cmd += "    sott NUMERIC(10, 0),";
                cmd += "    manv VARCHAR(20),";
                cmd += "    maxt VARCHAR(20),";
                cmd += "    maicd VARCHAR(20),";
                cmd += "    kqcdoan VARCHAR(255),";
                cmd += "    maicdp VARCHAR(500),";
                cmd += "    kqcdoanp VARCHAR(255),";
                cmd += "    mapl VARCHAR(20),";
                cmd += "    dakham NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    tinhtrang NUMERIC(1, 0) DEFAULT 1,";
                cmd += "    taikhoan VARCHAR(20),";
                cmd += "    tenmay VARCHAR(20),";
                cmd += "    xoa NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    ngayxoa TIMESTAMP WITHOUT TIME ZONE,";
                cmd += "    thangkt VARCHAR(2),";
                cmd += "    namkt VARCHAR(4),";
                cmd += "    lydo VARCHAR(1000),";
                cmd += "    ngaybenh NUMERIC(3, 0),";
                cmd += "    mabv VARCHAR(20),";
                cmd += "    sohd VARCHAR(20),";
                cmd += "    dain NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    huyetap VARCHAR(20),";
                // mach and nhiptho are NUMERIC(4, 0), so whole numbers up to 9999 fit. nhietdo
                // NUMERIC(4, 2) fits up to 99.99, so 37.5 is stored as 37.50 while 100 overflows.
                cmd += "    mach NUMERIC(4, 0),";
                cmd += "    nhiptho NUMERIC(4, 0),";
                cmd += "    chieucao NUMERIC(6, 2),";
                cmd += "    vongdau NUMERIC(6, 2),";
                cmd += "    vongnguc NUMERIC(6, 2),";
                cmd += "    cannang NUMERIC(6, 2),";
                cmd += "    nhietdo NUMERIC(4, 2),";
                cmd += "    daingiay NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    cls NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    giokb TIMESTAMP(0) WITHOUT TIME ZONE,";
                cmd += "    songaydt NUMERIC(4, 0),";
                cmd += "    khoin VARCHAR(10),";
                cmd += "    bant NUMERIC(1, 0) DEFAULT 0,";
                cmd += "    mayhct VARCHAR(20),";
                cmd += "    tenyhct VARCHAR(255),";
                cmd += "    thang_qt VARCHAR(2),";
                cmd += "    nam_qt VARCHAR(4),";
                // The six foreign keys need current.dmdonvi, dmphong, dmnhanvien, dmxutri, dmicd
                // and dmplbenh to exist beforehand. With ON UPDATE CASCADE, changing a maicd in
                // dmicd, for example, rewrites every khambenh_pelbetor row that holds the old
                // code.
                cmd += "    CONSTRAINT khambenh_pelbetor_fk FOREIGN KEY(madv)";
                cmd += "      REFERENCES current.dmdonvi(madv)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE,";
                cmd += "    CONSTRAINT khambenh_pelbetor_fk1 FOREIGN KEY(maphong)";
                cmd += "      REFERENCES current.dmphong(maphong)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE,";
                cmd += "    CONSTRAINT khambenh_pelbetor_fk2 FOREIGN KEY(manv)";
                cmd += "      REFERENCES current.dmnhanvien(manv)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE,";
                cmd += "    CONSTRAINT khambenh_pelbetor_fk3 FOREIGN KEY(maxt)";
                cmd += "      REFERENCES current.dmxutri(maxt)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE,";
                cmd += "    CONSTRAINT khambenh_pelbetor_fk4 FOREIGN KEY(maicd)";
                cmd += "      REFERENCES current.dmicd(maicd)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE,";
                cmd += "    CONSTRAINT khambenh_pelbetor_fk6 FOREIGN KEY(mapl)";
                cmd += "      REFERENCES current.dmplbenh(mapl)";
                cmd += "      ON DELETE NO ACTION";
                cmd += "      ON UPDATE CASCADE";
                cmd += "      NOT DEFERRABLE";
                cmd += "  )";
                cmd += " WITH(oids = false);";
                cmd += " ";
                // The same text is set on the table and on the dain column. Its numbered items
                // arrive in separate pieces joined only by spaces, so each stored comment reads as
                // one line.
                cmd += "                 COMMENT ON TABLE current.khambenh_pelbetor";
                cmd += "                 IS '0: Chua in.";
                cmd += " 1: Da in (In co Thuoc.";
                cmd += " 2: Khong in.";
                cmd += " 3: In CLS (In chi co CLS); Neu da in = 1, se khong cap nhat lai.';";
                cmd += " ";
                cmd += " COMMENT ON COLUMN current.khambenh_pelbetor.dakham";
                cmd += " IS '0: Chua khám (default)";
                cmd += " 1: Ðã khám (co chan doan);";
                cmd += "                 2: Cho CLS;";
                cmd += "                 3: Cho toa;";
                cmd += "                 4: Ðang chinh chung tu;";
                cmd += "                 5: Nhap vien";
                cmd += " 6: Chuyen vien';";
                cmd += " ";
                cmd += " COMMENT ON COLUMN current.khambenh_pelbetor.tinhtrang";
                cmd += " IS '1: thuong";
                cmd += " 0: Cap cuu';";
                cmd += " ";
                cmd += " COMMENT ON COLUMN current.khambenh_pelbetor.xoa";
                cmd += " IS '0: chua xóa (default)";
                cmd += " 1: xóa';";
                cmd += " ";
                cmd += " COMMENT ON COLUMN current.khambenh_pelbetor.mabv";
                cmd += " IS 'Luu ma benh vien cua nhan vien chuyen vien.';";
                cmd += " ";
                cmd += "                 COMMENT ON COLUMN current.khambenh_pelbetor.dain";
                cmd += "                 IS '0: Chua in.";
                cmd += " 1: Da in (In co Thuoc.";
                cmd += " 2: Khong in.";
                cmd += " 3: In CLS (In chi co CLS); Neu da in = 1, se khong cap nhat lai.';";
                cmd += " ";
                cmd += " COMMENT ON COLUMN current.khambenh_pelbetor.daingiay";
                cmd += " IS '1:da in phieu nhap, chuyen vien';";
                cmd += " ";
                cmd += "                 COMMENT ON COLUMN current.khambenh_pelbetor.cls";
                cmd += "                 IS '0: khong co cls  1: co cls';";
                cmd += " ";
                cmd += "                 COMMENT ON COLUMN current.khambenh_pelbetor.giokb";
                cmd += "                 IS 'Gio kham benh truong hop phat sinh toa tu dong';";
                cmd += " ";
                cmd += "                 COMMENT ON COLUMN current.khambenh_pelbetor.thang_qt";
                cmd += "                 IS 'Tháng quyết toán BHYT';";
                cmd += " ";
                cmd += "                 COMMENT ON COLUMN current.khambenh_pelbetor.nam_qt";
                cmd += "                 IS 'Tháng quyết toán BHYT';";
                cmd += " ";
                // Only idx5 is partial on xoa = 0. The other nine index all rows, several with xoa
                // as an ordinary key column, so they also serve queries that look at rows with xoa
                // = 1.
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx ON current.khambenh_pelbetor";
                cmd += "                   USING btree(makb  , madv  , maphong  , mabn  , ngaykcb, manv  , tenmay  , xoa);";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx1 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(thangkt  , namkt  , xoa, makb  , madv  , maphong  );";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx2 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(makb  , dakham, ngaykcb, thangkt  , namkt  , xoa);";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx3 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(thangkt  , namkt  , xoa, dakham, ngaykcb);";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx4 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(ngaykcb, thangkt  , namkt  );";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx5 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(mabn  , makb  , maba  , madv  , maphong  , ngaykcb, manv  , xoa, thangkt  , namkt  )";
                cmd += "   WHERE(xoa = (0)::numeric);";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx6 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(thangkt  , namkt  , xoa);";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx_fees ON current.khambenh_pelbetor";
                cmd += "                   USING btree(mabn  , makb  , xoa, ngaykcb, thangkt  , namkt  );";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_idx_report ON current.khambenh_pelbetor";
                cmd += "                   USING btree(mabn  , makb  );";
                cmd += " ";
                cmd += "                 CREATE INDEX khambenh_pelbetor_pr01 ON current.khambenh_pelbetor";
                cmd += "                   USING btree(maicd  , dain, thangkt  , namkt  );";
                cmd += " ";
                // The trigger is created last and calls selnerix.khambenh_selnerix(), which must
                // already exist. If it is missing, this step fails after the table was created, so
                // on later runs the table exists, the error is swallowed, and the trigger is never
                // added.
                cmd += "                 CREATE TRIGGER khambenh_pelbetor_selnerix";
                // The trigger fires after every insert and delete. After an update it fires only
                // when one of the eight listed columns appears in the UPDATE's SET list, so an
                // update touching only dakham or dain does not call selnerix.khambenh_selnerix().
                // FOR EACH ROW runs it once per affected row.
                cmd += "                   AFTER INSERT OR UPDATE OF mabn, makb, mapl, madv, tinhtrang, maxt, bant, ngaykcb OR DELETE";
                cmd += "                   ON current.khambenh_pelbetor";
                cmd += " ";
                cmd += "                 FOR EACH ROW";
                // An error raised inside the selnerix trigger function aborts the statement that
                // changed khambenh_pelbetor.
                cmd += "   EXECUTE PROCEDURE selnerix.khambenh_selnerix();";
                return cmd;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }
    }
}
