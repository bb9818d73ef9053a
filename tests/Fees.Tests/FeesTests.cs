/*
 * Exercises the fee reports, the e-invoice converters, the option readers, the Lorrinor XML export
 * and the consolidated-invoice query against a live PostgreSQL database. The static constructor
 * runs once before the tests. It applies current.sql, passes each entity type to ClsDBStruc.Check
 * and rewrites current.system. Each test then clears the tables it inserts into before filling
 * them. InsertReceipt builds the shared receipt fixture, and Receipts reads it back as thuchi
 * entities. The e-invoice tests store options through coderun.setCode before constructing ApiHddt,
 * then reach its non-public converters by reflection and inspect the JSON they produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.Adapter.HosFees;
using PELBETOR.Adapter.HosFees.Reports;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using Xunit;

namespace Fees.Tests
{
    public class FeesTests
    {
        /// <summary>
        /// Runs once, before the first test of the class uses it, so every test starts from the
        /// schema of current.sql and the seven current.system rows below. The 'mabvbh' value
        /// '00000' is the one the Lorrinor test expects back as ma_cskcb.
        /// </summary>
        static FeesTests()
        {
            CmdPgSQL.ExecuteSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "current.sql")));
            foreach (var t in new[] { typeof(system), typeof(thuchi), typeof(chidinhcls), typeof(dmcls), typeof(dmloaicls), typeof(dmdoituong), typeof(dmdonvi), typeof(ttcon), typeof(pshdxn), typeof(dmthuoc), typeof(benhnhanno), typeof(dmbenhnhan), typeof(dmloaikhoql), typeof(dmkhoql), typeof(dmphong), typeof(congno), typeof(bnnoitru), typeof(dmkhocp), typeof(psdangky) })
            {
                ClsDBStruc.Check(t);
            }
            // dmkhocls stands in both PELBETOR.Entity and the Adapter's Pending_Entity; the table is the same.
            ClsDBStruc.Check(typeof(dmcls).Assembly.GetType("PELBETOR.Entity.current.dmkhocls"));
            // The table is emptied first, so a rerun inserts the same ids 1 to 7 into an empty
            // table.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.system;");
            CmdPgSQL.ExecuteSQL("INSERT INTO current.system(id,tents,giatri) VALUES (1,'mabvbh','00000'),(2,'chenhlechgiathuoc','0'),(3,'ngaylv','13/12/2026'),(4,'tenbv','Bệnh viện thử'),(5,'diachi','Cần Thơ'),(6,'bctonghop','0'),(7,'hinhthucthanhtoan_macdinh','TM');");
        }

        private static void Exec(string sql) => CmdPgSQL.ExecuteSQL(sql);

        /// <summary>One fee-paying patient's receipt PT001 for a blood count (100 000) and an ultrasound (150 000); a deleted third line.</summary>
        internal static void InsertReceipt()
        {
            // The two tables filled below are passed to CreateOidTable first; Receipts later
            // selects tc.oid from thuchi.
            ClsDBStruc.CreateOidTable(new thuchi());
            ClsDBStruc.CreateOidTable(new chidinhcls());
            // Every table the method fills is emptied first, so each call leaves exactly the rows
            // below, whatever earlier tests inserted.
            Exec("DELETE FROM current.thuchi; DELETE FROM current.chidinhcls; DELETE FROM current.dmcls; DELETE FROM current.dmkhocls; DELETE FROM current.dmloaicls; DELETE FROM current.dmdoituong; DELETE FROM current.dmdonvi;");
            Exec("INSERT INTO current.dmdoituong(madt,tendt,bhyt) VALUES ('TP','Thu phí',0);");
            Exec("INSERT INTO current.dmdonvi(madv,tendv,loaidv) VALUES ('KB','Khoa khám',1);");
            // dmloaicls maps HH to store XN and SA to CDHA, and dmcls maps XN01 to HH and SA01 to
            // SA; the TongHopDV test reads its totals back under these type names.
            Exec("INSERT INTO current.dmkhocls(kho,diengiai) VALUES ('XN','Xét nghiệm'),('CDHA','Chẩn đoán hình ảnh');");
            Exec("INSERT INTO current.dmloaicls(maloai,tenloai,kho) VALUES ('HH','Huyết học','XN'),('SA','Siêu âm','CDHA');");
            Exec("INSERT INTO current.dmcls(macls,tencls,kho,maloai,dvt) VALUES ('XN01','Công thức máu','XN','HH','Lần'),('SA01','Siêu âm bụng','CDHA','SA','Lần');");
            // thucthu 250000 is the sum of the two live lines below, 100000 + 150000; lydo is the
            // text the Viettak case expects as its product name.
            Exec("INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,noitru,nhathuoc,thucthu,thucthubh,thucthutp,thucthu_thuong,thucthu_dichvu,thucthu_dichvunt,ngayct,thangkt,namkt,madv,madt,khct,quyen,sobl,lydo) " +
                 "VALUES ('BN1','KB1','PT001','pt',0,0,0,250000,0,250000,250000,0,0,'2026-12-13 09:00','12','2026','KB','TP','1C26TAA','AA','0000001','Thu tiền xét nghiệm, siêu âm');");
            // soctvp 'PT001' ties each line to the receipt's soct. The third line has xoa=1; had
            // its 90000 been counted, Huyết học would total 190000 instead of 100000.
            Exec("INSERT INTO current.chidinhcls(mabn,makb,macls,madt,madv,xoa,dongia,giabh,chenhlech,thanhtien,soluong,dichvu,bhyt,soctvp,manv,noitru) VALUES " +
                 "('BN1','KB1','XN01','TP','KB',0,100000,0,0,100000,1,0,0,'PT001','NV1',0)," +
                 "('BN1','KB1','SA01','TP','KB',0,150000,0,0,150000,1,0,0,'PT001','NV1',0)," +
                 "('BN1','KB1','XN01','TP','KB',1,90000,0,0,90000,1,0,0,'PT001','NV1',0);");
        }

        /// <summary>
        /// Reads every row of current.thuchi, with its oid, into thuchi entities; callers use
        /// Single, so they rely on InsertReceipt having left one receipt.
        /// </summary>
        private static List<thuchi> Receipts() => CmdPgSQL.GetDataTable("SELECT tc.*, tc.oid FROM current.thuchi AS tc").ToListEntity<thuchi>();

        [Fact]
        public void TongHopDV_SumsTheServicesOfAReceipt()
        {
            InsertReceipt();
            var login = new ELogin();
            // DV_LOAI and DOC are the grouping and display choices the report reads from the
            // login; the totals checked below are per dmloaicls type.
            login.hosfeesbc.vLoaiTongHop = PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV.v_LoaiTongHop.DV_LOAI;
            login.hosfeesbc.vTheHien = PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV.v_TheHien.DOC;
            var report = new ATongHopDV(login);
            report.loadData(Receipts(), false, false);

            // Two rows, the XN01 and SA01 lines, with the deleted XN01 line left out; their BNTra
            // adds up to the receipt's 250000.
            Assert.Equal(2, report.lstData.Count);
            Assert.Equal(250000m, report.lstData.Sum(x => x.BNTra));
            // lstTatCa is cast to a sequence of TongHop rows so they can be looked up by TenLoai.
            var byKind = ((IEnumerable<PELBETOR.Entity.HosFees.Reports.TongHopDV.TongHop>)report.lstTatCa).ToList();
            Assert.Equal(100000m, byKind.Single(x => x.TenLoai == "Huyết học").ThuPhi);
            Assert.Equal(150000m, byKind.Single(x => x.TenLoai == "Siêu âm").ThuPhi);
        }

        [Fact]
        public void CongNoTUTH_DepositsAndRefundsOfTheMonthPerPatient()
        {
            // The archive schema (store) is read beside current.
            Exec("CREATE SCHEMA IF NOT EXISTS store; CREATE TABLE IF NOT EXISTS store.thuchi (LIKE current.thuchi); CREATE TABLE IF NOT EXISTS store.congno (LIKE current.congno); DELETE FROM store.thuchi; DELETE FROM store.congno;");
            // The store tables were emptied above and these current tables here, so the report
            // sees only the rows inserted below.
            Exec("DELETE FROM current.thuchi; DELETE FROM current.congno; DELETE FROM current.dmdonvi;");
            Exec("INSERT INTO current.dmdonvi(madv,tendv,loaidv) VALUES ('NOI','Khoa nội',1);");
            Exec("INSERT INTO current.congno(mabn,makb,maba,madv,thangkt,namkt,xoa,psno,thu,chi,tamung) VALUES ('BN2','KB2','','NOI','12','2026',0,0,0,0,1000000);");
            // Four receipts of BN2: TU000 of 300000 in month 11, before the report period; TU001
            // of 1000000 and PC001 of 200000 in month 12; TU002 of 500000 in month 12 but with
            // xoa=1.
            Exec("INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,thucthu,thucthuct,thangkt,namkt,nguoigiao,sobl) VALUES " +
                 "('BN2','KB2','TU001','tu',0,1000000,0,'12','2026','Trần Văn B','0000011')," +
                 "('BN2','KB2','TU000','tu',0,300000,0,'11','2026','Trần Văn B','0000010')," +
                 "('BN2','KB2','PC001','pc',0,200000,0,'12','2026','Trần Văn B','0000012')," +
                 "('BN2','KB2','TU002','tu',1,500000,0,'12','2026','Trần Văn B','0000013');");
            var login = new ELogin();
            // The report period is month 12, given as strings in the same form as thangkt and
            // namkt.
            login.timeBC.thangbc = "12";
            login.timeBC.nambc = "2026";
            var report = new ACongNoTUTH(login);
            report.loadData();

            // All four receipts belong to one patient and one admission, so they must fold into a
            // single row.
            var row = Assert.Single(report.lstTamUngTHBN);
            Assert.Equal("BN2", row.MaBN);
            Assert.Equal("Khoa nội", row.TenDV);
            // The opening deposit of 300000 comes from TU000, the only deposit of an earlier
            // month.
            Assert.Equal(300000m, row.TamUngDauKy);
            // 1000000 is TU001 alone; counting the deleted TU002 would give 1500000.
            Assert.Equal(1000000m, row.TamUngTrongKy);
            // 200000 is PC001, the one pc receipt of the period.
            Assert.Equal(200000m, row.PhieuChiTrongKy);
        }

        /// <summary>
        /// The receipt's e-invoice data for each provider, chosen under the names CreateInv switches on: the options'
        /// choice creates that provider's client, and its converter carries the amount and the patient or reason.
        /// </summary>
        [Theory]
        [InlineData("VNPTHddtPortal", "Vnpt", "ConvertToInvoiceVnpt", "Inv[0].Invoice[0].Amount", "Inv[0].Invoice[0].mabn", "BN1")]
        [InlineData("Viettel", "Viettel", "ConvertToInvoiceViettel", "summarizeInfo.totalAmountWithTax", "buyerInfo.buyerCode", "BN1")]
        [InlineData("Misa", "Misa", "ConvertToInvoiceMisa", "TotalAmountWithVat", "CustomField2", "BN1")]
        [InlineData("HddtEasyInvoice", "EasyInvoice", "ConvertToJsonEasyInvoiceCreate", "Invoices.Inv.Invoice.Amount", "Invoices.Inv.Invoice.CusCode", "BN1")]
        [InlineData("ViettakInvoice", "Viettak", "ConvertToInvoiceViettak", "Inv.Invoice.Total", "Inv.Invoice.Products.Product[0].ProdName", "Thu tiền xét nghiệm, siêu âm")]
        [InlineData("VatPortal", "Vat", "ConvertInvoiceVat", "totalPaymentAmount", "buyerCode", "BN1")]
        public void EInvoice_TheReceiptConvertsForTheChosenProvider(string useHddtBy, string client, string converter, string amountPath, string textPath, string text)
        {
            // A fresh fixture for each case, so Receipts().Single() below finds PT001.
            InsertReceipt();
            // The provider name is stored under optionOnModuleFees before ApiHddt is built,
            // because the check below expects the constructor to have created that provider's
            // client field.
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees.ToString(), new PELBETOR.Entity.HosFees.EOptionFees { UseHddtBy = useHddtBy }.ToJsonNewtonSerialize());
            var api = new ApiHddt(new ELogin());
            // client names a field of ApiHddt; it must be non-null once the chosen provider is
            // set.
            Assert.NotNull(typeof(ApiHddt).GetField(client).GetValue(api));

            // The converters are non-public instance methods, so they are found by name and
            // invoked by reflection with the receipt and the ByDateSYS date choice.
            var result = typeof(ApiHddt).GetMethod(converter, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { Receipts().Single(), ApiHddt.v_DateCreateInvoice.ByDateSYS });
            // Some converters return a JSON string and others an object; an object is serialised
            // so that both kinds can be queried by path.
            var json = JObject.Parse(result as string ?? result.ToJsonNewtonSerialize());
            // Where the payload carries its invoice as an XmlData string, the XML is turned into
            // JSON so the same SelectToken paths work; the root element keeps its name, hence
            // paths such as Invoices.Inv.Invoice.Amount.
            if (json["XmlData"] != null)
            {
                var xml = new XmlDocument();
                xml.LoadXml(json["XmlData"].Value<string>());
                json = JObject.Parse(JsonConvert.SerializeXmlNode(xml.DocumentElement));
            }
            Assert.Equal(250000m, json.SelectToken(amountPath).Value<decimal>());
            // Text may arrive wrapped in CDATA markers, which are stripped before comparing; the
            // Viettak case expects the receipt's lydo, and the others the patient code BN1.
            Assert.Equal(text, json.SelectToken(textPath).Value<string>().Replace("<![CDATA[", "").Replace("]]>", ""));
        }

        /// <summary>
        /// A pharmacy receipt of 110 000 sent on one line at the common VAT of 10%: the line carries 10 000 of VAT and no
        /// discount.
        /// </summary>
        [Theory]
        [InlineData("Misa", "ConvertToInvoiceMisa", "OneLineCommonVat", "OriginalInvoiceDetail[0].VatAmount", 10000)]
        [InlineData("VatPortal", "ConvertInvoiceVat", "THay_bang_1_dong_UUVxx", "invoiceDetails[0].vatAmount", 10000)]
        [InlineData("ViettakInvoice", "ConvertToInvoiceViettak", "OneLineCommonVat", "Inv.Invoice.Products.Product[0].DiscountAmount", 0)]
        public void EInvoice_APharmacyReceiptOnOneLineCarriesItsVat(string useHddtBy, string converter, string nhathuocOption, string path, int expected)
        {
            // chungtu is not in the static constructor's list, so it is passed to ClsDBStruc.Check
            // here before the converters run.
            ClsDBStruc.Check(typeof(chungtu));
            InsertReceipt();
            // Turns PT001 into a pharmacy receipt of 110000; at the common rate of 10% that is
            // 100000 net plus 10000 VAT, the value the Misa and VatPortal cases expect.
            Exec("UPDATE current.thuchi SET nhathuoc=1, thucthu=110000, lydo='Thu tiền thuốc';");
            PELBETOR.Adapter.Common.coderun.getCode(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees);
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees.ToString(), new PELBETOR.Entity.HosFees.EOptionFees { UseHddtBy = useHddtBy }.ToJsonNewtonSerialize());
            var api = new ApiHddt(new ELogin());
            // InlineData carries the option as a string, parsed here into v_NhathuocOptionInvoice;
            // it is set on the instance after construction.
            api.OptionAllHis.VNhathuocOptionInvoice = (PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice)Enum.Parse(typeof(PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice), nhathuocOption);
            api.OptionAllHis.VNhathuocOptionInvoiceCommonVat = 10;

            var result = typeof(ApiHddt).GetMethod(converter, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { Receipts().Single(), ApiHddt.v_DateCreateInvoice.ByDateSYS });
            // The Viettak case reads DiscountAmount at this path instead, and expects 0.
            Assert.Equal(expected, JObject.Parse(result.ToJsonNewtonSerialize()).SelectToken(path).Value<decimal>());
        }

        /// <summary>
        /// A pharmacy receipt sent to Misa line by line at each item's own VAT: each line and its tax group keep that VAT, and an
        /// item at a negative rate goes untaxed.
        /// </summary>
        [Fact]
        public void EInvoice_MisaPharmacyDetailLinesKeepTheirVat()
        {
            InsertReceipt();
            // thucthu 265000 equals the three pshdxn lines below: 105000 + 110000 + 50000.
            Exec("UPDATE current.thuchi SET nhathuoc=1, thucthu=265000, lydo='Thu tiền thuốc'; DELETE FROM current.pshdxn; DELETE FROM current.dmthuoc WHERE mahh IN ('V5','V10','VK');");
            // vatnhap gives each item's rate: 5 for V5, 10 for V10 and -1 for VK.
            Exec("INSERT INTO current.dmthuoc(mahh,tenhh,dvt,vatnhap) VALUES ('V5','Thuốc A','Viên',5),('V10','Thuốc B','Viên',10),('VK','Thuốc C','Hộp',-1);");
            // Line totals include VAT. V5 is 10 × 10500 = 105000, which at 5% is 100000 net and
            // 5000 tax. V10 is 10 × 11000 = 110000, which is 100000 net and 10000 tax. VK is 50000
            // and, at its negative rate, goes untaxed.
            Exec("INSERT INTO current.pshdxn(mabn,makh,soctvp,mahh,soluong,giaban,thanhtien,stt,xoa) VALUES ('BN1','KB1','PT001','V5',10,10500,105000,1,0),('BN1','KB1','PT001','V10',10,11000,110000,2,0),('BN1','KB1','PT001','VK',1,50000,50000,3,0);");
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees.ToString(), new PELBETOR.Entity.HosFees.EOptionFees { UseHddtBy = "Misa" }.ToJsonNewtonSerialize());
            var api = new ApiHddt(new ELogin());
            api.OptionAllHis.VNhathuocOptionInvoice = PELBETOR.Entity.HosFees.Hddt.v_NhathuocOptionInvoice.DetailItemVat;
            // VK's line and its tax group are expected to show this label, KCT, as their
            // VATRateName.
            api.OptionAllHis.SerialInvNhathuoc.VNhathuoc_StrKCT = "KCT";

            var invoice = JObject.Parse(typeof(ApiHddt).GetMethod("ConvertToInvoiceMisa", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { Receipts().Single(), ApiHddt.v_DateCreateInvoice.ByDateSYS }).ToJsonNewtonSerialize());
            // The sequence comparison fixes the order as well, which follows stt 1, 2 and 3 of the
            // pshdxn lines.
            Assert.Equal(new[] { "5%|100000|5000", "10%|100000|10000", "KCT|50000|0" },
                invoice["OriginalInvoiceDetail"].Select(x => $"{x["VATRateName"]}|{x["AmountWithoutVATOC"]}|{x["VATAmountOC"]}"));
            // TaxRateInfo holds one group per rate, each with the same tax amount as its line.
            Assert.Equal(new[] { "5%|5000", "10%|10000", "KCT|0" }, invoice["TaxRateInfo"].Select(x => $"{x["VATRateName"]}|{x["VATAmountOC"]}"));
        }

        /// <summary>
        /// Options stored empty: the combined e-invoice option is read with no provider, or with the chosen provider when only
        /// that provider's own option is empty; the EMR option reads as none.
        /// </summary>
        [Fact]
        public void Options_StoredEmpty_AreReadWithoutFailing()
        {
            // The values of hddt_norvira_option and badt are read through getCode and put back in
            // finally, even when an assert fails.
            var saved = new[] { PELBETOR.Adapter.Common.coderun.v_coderun.hddt_norvira_option, PELBETOR.Adapter.Common.coderun.v_coderun.badt }.ToDictionary(x => x, PELBETOR.Adapter.Common.coderun.getCode);
            void Set(PELBETOR.Adapter.Common.coderun.v_coderun code, string value) => PELBETOR.Adapter.Common.coderun.setCode(code.ToString(), value);
            try
            {
                // A default Option is stored under hddt_allhisoption; with optionOnModuleFees
                // empty, no provider may be read.
                Set(PELBETOR.Adapter.Common.coderun.v_coderun.hddt_allhisoption, new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option().ToJsonNewtonSerialize());
                Set(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees, "");
                Assert.Equal(PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.None, PELBETOR.Adapter.Common.HisObj.GetOptionHddtAllHis().v_UseHddtBy);

                // Now the fee options name VnptPortal while hddt_norvira_option is empty, and the
                // provider must still come through.
                Set(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees, new PELBETOR.Entity.HosFees.EOptionFees { UseHddtBy = "VnptPortal" }.ToJsonNewtonSerialize());
                Set(PELBETOR.Adapter.Common.coderun.v_coderun.hddt_norvira_option, "");
                Assert.Equal(PELBETOR.Entity.HosFees.Hddt.v_UseHddtBy.VnptPortal, PELBETOR.Adapter.Common.HisObj.GetOptionHddtAllHis().v_UseHddtBy);

                Set(PELBETOR.Adapter.Common.coderun.v_coderun.badt, "");
                Assert.Null(PELBETOR.Adapter.Common.HisObj.GetOptionBADT());
            }
            finally
            {
                foreach (var x in saved) Set(x.Key, x.Value);
            }
        }

        /// <summary>With the age fields sent (VSend1250), a female patient's Viettel invoice carries her sex under a field of its own.</summary>
        [Fact]
        public void EInvoice_ViettelSendsTheSexOfAFemalePatient()
        {
            InsertReceipt();
            // gioitinh 0 is the value the assertion below expects to read as Nữ.
            Exec("DELETE FROM current.dmbenhnhan; INSERT INTO current.dmbenhnhan(mabn,holot,ten,gioitinh,ngaysinh) VALUES ('BN1','Trần Thị','B',0,'1990-05-01');");
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.optionOnModuleFees.ToString(), new PELBETOR.Entity.HosFees.EOptionFees { UseHddtBy = "Viettel" }.ToJsonNewtonSerialize());
            var api = new ApiHddt(new ELogin());
            // Set on the built instance, so it applies to the conversion that follows.
            api.OptionAllHis.VSendNamSinhViettel = PELBETOR.Entity.HosFees.Hddt.v_SendNamSinhViettel.VSend1250;

            var result = typeof(ApiHddt).GetMethod("ConvertToInvoiceViettel", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(api, new object[] { Receipts().Single(), ApiHddt.v_DateCreateInvoice.ByDateSYS });
            var metadata = JObject.Parse(result.ToJsonNewtonSerialize())["metadata"];
            // Single also checks that sex appears exactly once among the metadata entries.
            var sex = metadata.Single(x => (string)x["keyTag"] == "sex");
            Assert.Equal(("Nữ", "Giới tính"), ((string)sex["stringValue"], (string)sex["keyLabel"]));
            // No two metadata entries may share an invoiceCustomFieldId.
            Assert.Equal(metadata.Count(), metadata.Select(x => (int)x["invoiceCustomFieldId"]).Distinct().Count());
        }

        /// <summary>
        /// Builds the tables for a Lorrinor export of one ARV patient and checks three values of
        /// the XML it returns.
        /// </summary>
        [Fact]
        public void Lorrinor_OnePatientsArvRecordExportsToXml()
        {
            var entity = typeof(dmcls).Assembly;
            // GetType with throwOnError true makes a misspelt type name fail here, instead of
            // passing null to ClsDBStruc.Check.
            foreach (var name in new[] { "chidinhcls", "chungtu", "dmbenhnhan", "dmbenhvien", "dmcls", "dmdantoc", "dmdiaphuongcv546_2015", "dmdoituong", "dmdonvi", "dmduongdung", "dmhuyen", "dmkho", "dmkhocp", "dmloaicls", "dmmamay", "dmnghe", "dmnhanvien", "dmnhomsp", "dmnntn", "dmquocgia", "dmthuoc", "dmtinh", "dmxa", "psdangky", "pshdxn", "pskhamha", "psmotaxn", "qtdieutri", "tainan" })
                ClsDBStruc.Check(entity.GetType("PELBETOR.Entity.current." + name, true));
            foreach (var name in new[] { "lorrinor_dieutriarv", "lorrinor_dmchon", "lorrinor_dmnoikhangdinhhiv", "lorrinor_dmxutri", "lorrinor_gddieutri", "lorrinor_gdxutri", "lorrinor_phacdo", "lorrinor_qtdieutri", "lorrinor_quanhe", "lorrinor_xetnghiem" })
                ClsDBStruc.Check(entity.GetType("PELBETOR.Entity.lorrinor." + name, true));
            Exec("DELETE FROM lorrinor.lorrinor_dieutriarv; DELETE FROM lorrinor.lorrinor_qtdieutri; DELETE FROM current.dmbenhnhan;");
            Exec("INSERT INTO current.dmbenhnhan(mabn,holot,ten,ngaysinh) VALUES ('BN9','Nguyễn Thị','C','1990-05-01');");
            // The ARV record ARV009 and one treatment visit KB9 that falls inside the one-month
            // period passed below.
            Exec("INSERT INTO lorrinor.lorrinor_dieutriarv(mabn,mabenhan,ngaydangky,ngaykhangdinhhiv) VALUES ('BN9','ARV009','2026-01-05','2025-12-20');");
            Exec("INSERT INTO lorrinor.lorrinor_qtdieutri(mabn,mabenhan,madieutri,makb,ngaydt) VALUES ('BN9','ARV009','1','KB9','2026-12-01 08:00');");

            // The patient's mabn and maba_arv match the rows above, and the period spans the
            // report month.
            var xml = new PELBETOR.Adapter.Lorrinor.ALorrinorXml().loadXml(new PELBETOR.Entity.Lorrinor.Other.BenhNhan { mabn = "BN9", maba_arv = "ARV009", holot = "Nguyễn Thị", ten = "C" },
                new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), false);
            var doc = System.Xml.Linq.XDocument.Parse(xml);
            // '00000' is the mabvbh value written to current.system by the static constructor.
            Assert.Equal("00000", doc.Descendants("ma_cskcb").First().Value);
            Assert.Equal("ARV009", doc.Descendants("ma_ba_arv").First().Value);
            // Only one visit was inserted, so lan_kham must appear once, and its ma_lk carries the
            // visit's makb.
            Assert.Equal("KB9", doc.Descendants("lan_kham").Single().Element("ma_lk").Value);
        }

        /// <summary>With the end-of-day consolidated invoice by account on, a cashier who is no admin sees only the receipts he took.</summary>
        [Fact]
        public void HoaDonTong_ACashierSeesOnlyHisReceipts()
        {
            Exec("DELETE FROM current.thuchi;");
            // Two receipts of BN3: PT031 taken by THUNGAN1 and PT032 by THUNGAN2, both with
            // synchddt 0.
            Exec("INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,synchddt,taikhoan,thucthu,sobl) VALUES " +
                 "('BN3','KB3','PT031','pt',0,0,'THUNGAN1',50000,'0000031'),('BN3','KB3','PT032','pt',0,0,'THUNGAN2',70000,'0000032');");
            // The role option turns VQTongHopHoaDonCuoiNgay on and lists THUNGAN1 under Users.
            PELBETOR.Adapter.Common.coderun.setCode(PELBETOR.Adapter.Common.coderun.v_coderun.option_roleuser_hddt.ToString(),
                new PELBETOR.Entity.HosFees.Hddt.ERoleUser.RootRole { VQTongHopHoaDonCuoiNgay = PELBETOR.Entity.HosFees.Hddt.v_QTongHopHoaDonCuoiNgay.Bat, Users = new List<string> { "THUNGAN1" } }.ToJsonNewtonSerialize());

            // The login account is THUNGAN1, and of the three arguments only the patient is
            // filled.
            var receipts = new AHoaDonTong(new ELogin { taikhoanlv = "THUNGAN1" }).LoadThuchi("", "BN3", "");

            // Only THUNGAN1's PT031 comes back; PT032, taken under the other account, is left out.
            Assert.Equal("PT031", Assert.Single(receipts).soct);
        }
    }
}
