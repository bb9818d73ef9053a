/*
 * Checks the insurance dossier built for one outpatient visit against rows seeded on the main
 * database. The static constructor runs once before any test: it runs the schema script, checks
 * and empties every table the dossier reads or writes, stores the settings, and inserts a visit
 * with one laboratory order and one dispensed drug. Each test loads that visit through LoadVisit,
 * builds a package or statement, and reads it back through Files and Value. Tests that change
 * shared rows or settings undo the change in a finally block, so the tests that follow see the
 * seeded visit unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Linq;
using PELBETOR.Adapter;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosBHXH;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using PELBETOR.Entity.Enum.BHXH;
using Xunit;

namespace Bhxh.Tests
{
    /// <summary>
    /// The insurance dossier of one outpatient visit, built from its rows on the main database (PELBETOR.Postgres.config).
    /// </summary>
    public partial class BhxhTests
    {
        /// <summary>
        /// Every name here is matched to an entity type in the current namespace, checked, and then
        /// emptied, so a run starts from the seeded rows alone.
        /// </summary>
        static readonly string[] Tables =
        {
            "system", "coderun", "dmbenhnhan", "psdangky", "khambenh", "chidinhcls", "dmcls", "dmloaicls", "pshdxn", "dmthuoc", "dmtoathuoc",
            "dmnhanvien", "dmdonvi", "dmxa", "dmhuyen", "dmtinh", "dmxa4750", "tainan", "dmnntn", "dmnghe", "dmquocgia", "dmdantoc", "chuyenvien",
            "dmbenhvien", "dmdoituong", "dmbvcunghuyen", "ttcon", "bnnoitru", "qtdieutri", "dmxutri", "dmicd", "phauthuat", "ekippt", "hoichan",
            "tongketba", "psxml", "dmkho", "dmkhocp", "dmnhomsp", "dmduongdung", "dmppvc", "dmppdt", "dmmamay", "dmketqua", "chungtu", "pskhamha", "monitor", "dinhsuat", "nhatky", "nghiduongthai", "dmphong", "dmchucai", "dmdoituongkhocp", "psnguoinuoiduong", "psgiamdinhykhoa", "nghiom", "psmotaxn", "pssinhthiet", "pstebaotucung", "psdom", "cauhinhmay"
        };

        /// <summary>
        /// Any exception here, such as a missing script or an unmatched table name, makes the type
        /// fail to initialise, and every test in the class then fails.
        /// </summary>
        static BhxhTests()
        {
            // The script is read from the test output directory, so it must be copied there at
            // build time.
            CmdPgSQL.ExecuteSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "current.sql")));
            // The entity types of the current schema, used below to find the type for each name in
            // Tables.
            var types = typeof(PELBETOR.Entity.current.psdangky).Assembly.GetTypes().Where(t => t.Namespace == "PELBETOR.Entity.current").ToList();
            foreach (var name in Tables)
            {
                // An exact name match is tried first and a case-insensitive one only as a
                // fallback; if neither matches, First throws.
                var type = types.FirstOrDefault(t => t.Name == name) ?? types.First(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                // The table is checked against its entity type before the DELETE, so the DELETE
                // runs on a table that already passed the check.
                ClsDBStruc.Check(type);
                // Only rows are removed; the table itself stays for the inserts below and for the
                // exports.
                CmdPgSQL.ExecuteSQL("DELETE FROM current." + name + ";");
            }
            // The QD130 tables the dossier is saved in (xml130.psxml, bang1 … bang15) and the send list current.psxml.
            var entity = typeof(PELBETOR.Entity.current.psdangky).Assembly;
            // Only types carrying the class attribute are checked, because the table name used
            // below comes from that attribute.
            foreach (var type in entity.GetTypes().Where(t => t.Namespace == "PELBETOR.Entity.HosBHXH.QD130" && t.GetCustomAttributes(typeof(PELBETORAttributeOfClass), false).Any()))
            {
                // The QD130 types are checked through PgCheckType on the current connection, not
                // through ClsDBStruc.Check.
                new PgCheckType(CmdOver.Current, type).CheckPgTable();
                // The xml130 table name is taken from the first attribute of the type, so dossiers
                // saved by an earlier run cannot inflate the counts in
                // SaveXML130_StoresTheDossierOnce.
                CmdPgSQL.ExecuteSQL("DELETE FROM xml130." + ((PELBETORAttributeOfClass)type.GetCustomAttributes(typeof(PELBETORAttributeOfClass), false)[0]).TableName + ";");
            }
            // The table behind the 4210 export used by
            // XML917_OneVisit_4210TotalsSplitAtTheCardRate.
            ClsDBStruc.Check(typeof(PELBETOR.Entity.HosAdmin.EBKXuatXml917.bkxml917));
            // The HIV treatment tables that XML6 reads (no row for this patient).
            foreach (var type in new[] { typeof(PELBETOR.Entity.lorrinor.lorrinor_dieutriarv), typeof(PELBETOR.Entity.lorrinor.lorrinor_phacdo), typeof(PELBETOR.Entity.lorrinor.lorrinor_dmnoikhangdinhhiv), typeof(PELBETOR.Entity.lorrinor.lorrinor_dmchon) })
                ClsDBStruc.Check(type);
            // The base settings take ids 1 to 8, the empty ones start at 10, and the gateway
            // accounts take 90 to 98, so no two inserts share an id.
            CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) VALUES (1,'mabvbh','92001'),(2,'tenbv','Bệnh viện thử'),(3,'ngaylv','13/12/2026'),(4,'tuyenbv','3')," +
                "(5,'congdulieuBHXH.autoThangQT','0'),(6,'congdulieuBHXH.NAM_QT','2026'),(7,'congdulieuBHXH.THANG_QT','12'),(8,'diachi','Cần Thơ');");
            // The other settings these jobs read, at their plain value (an unknown one shows a dialog).
            var id = 10;
            // The 22 names take ids 10 to 31 through the post-increment.
            // QD130_PerformersJoinedBySetting_LeaveNoEmptyEntry updates the
            // xml130.bang3.nguoi_thuc_hien row by name, so that row must exist here.
            foreach (var tents in "XML.vocamgayte XML.vocamgayte.cauhinh baohiem.tinhvuotmuc cap cap_diemso congdulieuBHXH.guitudong4210 congdulieuBHXH.guitudongxml45 gioketthuc_ngayinphieu01 hosadmin.mabv_giayhentaikham ma_benh_kt.soluong ma_doituong_kcb_apdung_theo_ngayrv ma_loai_kcb.ba_ngoai_ngay ma_ttdv ma_xang_dau maubhyt.tenhh ngaytt15 pcchandoan qd3176.ngayapdung thetrongtinh xml.manoichuyen xml130.bang3.nguoi_thuc_hien xml4210.yhct".Split(' '))
                CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) VALUES (" + id++ + ",'" + tents + "','');");
            // The gateway, its training twin and the ministry portal: the replacement (stubs/Insurance) with its accounts.
            CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) VALUES (90,'congdulieuBHXH.url','http://localhost:8741/'),(91,'congdulieuBHXH.taikhoan','92001_BV')," +
                "(92,'congdulieuBHXH.matkhau','matkhau92001'),(93,'congdulieuBHXH_daotao.url','http://localhost:8742/'),(94,'congdulieuBHXH_daotao.taikhoan','92001_BV')," +
                "(95,'congdulieuBHXH_daotao.matkhau','matkhau92001'),(96,'congdulieuyte.url','http://localhost:8743/hPortal/services/WSPortal'),(97,'congdulieuyte.taikhoan','92001_BYT'),(98,'congdulieuyte.matkhau','matkhauBYT');");

            // One outpatient visit: the patient, the registration with the insurance card, one examination,
            // one laboratory order and one drug dispensed on the card.
            CmdPgSQL.ExecuteSQL(@"
INSERT INTO current.dmbenhnhan(mabn,holot,ten,ngaysinh,gioitinh,diachi,maxa) VALUES ('BN01','Nguyễn Văn','An','1980-05-02',1,'12 Lê Lợi','X01');
INSERT INTO current.dmxa4750(id,maxa,mahuyen,matinh) VALUES ('X01','31120','916','92');
INSERT INTO current.psdangky(mabn,makb,madt,ngaydk,mathe,mabvdk,ngaybd,ngaykt,kqcdoan,maicd,tuyen,madv,namkt,thangkt,ptthu,ngayrv,ravien,ngayinphieu)
    VALUES ('BN01','KB01','BH','2026-12-10 08:00','DN4929212345678','92001','2026-01-01','2026-12-31','Viêm họng cấp','J02',0,'K01','2026','12',20,'2026-12-10 10:00',1,'2026-12-10 10:00');
INSERT INTO current.dmdoituong(madt,tendt,bhyt) VALUES ('BH','Bảo hiểm y tế',1);
INSERT INTO current.khambenh(mabn,makb,maicd,kqcdoan,ngaykcb,manv,madv,maphong) VALUES ('BN01','KB01','J02','Viêm họng cấp','2026-12-10 08:30','NV01','K01','P01');
INSERT INTO current.dmnhanvien(manv,holot,ten,macc_hanhnghe_cv2348) VALUES ('NV01','Trần Bác','Sĩ','000123/CT-CCHN');
INSERT INTO current.dmdonvi(madv,tendv,loaidv,ma_khoa_cv2348) VALUES ('K01','Khoa khám bệnh',1,'K01');
INSERT INTO current.dmloaicls(maloai,tenloai) VALUES ('XN','Xét nghiệm');
INSERT INTO current.dmcls(macls,kho,tencls,dvt,maloai,bhyt,giabh,giadv,macls_byt,ma_gia_917) VALUES ('CLS01','XN','Tổng phân tích tế bào máu','Lần','XN',1,46200,46200,'22.0120.1370','22.0120.1370');
INSERT INTO current.chidinhcls(mabn,makb,madt,madv,maphong,ngaykcb,ngaycd,manv,soct,macls,soluong,dongia,giabh,thanhtien,bhyt,noitru,maicd,thangkt,namkt,id)
    VALUES ('BN01','KB01','BH','K01','P01','2026-12-10 08:40','2026-12-10 08:40','NV01','CD01','CLS01',1,46200,46200,46200,1,0,'J02','12','2026','1');
INSERT INTO current.dmkhocp(khocp,khocpc,loai,khoaduoc) VALUES ('KCP','KCP',1,1);
INSERT INTO current.dmthuoc(mahh,kho,tenhh,tenhc,dvt,hamluong,madd,mahh_byt,stt_thau,tt_thau,tyle_tt,loai_thuoc) VALUES ('TH01','01','Amoxicillin 500mg','Amoxicillin','Viên','500mg','1.01','40.1','1','G1;N1;2026',100,1);
INSERT INTO current.pshdxn(sohd,ngayhd,ngaylap,giolap,loaixn,madt,mabn,makh,khochan,noitru,madv,mahh,soluong,giaban,giabhyt,thanhtien,thanhtienbhyt,bhyt,thangkt,namkt,stt)
    VALUES ('HD01','2026-12-10','2026-12-10','2026-12-10 09:00','xbb','BH','BN01','KB01','KCP',0,'K01','TH01',10,1500,1500,15000,15000,1,'12','2026',1);");
        }

        /// <summary>
        /// QD130 is the default decision; the 917 and statement tests pass QD4210 instead.
        /// </summary>
        private static AGiamDinh LoadVisit(v_QuyetDinh quyetDinh = v_QuyetDinh.QD130)
        {
            // The visit keys BN01 and KB01 match the rows inserted by the static constructor,
            // loaded as an outpatient examination for sending to assessment.
            var gd = new AGiamDinh("BN01", "KB01", "", "", v_LoaiHoSoKCB.KhamBenh, v_LoadBenhNhan.GUI_GIAMDINH, v_LoadDataFor.Null, quyetDinh, "tester");
            // The data is loaded here, before any export or save, so callers receive an object
            // that is ready to build.
            gd.loadData();
            return gd;
        }

        /// <summary>The files of a GIAMDINHHS package by LOAIHOSO, decoded from base64.</summary>
        private static Dictionary<string, XElement> Files(string giamdinhhs)
        {
            // ToDictionary throws on a repeated LOAIHOSO, so a package that carries one kind twice
            // fails the test at this point, before any assertion runs.
            return XDocument.Parse(giamdinhhs).Descendants("FILEHOSO")
                .ToDictionary(x => (string)x.Element("LOAIHOSO"), x => XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)x.Element("NOIDUNGFILE")))));
        }

        /// <summary>
        /// First throws when the tag is absent, so a missing field fails the test with an
        /// exception, not with a value mismatch.
        /// </summary>
        private static string Value(XElement file, string name) => file.Descendants(name).First().Value;

        /// <summary>
        /// The package is built twice on one object, and only the second result is checked, so
        /// anything a first build leaves behind would show up here.
        /// </summary>
        [Fact]
        public void QD130_OneVisit_XmlFilesCarryTheVisit()
        {
            var gd = LoadVisit();
            gd.exportQD130Hoso();
            var xml = gd.exportQD130Hoso();
            var files = Files(xml);

            // One file of each kind, also when the package is built twice.
            Assert.Equal(new[] { "XML1", "XML2", "XML3" }, files.Keys.Where(k => k != "XML5" && k != "XML7").OrderBy(k => k));
            // The expected key is made of the seeded values 92001, 2026, 12, BN01 and KB01, joined
            // by underscores.
            var xml1 = files["XML1"];
            Assert.Equal("92001_2026_12_BN01_KB01", Value(xml1, "MA_LK"));
            // The name, wrapped by its query, is written in one CDATA.
            Assert.Contains("<HO_TEN><![CDATA[Nguyễn Văn An]]></HO_TEN>", xml1.ToString(SaveOptions.DisableFormatting));
            // An escaped CDATA opening in any file would mean the section was written as text and
            // then encoded a second time.
            Assert.All(files.Values, f => Assert.DoesNotContain("&lt;![CDATA[", f.ToString()));
            Assert.Equal("DN4929212345678", Value(xml1, "MA_THE_BHYT"));
            Assert.Equal("J02", Value(xml1, "MA_BENH_CHINH"));
            Assert.Equal("01", Value(xml1, "MA_LOAI_KCB"));
            // The drug line is 10 units at 1,500, which gives 15,000.
            Assert.Equal(15000m, decimal.Parse(Value(xml1, "T_THUOC"), CultureInfo.InvariantCulture));
            // The total is the 46,200 laboratory order plus the 15,000 of the drug.
            Assert.Equal(61200m, decimal.Parse(Value(xml1, "T_TONGCHI_BV"), CultureInfo.InvariantCulture));
            // The card pays 80 %: 48,960 of 61,200, the patient 12,240.
            Assert.Equal(48960m, decimal.Parse(Value(xml1, "T_BHTT"), CultureInfo.InvariantCulture));
            // 61,200 minus the 48,960 paid by the card leaves 12,240.
            Assert.Equal(12240m, decimal.Parse(Value(xml1, "T_BNCCT"), CultureInfo.InvariantCulture));

            // Each line is split at the same 80 %: 15,000 gives 12,000 and 3,000.
            var thuoc = files["XML2"];
            Assert.Equal("40.1", Value(thuoc, "MA_THUOC"));
            Assert.Equal(10m, decimal.Parse(Value(thuoc, "SO_LUONG"), CultureInfo.InvariantCulture));
            Assert.Equal(12000m, decimal.Parse(Value(thuoc, "T_BHTT"), CultureInfo.InvariantCulture));
            Assert.Equal(3000m, decimal.Parse(Value(thuoc, "T_BNCCT"), CultureInfo.InvariantCulture));

            // The service code is the macls_byt value of the seeded dmcls row, not its local code
            // CLS01.
            var dvkt = files["XML3"];
            Assert.Equal("22.0120.1370", Value(dvkt, "MA_DICH_VU"));
            Assert.Equal(46200m, decimal.Parse(Value(dvkt, "THANH_TIEN_BH"), CultureInfo.InvariantCulture));
            // The rate is written as the integer text 80, while the amounts are parsed as
            // decimals.
            Assert.Equal("80", Value(dvkt, "MUC_HUONG"));
            // 46,200 at 80 % gives 36,960.
            Assert.Equal(36960m, decimal.Parse(Value(dvkt, "T_BHTT"), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The setting row and the performer column are both shared fixture data, so both are set
        /// back in the finally block.
        /// </summary>
        [Fact]
        public void QD130_PerformersJoinedBySetting_LeaveNoEmptyEntry()
        {
            // Setting 1 joins the order's performer with the result-line and surgery performers, here none.
            CmdPgSQL.ExecuteSQL("UPDATE current.system SET giatri='1' WHERE tents='xml130.bang3.nguoi_thuc_hien'; UPDATE current.chidinhcls SET nguoi_thuc_hien='000123/CT-CCHN' WHERE mabn='BN01';");
            try
            {
                // Exactly one code is expected, so any separator or blank entry left by the empty
                // result-line and surgery performers would make the value differ.
                Assert.Equal("000123/CT-CCHN", Value(Files(LoadVisit().exportQD130Hoso())["XML3"], "NGUOI_THUC_HIEN"));
            }
            finally
            {
                CmdPgSQL.ExecuteSQL("UPDATE current.system SET giatri='' WHERE tents='xml130.bang3.nguoi_thuc_hien'; UPDATE current.chidinhcls SET nguoi_thuc_hien=NULL WHERE mabn='BN01';");
            }
        }

        /// <summary>An HIV patient's PCR test in XML6: the result reported is the one of the test whose date and number are.</summary>
        [Theory]
        [InlineData("'2026-03-01'", "2", "20260301", "2")]
        [InlineData("NULL", "1", "20260101", "1")]
        public void QD130_HivPatient_Xml6CarriesThePcrResultOfItsTest(string ngaypcrlan2, string lan, string ngay, string ketqua)
        {
            // The second PCR date is pasted into the SQL as raw text, which is why the inline data
            // carries its quotes or the keyword NULL.
            CmdPgSQL.ExecuteSQL("INSERT INTO lorrinor.lorrinor_dieutriarv(mabn,pcrlan1,ngaypcrlan1,pcrlan2,ngaypcrlan2) VALUES ('BN01',1,'2026-01-01',2," + ngaypcrlan2 + ");");
            try
            {
                var xml6 = Files(LoadVisit().exportQD130Hoso())["XML6"];
                // Comparing one tuple shows all three fields in a single failure message. When the
                // second date is NULL, the first test's number, date and result are expected.
                Assert.Equal((lan, ngay, ketqua), (Value(xml6, "LAN_XN_PCR"), Value(xml6, "NGAY_XN_PCR"), Value(xml6, "MA_KQ_XN_PCR")));
            }
            finally
            {
                // The ARV row is deleted so that the later QD130 tests see a patient with no HIV
                // treatment row.
                CmdPgSQL.ExecuteSQL("DELETE FROM lorrinor.lorrinor_dieutriarv WHERE mabn='BN01';");
            }
        }

        /// <summary>
        /// The referral letter row is what makes the package carry XML13, and the finally block
        /// removes it again.
        /// </summary>
        [Fact]
        public void QD130_ReferralLetter_XML13KeepsTheSchemaOrder()
        {
            CmdPgSQL.ExecuteSQL("INSERT INTO current.chuyenvien(mabn,makb,maba,noitru,xoa,socv,namkt,lydoct,huongdt,phuongtien,tinhtrang) VALUES ('BN01','KB01','',0,0,'CV01','2026',0,'Lên tuyến trên','Xe cứu thương','Ổn định');");
            try
            {
                var gd = LoadVisit();
                // LocalName ignores any namespace, so only the order of the element names is
                // compared.
                var names = Files(gd.exportQD130Hoso())["XML13"].Elements().Select(x => x.Name.LocalName).ToList();
                Assert.Equal(new[] { "MA_LK", "SO_HOSO" }, names.Take(2));
                // The check is on adjacent positions, not just presence: gender must come right
                // after ethnicity and right before occupation.
                Assert.Equal(names.IndexOf("MA_DANTOC") + 1, names.IndexOf("GIOI_TINH"));
                Assert.Equal(names.IndexOf("GIOI_TINH") + 1, names.IndexOf("MA_NGHE_NGHIEP"));
                // The save runs on the same object that built the package above, so the stored row
                // comes from that build.
                gd.SaveXML130();
                // The stored gender is the seeded gioitinh value of the patient row.
                Assert.Equal("1", CmdPgSQL.GetString("SELECT gioi_tinh FROM xml130.bang13 WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            }
            finally
            {
                CmdPgSQL.ExecuteSQL("DELETE FROM current.chuyenvien WHERE mabn='BN01';");
            }
        }

        [Fact]
        public void SaveXML130_StoresTheDossierOnce()
        {
            var gd = LoadVisit();
            // The package is built before the save, and the save is then called twice to show that
            // a second save replaces the stored dossier and adds nothing.
            gd.exportQD130Hoso();
            gd.SaveXML130();
            gd.SaveXML130();

            // A count of one is expected both in the xml130 header table and in the send list
            // checked below.
            Assert.Equal("1", CmdPgSQL.GetString("SELECT COUNT(*) FROM xml130.psxml WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            Assert.Equal("1", CmdPgSQL.GetString("SELECT COUNT(*) FROM xml130.bang1 WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            Assert.Equal("40.1", CmdPgSQL.GetString("SELECT ma_thuoc FROM xml130.bang2 WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            Assert.Equal("22.0120.1370", CmdPgSQL.GetString("SELECT ma_dich_vu FROM xml130.bang3 WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            // The send list in the current schema also keeps a single row for the key.
            Assert.Equal("1", CmdPgSQL.GetString("SELECT COUNT(*) FROM current.psxml WHERE ma_lk='92001_2026_12_BN01_KB01'"));
            // Loading the dossier again leaves the diagnosis it writes back as it was.
            LoadVisit();
            // The earlier LoadVisit call loads the visit once more, which writes the diagnosis
            // back; it must still read as seeded.
            Assert.Equal("Viêm họng cấp", CmdPgSQL.GetString("SELECT kqcdoan FROM current.psdangky WHERE mabn='BN01'"));
        }

        [Fact]
        public void XML917_OneVisit_4210TotalsSplitAtTheCardRate()
        {
            // With QD4210, the package is read through the XML917 property instead of
            // exportQD130Hoso.
            var files = Files(LoadVisit(v_QuyetDinh.QD4210).XML917);

            var xml1 = files["XML1"];
            Assert.Contains("<HO_TEN><![CDATA[Nguyễn Văn An]]></HO_TEN>", xml1.ToString(SaveOptions.DisableFormatting));
            Assert.All(files.Values, f => Assert.DoesNotContain("&lt;![CDATA[", f.ToString()));
            // The 4210 totals use T_TONGCHI but match the QD130 split of 61,200 into 48,960 and
            // 12,240.
            Assert.Equal(61200m, decimal.Parse(Value(xml1, "T_TONGCHI"), CultureInfo.InvariantCulture));
            Assert.Equal(48960m, decimal.Parse(Value(xml1, "T_BHTT"), CultureInfo.InvariantCulture));
            Assert.Equal(12240m, decimal.Parse(Value(xml1, "T_BNCCT"), CultureInfo.InvariantCulture));
            Assert.Equal("40.1", Value(files["XML2"], "MA_THUOC"));
            Assert.Equal("22.0120.1370", Value(files["XML3"], "MA_DICH_VU"));
        }

        [Fact]
        public void BangKeChiPhi_OneVisit_ListsEachCostLine()
        {
            // The statement is built only after a login is created for the user and period that
            // LoadVisit uses.
            CommonHis.CreateLoginHis("tester", "2026", "12", new DateTime(2026, 12, 13));
            var bk = LoadVisit(v_QuyetDinh.QD4210).CreateBangKeChiPhi();

            Assert.Equal("DN4929212345678", bk.PhanHanhChanh.MA_THE);
            // Without a licence the statement carries the unlicensed mark in place of the name.
            Assert.Equal("***PHIÊN BẢN KHÔNG HỖ TRỢ***", bk.PhanHanhChanh.HO_TEN);
            // Single fails if the order appears on no line or on more than one.
            var dvkt = bk.PhanChiPhi.Single(x => x.Ten == "Tổng phân tích tế bào máu");
            Assert.Equal(46200m, dvkt.ThanhtienBH);
            Assert.Equal(36960m, dvkt.QuyBHYT);
            // The patient's share is 46,200 minus 36,960, which is 9,240.
            Assert.Equal(9240m, dvkt.Cungchitra);
            // Contains is used because the drug line's name may carry more text than the drug name
            // alone.
            var thuoc = bk.PhanChiPhi.Single(x => x.Ten.Contains("Amoxicillin 500mg"));
            Assert.Equal(10m, thuoc.Soluong);
            Assert.Equal(12000m, thuoc.QuyBHYT);
            Assert.Equal(3000m, thuoc.Cungchitra);

            // With the statement options stored empty, the statement is still built, on the default options.
            var option = PELBETOR.Adapter.Common.coderun.getCode(PELBETOR.Adapter.Common.coderun.v_coderun.printer_bk6556_option);
            // The current options are saved first, then stored empty, and the finally block puts
            // the saved value back for the other tests.
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.printer_bk6556_option, "");
            // A second visit is loaded so that the empty options are read when this statement is
            // built.
            try { Assert.Contains(LoadVisit(v_QuyetDinh.QD4210).CreateBangKeChiPhi().PhanChiPhi, x => x.Ten == "Tổng phân tích tế bào máu"); }
            finally { PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.printer_bk6556_option, option); }
        }
    }
}
