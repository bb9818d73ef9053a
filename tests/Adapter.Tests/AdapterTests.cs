/*
 * xUnit integration tests that run the Adapter's jobs against the shared main PostgreSQL database.
 * The static constructor runs once: it loads the shipped functions from current.sql, makes sure
 * the system table exists and seeds the settings the jobs read. Each test then brings its tables
 * in line with their entity types through ClsDBStruc.Check or a schema checker, deletes the rows
 * it depends on and inserts its own fixture rows. It calls one Adapter job and checks the outcome
 * through direct SQL or through the Adapter's own readers. Because every test clears its tables
 * first, the tests do not depend on each other's leftovers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELBETOR.Adapter;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosLicense;
using PELBETOR.Adapter.HosMed;
using PELBETOR.Adapter.HosPrinter;
using PELBETOR.Adapter.Sms;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.HosPrinter.Outtv;
using PELBETOR.Entity.Saleman.Danhmuc;
using PELBETOR.Entity.Saleman.Phatsinh;
using PELBETOR.Entity.Smscenter.RooDb;
using Xunit;

namespace Adapter.Tests
{
    /// <summary>A new-style entity, only for the schema check.</summary>
    [PELBETORAttributeOfClass(SchemaName = "adaptertests", TableName = "thu")]
    public class thu
    {
        /// <summary>
        /// Primary key stored as a variable-length text column of at most 20 characters; the schema
        /// test expects it to be listed as "ma20" and to hold the primary key.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 20)]
        public string ma { get; set; }
        /// <summary>
        /// Numeric column with precision 14 and scale 2; it has no character length, so the schema
        /// test lists it as plain "sotien".
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? sotien { get; set; }
    }

    /// <summary>
    /// The Adapter's jobs on the main database (PELBETOR.Postgres.config), each from a clean state of the tables it uses.
    /// The tests of one class run one after another.
    /// </summary>
    public class AdapterTests
    {
        /// <summary>
        /// The steps run in a fixed order: the script must run first, Check must have made the
        /// system table before the DELETE, and the table must be emptied before the fixed ids 1 to
        /// 5 are inserted, so those inserts cannot collide with existing keys.
        /// </summary>
        static AdapterTests()
        {
            // The functions the main database must already hold, shipped with the Adapter.
            CmdPgSQL.ExecuteSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "current.sql")));
            // Check is called on each entity type before its table is touched, and every test
            // below follows the same pattern.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.system));
            CmdPgSQL.ExecuteSQL("DELETE FROM current.system;");
            // Settings that these jobs read and that have no built-in default (an unknown one shows a dialog).
            CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) VALUES (1,'mabvbh','00000'),(2,'chenhlechgiathuoc','0'),(3,'ngaylv','13/12/2026'),(4,'tenbv','Bệnh viện thử'),(5,'diachi','Cần Thơ');");
        }

        /// <summary>
        /// Returns the query's scalar result as a string, so counts come back as text such as "1".
        /// </summary>
        private static string Value(string sql) => CmdPgSQL.GetString(sql);

        /// <summary>
        /// A setting that was never seeded (TAMUNGTUIN) reads as "0", and a row keyed 'tamungtuin'
        /// then exists in current.system. The seeded mabvbh is found both through the property and
        /// through an upper-case lookup key.
        /// </summary>
        [Fact]
        public void Settings_MissingDefaultsAreInsertedAndRead_CoderunUpserts()
        {
            Assert.Equal("0", HOSSytem.GetThamSo("TAMUNGTUIN"));
            Assert.Equal("0", Value("SELECT giatri FROM current.system WHERE tents='tamungtuin'"));
            Assert.Equal("00000", HOSSytem.mabvbh);
            Assert.Equal("00000", HisSystemObj.FindGiaTriSYSSringWithouCauhinh("MABVBH"));

            // Dropping the table and calling ReCheck recreates current.coderun empty, so the
            // default row seen below can only come from getCode.
            CmdPgSQL.ExecuteSQL("DROP TABLE IF EXISTS current.coderun;");
            ClsDBStruc.ReCheck(typeof(PELBETOR.Entity.current.coderun));
            // getCode on a code that has a default returns "0" and also stores that value as a
            // row.
            Assert.Equal("0", coderun.getCode(coderun.v_coderun.printer_inphieu01_print_by_pagesettings));
            Assert.Equal("0", Value("SELECT value FROM current.coderun WHERE code='printer_inphieu01_print_by_pagesettings'"));
            // A code with no default is not created.
            Assert.Equal("", coderun.getCode(coderun.v_coderun.kxd));
            Assert.Equal("0", Value("SELECT COUNT(*) FROM current.coderun WHERE code='kxd'"));

            // Calling setCode twice with the same code leaves a single row holding the last value
            // ("b"), so setCode updates the existing row rather than adding a second one.
            coderun.setCode("adaptertests_code", "a");
            coderun.setCode("adaptertests_code", "b");
            Assert.Equal("b", coderun.getCode("adaptertests_code"));
            Assert.Equal("1", Value("SELECT COUNT(*) FROM current.coderun WHERE code='adaptertests_code'"));
        }

        /// <summary>
        /// The test stores no licence data. The name properties then return the placeholder text,
        /// the connection count is -1, and a malformed code produces the error message as a
        /// returned string instead of an exception.
        /// </summary>
        [Fact]
        public void Licence_WithoutLicenceAnswersUnlicensed_AndRejectsAWrongCode()
        {
            Assert.Equal("***PHIÊN BẢN KHÔNG HỖ TRỢ***", LicSupport.TenBV);
            Assert.Equal("***PHIÊN BẢN KHÔNG HỖ TRỢ***", LicSupport.TenSYT);
            Assert.Equal(-1m, LicSupport.SLKetNoi);
            Assert.Equal("Mã bản quyền sai. Vui lòng liên hệ lại.", LicSupport.CheckLICENSE("not-a-licence-code"));
        }

        [Fact]
        public void SmsCenter_MessagesCreatedListedDeleted_SendingStaysBehindTheToken()
        {
            // The SMS centre uses its own connection, CmdOver.SmsCenter, rather than CmdPgSQL.
            var center = new InCenter();
            Assert.NotNull(center.GetDmtemplates()); // a new centre has its templates table
            // Removes earlier rows for patient BN01 so that the later Single and Empty checks see
            // only this test's message.
            CmdOver.SmsCenter.ExecuteSQL("DELETE FROM smscenter.content WHERE mabn='BN01';", null);
            // The dictionary supplies the template values. The returned content comes back marked
            // "Sending" with its creation date already set.
            var created = center.CreateSms(new content { idtemplate = "TK01", mabn = "BN01", makb = "KB01", phone = "0912345678", rawcontent = "Hen tai kham", kindhissmsstr = "TaiKham", kindsendstr = "Timer" },
                new Dictionary<string, object> { { "hotenbenhnhan", "Nguyen Van A" } });
            Assert.NotNull(created);
            Assert.Equal("Sending", created.resultsendstr);
            Assert.NotNull(created.createdate);

            // The filter uses mabn, makb and kindhissmsstr. Changing only makb to KB02 matches
            // nothing.
            var listed = center.GetDsContents(new content { mabn = "BN01", makb = "KB01", kindhissmsstr = "TaiKham" });
            Assert.Single(listed);
            Assert.Equal("Hen tai kham", listed[0].rawcontent);
            Assert.Empty(center.GetDsContents(new content { mabn = "BN01", makb = "KB02", kindhissmsstr = "TaiKham" }));

            // No feature token: the SMS Center stays off (SendSms refuses before any gateway is reached).
            Assert.False(HisPrivateCode.IsUseFeatureByToken(coderun.v_coderun.smscenter_token));

            // DeleteContents reports success, and the direct count on the SMS connection confirms
            // that the row is gone.
            Assert.True(center.DeleteContents(listed[0]));
            Assert.Empty(center.GetDsContents(new content { mabn = "BN01", makb = "KB01", kindhissmsstr = "TaiKham" }));
            Assert.Equal("0", CmdOver.SmsCenter.GetString("SELECT COUNT(*) FROM smscenter.content WHERE mabn='BN01'"));
        }

        /// <summary>
        /// For this older entity, the property thangkt_ maps to the column thangkt. The generated
        /// INSERT writes to that column, and findListBy fills the property back from it.
        /// </summary>
        [Fact]
        public void OldStyleEntity_PropertyEndingInUnderscore_IsInsertedAndReadBackAsItsColumn()
        {
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.thangkt));
            CmdPgSQL.ExecuteSQL("DELETE FROM current.thangkt WHERE namkt='2031';");
            CmdPgSQL.ExecuteSQL(new PELBETOR.Entity.current.thangkt { thangkt_ = "07", namkt = "2031", ngaybd = new DateTime(2031, 7, 1), ngaykt = new DateTime(2031, 7, 31) }.CreateSQLInsertAllFields());

            Assert.Equal("07", CmdPgSQL.GetString("SELECT thangkt FROM current.thangkt WHERE namkt='2031'"));
            // Passes an entity with only namkt set and names "namkt" as the field compared with
            // isEQ, so the row for 2031 is found.
            var read = new PELBETOR.Entity.current.thangkt { namkt = "2031" }.findListBy(v_Compare.isEQ, v_Datetime.isDate, "namkt");
            Assert.Equal("07", Assert.Single(read).thangkt_);
        }

        /// <summary>
        /// Three identical X rows and one Y row go in. LoadData returns the surplus copies of each
        /// identical group: 3 − 1 = 2 rows for X, and none for the single Y.
        /// </summary>
        [Fact]
        public void RecordDuplicate_GivesTheExtraCopiesOfIdenticalRows()
        {
            ClsDBStruc.Check(typeof(PELBETOR.Entity.current.dmdoituong));
            CmdPgSQL.ExecuteSQL("DELETE FROM current.dmdoituong; INSERT INTO current.dmdoituong(madt,tendt) VALUES ('X','Thu phí'),('X','Thu phí'),('X','Thu phí'),('Y','BHYT');");

            var copies = new PELBETOR.Adapter.HosAdmin.ARecordDuplicate(new ELogin("test", "2026", "12", new DateTime(2026, 12, 13))).LoadData("current.dmdoituong");

            Assert.Equal(new[] { "X", "X" }, copies.Rows.Cast<System.Data.DataRow>().Select(r => r["madt"]));
        }

        /// <summary>
        /// Month 12/2026 starts with tondau 10. Rows in pshdxn add an 'ndt' receipt of 5 and an
        /// 'xkp' issue of 3 in month 12, plus an 'xkp' issue of 9 in month 11. After the refresh,
        /// nhap = 5, xuat = 3 and toncuoi = 10 + 5 − 3 = 12. The month-11 issue of 9 is left out of
        /// the month-12 totals.
        /// </summary>
        [Fact]
        public void Stock_RecomputedFromIssuedAndReceivedRows()
        {
            foreach (var t in new[] { typeof(PELBETOR.Entity.current.pstonkho), typeof(PELBETOR.Entity.current.pshdxn), typeof(PELBETOR.Entity.current.chungtu), typeof(PELBETOR.Entity.current.dmkhocp), typeof(PELBETOR.Entity.current.dmthuoc) })
                ClsDBStruc.Check(t);
            CmdPgSQL.ExecuteSQL("DELETE FROM current.pstonkho; DELETE FROM current.pshdxn; DELETE FROM current.dmkhocp;");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.dmkhocp(khocp,loai) VALUES ('K1','1');");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pstonkho(khocp,mahh,giavat,giaxuat,handung,tondau,nhap,xuat,toncuoi,thangkt,namkt,xoa,madv) VALUES ('K1','T1',100,100,'',10,0,0,10,'12','2026',0,'');");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pshdxn(loaixn,khole,mahh,soluong,giavat,giaban,handung,thangkt,namkt,xoa,toatutruc) VALUES " +
                "('ndt','K1','T1',5,100,100,'','12','2026',0,0),('xkp','K1','T1',3,100,100,'','12','2026',0,0),('xkp','K1','T1',9,100,100,'','11','2026',0,0);");

            // createSQLRefeshTonKho only builds the SQL text. It changes nothing until the next
            // line executes it.
            var sql = new ACheckTonKho(new ELogin("test", "2026", "12", new DateTime(2026, 12, 13)), "K1", "2026", "12").createSQLRefeshTonKho("");
            CmdPgSQL.ExecuteSQL(sql);

            var row = CmdPgSQL.getFirstRow("SELECT nhap, xuat, toncuoi FROM current.pstonkho WHERE mahh='T1'");
            Assert.Equal(5m, row["nhap"].toDecimal());
            Assert.Equal(3m, row["xuat"].toDecimal());
            Assert.Equal(12m, row["toncuoi"].toDecimal());
        }

        [Fact]
        public void ExpiryChange_LineLargerThanItsBatch_IsSplitAcrossBatches()
        {
            foreach (var t in new[] { typeof(PELBETOR.Entity.current.pstonkho), typeof(PELBETOR.Entity.current.pshdxn), typeof(PELBETOR.Entity.current.chungtu) })
                ClsDBStruc.Check(t);
            CmdPgSQL.ExecuteSQL("DELETE FROM current.pstonkho; DELETE FROM current.pshdxn; DELETE FROM current.chungtu;");
            // The two batches of T1 differ only by expiry: the 01/2027 batch holds 6 and the
            // 06/2027 batch holds 10.
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pstonkho(khocp,mahh,giavat,giaxuat,handung,solo,tondau,nhap,xuat,toncuoi,thangkt,namkt,xoa,madv,uutien) VALUES " +
                "('K1','T1',100,100,'01/2027','',6,0,0,6,'12','2026',0,'',0),('K1','T1',100,100,'06/2027','',10,0,0,10,'12','2026',0,'',0);");
            // The line asks for 10 from the 01/2027 batch, which holds only 6. RETURNING oid hands
            // back the stored row's id so that the entity built next refers to the same row.
            var oid = CmdPgSQL.ExecuteScalarSQL("INSERT INTO current.pshdxn(sohd,ngayhd,loaixn,mabn,makh,khole,mahh,soluong,giavat,giaban,handung,thangkt,namkt,xoa,toatutruc) VALUES " +
                "('S1','2026-12-05','xbb','BN1','KB1','K1','T1',10,100,100,'01/2027','12','2026',0,0) RETURNING oid;");
            // The entity mirrors the inserted row field by field, including its oid, for
            // changeHanDung to work on.
            var line = new PELBETOR.Entity.current.pshdxn { oid = Convert.ToInt64(oid), sohd = "S1", ngayhd = new DateTime(2026, 12, 5), loaixn = "xbb", mabn = "BN1", makh = "KB1", khole = "K1", mahh = "T1", soluong = 10, giavat = 100, giaban = 100, handung = "01/2027", thangkt = "12", namkt = "2026", toatutruc = 0 };

            new ACheckTonKho(new ELogin("test", "2026", "12", new DateTime(2026, 12, 13)), "K1", "2026", "12").changeHanDung(line);

            // 6 stay on the first batch, the remaining 4 move to the second.
            Assert.Equal("01/2027:6;06/2027:4", Value("SELECT string_agg(handung||':'||soluong::int, ';' ORDER BY handung) FROM current.pshdxn"));
        }

        [Fact]
        public void StockCard_TwoMonthsTwoBatches_OpensWithTheFirstMonthClosesWithTheLast_TransferInIsAReceipt()
        {
            // Trace for T1 in store K1. November opens at 10 + 5 = 15, and tk_tondau takes this
            // first-month opening. December closes at 5 + 8 = 13, and tk_toncuoi takes this
            // last-month closing. The only movement line is the 'nkl' transfer from K0 into K1,
            // read as a receipt of 3, so its running balance is 15 + 3 = 18.
            foreach (var t in new[] { typeof(PELBETOR.Entity.current.pstonkho), typeof(PELBETOR.Entity.current.pshdxn), typeof(PELBETOR.Entity.current.dmbenhnhan), typeof(PELBETOR.Entity.current.dmdonvi), typeof(PELBETOR.Entity.current.dmkhocp) })
                ClsDBStruc.Check(t);
            CmdPgSQL.ExecuteSQL("DELETE FROM current.pstonkho; DELETE FROM current.pshdxn;");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pstonkho(khocp,mahh,giavat,giaxuat,handung,solo,tondau,nhap,xuat,toncuoi,thangkt,namkt,xoa,madv) VALUES " +
                "('K1','T1',100,100,'01/2027','',10,0,4,6,'11','2026',0,''),('K1','T1',100,100,'06/2027','',5,0,0,5,'11','2026',0,'')," +
                "('K1','T1',100,100,'01/2027','',6,0,1,5,'12','2026',0,''),('K1','T1',100,100,'06/2027','',5,3,0,8,'12','2026',0,'');");
            // Store K0 transfers 3 to K1 (nkl, received).
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pshdxn(sohd,ngayhd,loaixn,khole,makh,mahh,soluong,giavat,giaban,handung,thangkt,namkt,xoa,nhanct,toatutruc) VALUES " +
                "('DC1','2026-12-05','nkl','K0','K1','T1',3,100,100,'06/2027','12','2026',0,1,0);");
            var login = new ELogin("test", "2026", "12", new DateTime(2026, 12, 13));
            // Sets the report to store K1 over a date range from 1 November to 31 December, so it
            // covers both months of stock rows.
            login.hosmedbc.makhocp = "K1";
            login.timeBC.loaibc = PELBETOR.Entity.Enum.Hos.v_LoaiBC.KhoangThoiGian;
            login.timeBC.tungay = new DateTime(2026, 11, 1);
            login.timeBC.denngay = new DateTime(2026, 12, 31);

            var item = new PELBETOR.Entity.HosMed.ETheKho.DMHangHoa { mahh = "T1" };
            // getXuatNhap fills the opening and closing totals on the item passed by ref and
            // returns the movement lines. Here those lines come only from pshdxn, because the
            // issue counts inside pstonkho produce no lines.
            var lines = new ATheKho(login).getXuatNhap(ref item);

            Assert.Equal(15m, item.tk_tondau);
            Assert.Equal(13m, item.tk_toncuoi);
            var line = Assert.Single(lines);
            Assert.Equal(3m, line.slnhap);
            Assert.Equal(0m, line.slxuat);
            Assert.Equal(18m, line.toncuoi);
        }

        /// <summary>The older import-export-balance grid: usable in the period is the opening stock plus the receipts, beside the issues.</summary>
        [Fact]
        public void StockReport_OlderGrid_UsableInThePeriodIsOpeningStockPlusReceipts()
        {
            // Usable in the period = opening stock + receipts: 5 + 10 = 15 in quantity and 500 +
            // 1000 = 1500 in value. Issues stay at 3 and 300.
            var row = new PELBETOR.Entity.HosMed.Reports.xuatnhapton.XuatNhapTon_IE { TonDauSL = 5, TonDauTT = 500, NhapHDSL = 10, NhapHDTT = 1000, TongXuatSL = 3, TongXuatTT = 300 };
            // DataToBandView places a grid control as the first child of the panel, and the panel
            // sits on a form that is shown before the call.
            using (var form = new System.Windows.Forms.Form())
            {
                var panel = new System.Windows.Forms.Panel();
                form.Controls.Add(panel);
                form.Show();
                new PELBETOR.Adapter.HosMed.Reports.AXuatNhapTon(new ELogin()).DataToBandView(panel, new List<PELBETOR.Entity.HosMed.Reports.xuatnhapton.XuatNhapTon_IE> { row });
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)panel.Controls[0]).MainView;
                // Finds the grid column by its exact caption and reads that column's value on the
                // only row, row 0.
                object Cell(string caption) => view.GetRowCellValue(0, view.Columns.Single(c => c.Caption == caption));
                Assert.Equal((15m, 1500m), (Cell("Số được sử dụng trong kỳ - Số lượng"), Cell("Số được sử dụng trong kỳ - Thành tiền")));
                Assert.Equal((3m, 300m), (Cell("Xuất tại bệnh viện - Số lượng"), Cell("Xuất tại bệnh viện - Thành tiền")));
            }
        }

        [Fact]
        public void SupplyIssueForATest_DrawsOnlyItsItem_LinesShareTheDocumentNumber()
        {
            // Supply setup X1 asks for 2 of V1. V1 has batches of 1 (no expiry) and 5 (06/2027).
            // The issue takes 1 from each batch, leaving 0 and 4, and writes two V1 lines. V2
            // keeps its 7, even though its lot, expiry and prices match V1's first batch, so
            // batches are matched by item as well.
            foreach (var t in new[] { typeof(PELBETOR.Entity.current.pstonkho), typeof(PELBETOR.Entity.current.pshdxn), typeof(PELBETOR.Entity.current.chungtu), typeof(PELBETOR.Entity.current.dmkhocp), typeof(PELBETOR.Entity.current.cauhinhvattu) })
                ClsDBStruc.Check(t);
            CmdPgSQL.ExecuteSQL("DELETE FROM current.pstonkho; DELETE FROM current.pshdxn; DELETE FROM current.chungtu; DELETE FROM current.cauhinhvattu; DELETE FROM current.dmkhocp;");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.dmkhocp(khocp,khocpc,loai) VALUES ('K1','KC','1');");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.cauhinhvattu(macls,mahh,stt,soluong) VALUES ('X1','V1',1,2);");
            // V1 has two batches; V2, another item, has a batch with the same (empty) lot, expiry and prices.
            CmdPgSQL.ExecuteSQL("INSERT INTO current.pstonkho(khocp,mahh,giavat,giaxuat,handung,solo,tondau,nhap,xuat,toncuoi,thangkt,namkt,xoa,madv) VALUES " +
                "('K1','V1',100,100,'','',1,0,0,1,'12','2026',0,''),('K1','V1',100,100,'06/2027','',5,0,0,5,'12','2026',0,''),('K1','V2',100,100,'','',7,0,0,7,'12','2026',0,'');");

            new AXuatBL(new ELogin("test", "2026", "12", new DateTime(2026, 12, 13)), "K1").CreateXuatBL("X1", 1, new DateTime(2026, 12, 13), "CD1", "DB1", "BN1", "", "12", "2026", "MAY1");

            Assert.Equal("0", Value("SELECT toncuoi::int FROM current.pstonkho WHERE mahh='V1' AND handung=''"));
            Assert.Equal("4", Value("SELECT toncuoi::int FROM current.pstonkho WHERE mahh='V1' AND handung='06/2027'"));
            Assert.Equal("7", Value("SELECT toncuoi::int FROM current.pstonkho WHERE mahh='V2'"));
            Assert.Equal("2", Value("SELECT COUNT(*) FROM current.pshdxn WHERE mahh='V1'"));
            // All lines share one document number, and that same number is the one recorded in
            // current.chungtu.
            Assert.Equal("1", Value("SELECT COUNT(DISTINCT sohd) FROM current.pshdxn"));
            Assert.Equal(Value("SELECT sohd FROM current.chungtu"), Value("SELECT MIN(sohd) FROM current.pshdxn"));
        }

        [Fact]
        public void DispensingQueue_NumbersFollowOnAndSurviveDeletes()
        {
            var queue = new AOuttv("K01");
            // outtv_sothutu is cleared together with outtv so that numbering starts again at 1.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.outtv; DELETE FROM current.outtv_sothutu;");
            // BN1 gets 1 and BN2 gets 2. Inserting BN1 again with the same id returns its existing
            // 1 instead of a new number.
            var a = queue.Insert(new PELBETOR.Entity.current.outtv { ngaysinh = new DateTime(1980, 1, 1), mabn = "BN1", id = "1", hoten = "A" });
            var b = queue.Insert(new PELBETOR.Entity.current.outtv { ngaysinh = new DateTime(1980, 1, 1), mabn = "BN2", id = "1", hoten = "B" });
            Assert.Equal(1m, a.sothutu);
            Assert.Equal(2m, b.sothutu);
            // The same patient again gets the number already given.
            Assert.Equal(1m, queue.Insert(new PELBETOR.Entity.current.outtv { ngaysinh = new DateTime(1980, 1, 1), mabn = "BN1", id = "1" }).sothutu);

            // After BN2 is set to NGUNGPHVU and BN1 is deleted, LoadData returns nothing. BN3 then
            // gets 3, because numbering continues from the last number handed out, not from the
            // rows still present.
            queue.UpdateTrangThai("BN2", "1", v_Trangthai.NGUNGPHVU);
            queue.Delete("BN1", "1");
            Assert.Empty(queue.LoadData());
            // With every row gone, numbering goes on from the last number given.
            Assert.Equal(3m, queue.Insert(new PELBETOR.Entity.current.outtv { ngaysinh = new DateTime(1980, 1, 1), mabn = "BN3", id = "1" }).sothutu);

            // PrintSothutu marks BN3's number as printed, which LoadData shows as dain_sothutu =
            // 1.
            queue.PrintSothutu("BN3", "1");
            Assert.Equal(1m, queue.LoadData("BN3", "1").Single().dain_sothutu);
        }

        [Fact]
        public void Saleman_CataloguesAndInvoiceInsertedUpdatedDeleted()
        {
            // Dropping both schemas makes the Saleman tables start from nothing. The flag reads
            // true before CheckPgTable runs over all of DsTypes and false afterwards.
            CmdOver.Current.ExecuteSQL("DROP SCHEMA IF EXISTS phatsinh CASCADE; DROP SCHEMA IF EXISTS danhmuc CASCADE;", null);
            var sale = new Saleman(CmdOver.Current);
            Assert.True(sale.IsRunCheckALlTypesAtLogin);
            sale.CheckPgTable(sale.DsTypes.ToArray());
            Assert.False(sale.IsRunCheckALlTypesAtLogin);
            // All catalogue INSERT statements are concatenated and sent in one call. Parents are
            // listed before the rows that refer to them: unit and staff type before staff, sector
            // before group before item, area before position.
            CmdOver.Current.ExecuteSQL(new donvitinh { id = "HOP", diengiai = "Hộp" }.CreateSQLInsertAllFields() + new loainhanvien { id = "TN", diengiai = "Thu ngân" }.CreateSQLInsertAllFields()
                + new nhanvien { manv = "NV1", hoten = "Thu ngân", taikhoan = "tn", idloai = "TN" }.CreateSQLInsertAllFields()
                + new nganhhang { id = "DU", diengiai = "Đồ uống" }.CreateSQLInsertAllFields() + new nhomhang { id = "NU", diengiai = "Nước", idnganh = "DU" }.CreateSQLInsertAllFields()
                + new hanghoa { id = "H1", diengiai = "Trà", iddvt = "HOP", idnhom = "NU", dongia = 15000 }.CreateSQLInsertAllFields() + new hanghoa { id = "H2", diengiai = "Nước suối", iddvt = "HOP", idnhom = "NU", dongia = 8000 }.CreateSQLInsertAllFields()
                + new khuvuc { id = "T1", diengiai = "Tầng 1" }.CreateSQLInsertAllFields() + new vitri { id = "B1", diengiai = "Bàn 1", idkhuvuc = "T1" }.CreateSQLInsertAllFields(), null);
            Assert.Equal("Hộp", sale.GetDsDonvitinh().Single().diengiai);
            Assert.Equal("NV1", sale.GetDsNhanvien().Single().manv);
            Assert.Equal(new[] { "H1", "H2" }, sale.GetDsHanghoa().Select(x => x.id).OrderBy(x => x));

            var added = sale.InsertHoadon(new vitri { id = "B1" }, null, new List<hoadonct> {
                new hoadonct { idhanghoa = "H1", soluong = 2, dongia = 15000 }, new hoadonct { idhanghoa = "H2", soluong = 1, dongia = 8000 } });
            Assert.Equal(38000m, added.thanhtien);
            Assert.Equal("NV1", added.manv);

            var stored = sale.GetDsHoadon(new hoadon { sohd = added.sohd }, "sohd").Single();
            Assert.Equal(2, sale.GetDsHoadonct(stored).Count);

            // The update replaces both the header total and the line list, so afterwards one line
            // remains and the stored total is the 15000 set here.
            stored.thanhtien = 15000;
            stored.dsHoadonct = new List<hoadonct> { new hoadonct { sohd = stored.sohd, idhanghoa = "H1", soluong = 1, dongia = 15000 } };
            sale.UpdateHoadon(stored);
            Assert.Equal(15000m, sale.GetDsHoadon(new hoadon { sohd = added.sohd }, "sohd").Single().thanhtien);
            Assert.Single(sale.GetDsHoadonct(stored));

            // Deleting the invoice removes its lines as well as the header.
            sale.DeleteHoadon(stored);
            Assert.Empty(sale.GetDsHoadon(new hoadon { sohd = added.sohd }, "sohd"));
            Assert.Empty(sale.GetDsHoadonct(stored));
        }

        [Fact]
        public void PgCheckType_CreatesNewStyleTable_RestoresLostColumnAndSize()
        {
            // Dropping the schema means CheckPgTable has to create both the schema and the table
            // for thu from its attributes.
            CmdPgSQL.ExecuteSQL("DROP SCHEMA IF EXISTS adaptertests CASCADE;");
            new PgCheckType(CmdOver.Current, typeof(thu)).CheckPgTable();
            // Lists each column name with its character length appended, sorted by name and
            // leaving out oid. A text(20) ma gives "ma20"; the numeric sotien gives plain
            // "sotien".
            Func<string> columns = () => string.Join(",", CmdPgSQL.GetDataTable("SELECT column_name || COALESCE(character_maximum_length::text,'') FROM information_schema.columns WHERE table_schema='adaptertests' AND table_name='thu' AND column_name<>'oid' ORDER BY column_name").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("ma20,sotien", columns());
            Assert.Equal("ma", Value("SELECT a.attname FROM pg_index i JOIN pg_attribute a ON a.attrelid=i.indrelid AND a.attnum=ANY(i.indkey) WHERE i.indrelid='adaptertests.thu'::regclass AND i.indisprimary"));

            // Removes sotien and shrinks ma to 10 characters. A second CheckPgTable brings back
            // the column and restores the length of 20.
            CmdPgSQL.ExecuteSQL("ALTER TABLE adaptertests.thu DROP COLUMN sotien; ALTER TABLE adaptertests.thu ALTER COLUMN ma TYPE varchar(10);");
            new PgCheckType(CmdOver.Current, typeof(thu)).CheckPgTable();
            Assert.Equal("ma20,sotien", columns());
        }
    }
}
