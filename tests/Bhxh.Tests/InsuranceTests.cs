/*
 * Drives the insurance sends of one stored visit against the gateway and portal replacements, then
 * checks both sides: the rows the program marks in the database and the files the replacements
 * keep under the folder in Kept. Most tests load the visit afresh and send or export it. They then
 * query psxml, the send logs or the kept files by the visit's link code MaLK. Tests that alter
 * shared rows, such as the patient's address, the card number or an extra registration, restore or
 * delete them in a finally block so the other tests still see the original visit.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PELBETOR.Adapter;
using PELBETOR.Adapter.HosBHXH;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Enum.BHXH;
using Xunit;

namespace Bhxh.Tests
{
    /// <summary>
    /// The visit's sends through the gateway and ministry portal replacement (stubs/Insurance), started here
    /// on its ports; what it keeps is read back from its data folder.
    /// </summary>
    public partial class BhxhTests
    {
        /// <summary>
        /// Initialised with the class's static state, so the replacements start a single time for
        /// all these tests; every kept-file path below is built under this folder.
        /// </summary>
        static readonly string Kept = StartInsurance();

        static string StartInsurance()
        {
            // A new GUID in the folder name gives each run its own empty data folder, so files
            // from an earlier run cannot satisfy the assertions.
            var folder = Path.Combine(Path.GetTempPath(), "bhxh-insurance-" + Guid.NewGuid().ToString("N"));
            Insurance.Run(folder);
            return folder;
        }

        /// <summary>
        /// Link code of the visit under test: the 92001 prefix, then year 2026, month 12, patient
        /// BN01 and visit KB01. The fee-paid pick produces the same shape for BN09/KB09.
        /// </summary>
        const string MaLK = "92001_2026_12_BN01_KB01";

        /// <summary>
        /// Reads one column of the visit's xml130.psxml row as text; the column name is pasted into
        /// the SQL as given.
        /// </summary>
        static string Psxml(string column) => CmdPgSQL.GetString("SELECT " + column + " FROM xml130.psxml WHERE ma_lk='" + MaLK + "'");

        [Fact]
        public void QD130Send_KeepsTheDossier_ReplacesItOnChange_RefusesOneWithoutCard()
        {
            // The dossier is exported and saved first, so a psxml row exists for the pick and the
            // send to find.
            var gd = LoadVisit();
            gd.exportQD130Hoso();
            gd.SaveXML130();
            // The pick of dossiers to send reads the error counters and asks the gateway's clock.
            Assert.NotNull(PELBETOR.Adapter.SendData.xmlToSend.getPsXML(10, PELBETOR.Entity.Enum.Hos.v_Gui.Data));
            // First send of the dossier; the send counter daguibhxh is expected to go to 1.
            Assert.True(LoadVisit().ServicesSendHoso4750(v_LoadDataFor.Null));
            Assert.Equal("1", Psxml("daguibhxh"));
            try
            {
                // Changing the address and sending again must overwrite the gateway's kept file
                // for MaLK, so its XML1 carries the new DIA_CHI, and must raise the counter to 2.
                CmdPgSQL.ExecuteSQL("UPDATE current.dmbenhnhan SET diachi='45 Hòa Bình' WHERE mabn='BN01'");
                Assert.True(LoadVisit().ServicesSendHoso4750(v_LoadDataFor.Null));
                Assert.Equal("45 Hòa Bình", Value(Files(File.ReadAllText(Path.Combine(Kept, "Gateway", "QD130", MaLK + ".xml")))["XML1"], "DIA_CHI"));
                Assert.Equal("2", Psxml("daguibhxh"));

                // An empty card number makes the send fail; the failure is recorded on the row as
                // an error count of 1 and a message naming the MA_THE_BHYT field.
                CmdPgSQL.ExecuteSQL("UPDATE current.psdangky SET mathe='' WHERE mabn='BN01'");
                Assert.False(LoadVisit().ServicesSendHoso4750(v_LoadDataFor.Null));
                Assert.Equal("1", Psxml("hoso_error"));
                Assert.Contains("MA_THE_BHYT", Psxml("hoso_error_message"));
            }
            finally
            {
                // Restores the address and card the visit was loaded with, even after a failed
                // assertion, so later tests see the original data.
                CmdPgSQL.ExecuteSQL("UPDATE current.dmbenhnhan SET diachi='12 Lê Lợi' WHERE mabn='BN01'; UPDATE current.psdangky SET mathe='DN4929212345678' WHERE mabn='BN01'");
            }
        }

        /// <summary>The pick of fee-paid visits (no card) gives each once per record kind that picks visits, and nothing else.</summary>
        [Fact]
        public void FeePaidPick_GivesACardlessVisitOncePerKind()
        {
            // Registers a visit with an empty card in the same period as BN01; it is the only
            // fee-paid candidate this test adds.
            CmdPgSQL.ExecuteSQL("INSERT INTO current.psdangky(mabn,makb,ngaydk,mathe,namkt,thangkt) VALUES ('BN09','KB09','2026-12-01 08:00','','2026','12');");
            try
            {
                // Pairs of link code and dossier kind are sorted, so the comparison does not
                // depend on the order the query returns them.
                var picked = PELBETOR.Adapter.SendData.xmlToSend.getPsXMLThuPhi(10).Select(x => x.ma_lk + " " + x.loaihosokcb).OrderBy(x => x);
                Assert.Equal(new[] { "92001_2026_12_BN09_KB09 NGOAI_TRU", "92001_2026_12_BN09_KB09 NGOAI_TRU_XN" }, picked);
            }
            finally
            {
                // Removes the extra registration so the other tests' picks are unaffected.
                CmdPgSQL.ExecuteSQL("DELETE FROM current.psdangky WHERE mabn='BN09'");
            }
        }

        [Fact]
        public void CheckIn_IsKeptAndMarked()
        {
            var gd = LoadVisit();
            gd.exportQD130Hoso();
            gd.SaveXML130();
            // A check-in for service CLS01 must succeed and set checkin_cls on the psxml row.
            Assert.True(gd.ServicesSendCheckInBy(macls: "CLS01"));
            Assert.Equal("1", Psxml("checkin_cls"));
            // Exactly one file for the visit must be kept in the gateway's CHECKIN folder,
            // whatever its extension; Single fails on none or several.
            Assert.Contains("22.0120.1370", File.ReadAllText(Directory.GetFiles(Path.Combine(Kept, "Gateway", "CHECKIN"), MaLK + ".*").Single()));
        }

        [Fact]
        public void Send917_CountsTheSendAndReadsItsErrorDetail()
        {
            var gd = LoadVisit(v_QuyetDinh.QD4210);
            // Emptying current.psxml makes this send the first one counted, so daguibhxh must read
            // 1.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.psxml");
            Assert.True(gd.guiHoSoGiamDinh(false, null));
            Assert.Equal("1", CmdPgSQL.GetString("SELECT daguibhxh FROM current.psxml WHERE ma_lk='" + MaLK + "'"));
            // Takes the newest log row for the visit, since earlier runs may have left older ones;
            // it must hold code 200 and an empty error list.
            var detail = CmdOver.OverData.GetString("SELECT result_kqguihosogiamdinh FROM current.nkguigiamdinh WHERE ma_lk='" + MaLK + "' ORDER BY ngaygui DESC LIMIT 1");
            Assert.Equal("{\"maKetQua\":\"200\",\"dsLoi\":[]}", detail);
        }

        [Fact]
        public void CardCheck_ListsTheDossierSent_RefusesAWrongBirthDate()
        {
            // The QD130 dossier is sent straight through the assessment API first, so the card
            // history below has a record to list.
            Assert.Contains("\"200\"", new AGiamDinhAPI().guiHoSoXmlQD130(LoadVisit().exportQD130Hoso()));
            var kq = ACheckTheBHYT2018.NhanLichSuKCB("DN4929212345678", "Nguyễn Văn An", "02/05/1980");
            Assert.Equal("000", kq.maKetQua);
            // The card's valid-to date comes back as dd/MM/yyyy and is compared in ISO form.
            Assert.Equal("2027-12-31", DateTime.ParseExact(kq.gtTheDen, "dd/MM/yyyy", null).ToString("yyyy-MM-dd"));
            Assert.Contains(kq.dsLichSuKCB2018, x => x.maHoSo == MaLK && x.maCSKCB == "92001");
            // The same card and name with birth year 1981 instead of 1980 must be refused with the
            // wrong-birth-date message.
            Assert.Equal("Thẻ sai ngày sinh", ACheckTheBHYT2018.NhanLichSuKCB("DN4929212345678", "Nguyễn Văn An", "02/05/1981").maKetQua_dg);
        }

        [Fact]
        public void PortalSend_CheckInAndOut_AreKept()
        {
            var gd = LoadVisit();
            Assert.True(gd.sendBYT(true, null, v_ThongDiepBYT.XML1));
            Assert.True(gd.sendBYT(true, null, v_ThongDiepBYT.XML2));
            // Of the two newest portal send rows for the visit, both must carry a non-empty
            // transaction id, one per message sent above.
            Assert.Equal("2", CmdOver.OverData.GetString("SELECT COUNT(transaction_id) FILTER (WHERE transaction_id<>'') FROM (SELECT * FROM current.psguibyt WHERE ma_lk='" + MaLK + "' ORDER BY ngaygui DESC LIMIT 2) AS t"));
            Assert.True(File.Exists(Path.Combine(Kept, "Portal", MaLK + ".guiTTNV.xml")));
            Assert.Contains("<CHECKOUT>", File.ReadAllText(Path.Combine(Kept, "Portal", MaLK + ".guiTTXV.xml")));
        }

        [Fact]
        public void Import917_ABirthYearAlone_IsTheFirstOfJanuary()
        {
            // Builds an import package from the QD4210 export of the visit, with XML1 changed to a
            // new patient and link code.
            var package = XDocument.Parse(LoadVisit(v_QuyetDinh.QD4210).XML917);
            var xml1 = Files(package.ToString())["XML1"];
            xml1.Element("MA_BN").Value = "BN917";
            xml1.Element("MA_LK").Value = "92001_2026_12_BN917_KB917";
            // Year only: the import must turn 2001 into 2001-01-01. The next lines drop every
            // other FILEHOSO, leaving the single NOIDUNGFILE that receives the edited XML1 as
            // UTF-8 Base64.
            xml1.Element("NGAY_SINH").Value = "2001";
            package.Descendants("FILEHOSO").Where(f => f.Element("LOAIHOSO").Value != "XML1").Remove();
            package.Descendants("NOIDUNGFILE").Single().Value = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml1.ToString()));
            var path = Path.Combine(Kept, "917.xml");
            package.Save(path);
            // A login for period 12/2026 is created, and its LoginHis is passed to the importer.
            CommonHis.CreateLoginHis("tester", "2026", "12", new DateTime(2026, 12, 13));
            new AImportXml(CommonHis.LoginHis).Imports(path, true, 0, 0);
            Assert.Equal("2001-01-01", CmdPgSQL.GetString("SELECT to_char(ngaysinh,'YYYY-MM-DD') FROM current.dmbenhnhan WHERE mabn='BN917'"));
        }

        [Fact]
        public void TrainingSend_KeepsTheSignedDossier()
        {
            // The training gateway must answer 200 and keep the dossier with an XML signature,
            // found by its SignatureValue element.
            Assert.Contains("\"200\"", LoadVisit().sendHoso_daotaogdbhyt());
            Assert.Contains("SignatureValue", File.ReadAllText(Path.Combine(Kept, "GatewayDaotao", "QD130", MaLK + ".xml")));
        }
    }
}
