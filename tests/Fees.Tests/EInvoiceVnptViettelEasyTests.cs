/*
 * Runs the electronic invoice flow of three providers through ApiHddt against local replacements
 * on ports 8751 to 8753, plus the VNPT flow of AOnHis. The static constructor prepares the schema,
 * the system settings and the replacements once. Use saves the provider choice and its option as
 * coderun codes, and Issue writes two receipts and publishes them. IssueCancelDownload then checks
 * numbering, cancellation, download and a refused password, in that order. The providers differ
 * only in the option they build, the password field they spoil and how their download is turned
 * into text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELBETOR.Adapter.HosFees;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using UglyToad.PdfPig;
using Xunit;
using coderun = PELBETOR.Adapter.Common.coderun;

namespace Fees.Tests
{
    /// <summary>
    /// VNPT, Viettel and EasyInvoice through ApiHddt against their replacements in stubs/EInvoice: two receipts of a
    /// patient are issued (numbers 1 and 2 of the series), the first is cancelled, the second downloaded, and a wrong
    /// password is refused.
    /// </summary>
    public class EInvoiceVnptViettelEasyTests
    {
        /// <summary>
        /// Runs once before the class is first used. It loads current.sql from beside the test
        /// binaries, checks the entity tables the flow uses and replaces all system settings with
        /// fixed ones.
        /// </summary>
        static EInvoiceVnptViettelEasyTests()
        {
            CmdPgSQL.ExecuteSQL(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "current.sql")));
            foreach (var t in new[] { typeof(system), typeof(thuchi), typeof(dmdoituong), typeof(dmbenhnhan), typeof(chungtu) })
                ClsDBStruc.Check(t);
            // The same settings as FeesTests, whichever class runs first.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.system; INSERT INTO current.system(id,tents,giatri) VALUES (1,'mabvbh','00000'),(2,'chenhlechgiathuoc','0'),(3,'ngaylv','13/12/2026'),(4,'tenbv','Bệnh viện thử'),(5,'diachi','Cần Thơ'),(6,'bctonghop','0'),(7,'hinhthucthanhtoan_macdinh','TM');");
            // The replacements keep their data in a fresh temp folder per run, so nothing from an
            // earlier run is in it.
            EInvoice.Run(Path.Combine(Path.GetTempPath(), "EInvoiceData-" + Guid.NewGuid().ToString("N")));
        }

        static void Use(string useHddtBy, Option option)
        {
            // Enables the option and saves invoice codes by the screens' mode. Invoices are issued
            // from template 1/001, series C26TAA, with symbol and book sent from that serial.
            option.sudung = true;
            option.v_InCode = v_InCode.SaveByXFrmHisOption;
            option.SerialInvVienphi = new SerialInv { TemplateNo = "1/001", SerialNo = "C26TAA", VSendKyhieuQuyenHoadon = v_SendKyhieuQuyenHoadon.theo_serialInv };
            // As the option screens save them: the row the first read made, then its value.
            foreach (var code in new[] { coderun.v_coderun.hddt_allhisoption, coderun.v_coderun.optionOnModuleFees })
                coderun.getCode(code);
            // The whole option and the provider name are stored as JSON, so each new ApiHddt below
            // works with this provider and option.
            coderun.setCode(coderun.v_coderun.hddt_allhisoption, option.ToJsonNewtonSerialize());
            coderun.setCode(coderun.v_coderun.optionOnModuleFees, new EOptionFees { UseHddtBy = useHddtBy }.ToJsonNewtonSerialize());
        }

        /// <summary>Receipts PT101 and PT102 of patient BN1, each a blood count (100 000) and an ultrasound (150 000).</summary>
        static List<thuchi> Issue(ApiHddt api)
        {
            // All receipts are deleted first, so FindThuChi and the reload see only PT101 and
            // PT102 for patient BN1, visit KB1 and cashier THUNGAN1, each of 250000.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.thuchi; INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,noitru,nhathuoc,thucthu,thucthutp,ngayct,thangkt,namkt,madt,khct,quyen,sobl,nguoigiao,lydo,taikhoan) VALUES " +
                                "('BN1','KB1','PT101','pt',0,0,0,250000,250000,'2026-12-13 09:00','12','2026','TP','1C26TAA','AA','0000101','Nguyễn Văn A','Xét nghiệm, siêu âm','THUNGAN1')," +
                                "('BN1','KB1','PT102','pt',0,0,0,250000,250000,'2026-12-13 10:00','12','2026','TP','1C26TAA','AA','0000102','Nguyễn Văn A','Xét nghiệm, siêu âm','THUNGAN1');");
            foreach (var soct in new[] { "PT101", "PT102" })
            {
                // The detail lines are set before each CreateInv; 100000 + 150000 matches the
                // receipt's 250000.
                api.SetDetailInvoiceInfo(new List<InvoiceItemCLS>
                {
                    new InvoiceItemCLS { macls = "XN01", tencls = "Công thức máu", dvt = "Lần", soluong = 1, dongia = 100000, thanhtien = 100000 },
                    new InvoiceItemCLS { macls = "SA01", tencls = "Siêu âm bụng", dvt = "Lần", soluong = 1, dongia = 150000, thanhtien = 150000 },
                }, null);
                api.CreateInv(api.FindThuChi("BN1", "KB1", soct), ApiHddt.v_DateCreateInvoice.ByDateSYS);
            }
            // The reload includes oid and is sorted by soct, so index 0 is PT101 and index 1 is
            // PT102, with their invoice fields filled in.
            return CmdPgSQL.GetDataTable("SELECT tc.*, tc.oid FROM current.thuchi AS tc ORDER BY soct").ToListEntity<thuchi>();
        }

        /// <summary>The flow every provider shares; wrongPassword spoils the saved option's password.</summary>
        static void IssueCancelDownload(string useHddtBy, Func<Option> option, Action<Option> wrongPassword, Func<ApiHddt, thuchi, string> download)
        {
            // The option factory is called again below, so the password is spoiled on a fresh
            // copy.
            Use(useHddtBy, option());
            var api = new ApiHddt(new ELogin { taikhoanlv = "THUNGAN1" });
            var receipts = Issue(api);
            // The two receipts get consecutive numbers 0000001 and 0000002 in series C26TAA, and
            // each is marked synced and given a lookup code.
            Assert.Equal(new[] { "0000001", "0000002" }, receipts.Select(x => x.sobl_hddt));
            Assert.All(receipts, x => Assert.Equal(1m, x.synchddt));
            Assert.All(receipts, x => Assert.Equal("C26TAA", x.quyen_hddt));
            Assert.All(receipts, x => Assert.NotEmpty(x.matracuu_hddt));

            // Cancelling the first receipt clears its invoice number; cancelling it again must
            // throw.
            var cancelled = api.DeleteInv(receipts[0]);
            Assert.Equal("", cancelled.sobl_hddt);
            Assert.ThrowsAny<Exception>(() => api.DeleteInv(receipts[0]));

            // The second receipt's download must show its number, both lines and the total 250000.
            var content = download(api, receipts[1]);
            Assert.Contains("Số 0000002", content);
            Assert.Contains("Công thức máu", content);
            Assert.Contains("Siêu âm bụng", content);
            Assert.Contains("Tổng cộng: 250000", content);

            // Saving the spoilt option makes the next issue fail, with the replacement's
            // business-error text in the exception.
            var spoilt = option();
            wrongPassword(spoilt);
            Use(useHddtBy, spoilt);
            var refused = Assert.ThrowsAny<Exception>(() => Issue(new ApiHddt(new ELogin { taikhoanlv = "THUNGAN1" })));
            Assert.Contains("LỖI NGHIỆP VỤ", refused.ToString());
        }

        /// <summary>
        /// Joins the words of every page with newlines; callers turn these into spaces so a phrase
        /// spanning words, such as 'Tổng cộng: 250000', can be matched.
        /// </summary>
        static string PdfText(byte[] pdf)
        {
            using (var document = PdfDocument.Open(pdf))
                return string.Join("\n", document.GetPages().SelectMany(x => x.GetWords()).Select(x => x.Text));
        }

        [Fact]
        public void Vnpt_IssuesCancelsAndDownloadsThroughTheReplacement()
        {
            IssueCancelDownload("VnptEfy", () =>
            {
                var option = new Option();
                // One replacement on port 8751 serves all three VNPT service addresses.
                option.OptionApiVnpt.UrlPublishService = option.OptionApiVnpt.UrlBusinessService = option.OptionApiVnpt.UrlPortalService = "http://localhost:8751/";
                option.OptionApiVnpt.CAdminusername = "benhvienadmin";
                option.OptionApiVnpt.CAdminpassword = "Admin@123";
                option.OptionApiVnpt.Wsusername = "benhvienservice";
                option.OptionApiVnpt.Wspassword = "Service@123";
                return option;
            }, x => x.OptionApiVnpt.Wspassword = "sai", (api, receipt) => PdfText(api.DownloadInv(receipt)).Replace("\n", " "));
        }

        /// <summary>
        /// The VNPT screens' own path (VnptHddt.AOnHis): with no option saved it falls back to a default option; with one,
        /// two receipts of a patient that carry no key prefix are published (in the second series, so the numbers of the first stay
        /// the other tests') each under its own key, and each downloads its own PDF.
        /// </summary>
        [Fact]
        public void VnptOnHis_EachReceiptPublishesAndDownloadsItsOwnInvoice()
        {
            // Sets the provider to VnptEfy with a default option; with the VNPT code row present
            // but empty, the loaded option is not in use.
            Use("VnptEfy", new Option());
            coderun.getCode(coderun.v_coderun.hddt_vnpt_option);
            coderun.setCode(coderun.v_coderun.hddt_vnpt_option, "");
            Assert.False(PELBETOR.Adapter.Common.HisObj.LoadOptionHisForVNPT().sudung);

            coderun.setCode(coderun.v_coderun.hddt_vnpt_option, new PELBETOR.Entity.HosFees.VnptHddt.OptionHis
            {
                sudung = true, UrlPublishService = "http://localhost:8751/", UrlBusinessService = "http://localhost:8751/", UrlPortalService = "http://localhost:8751/",
                CAdminusername = "benhvienadmin", CAdminpassword = "Admin@123", Wsusername = "benhvienservice", Wspassword = "Service@123",
                SerialInvVienphi = new PELBETOR.Entity.HosFees.VnptHddt.SerialInv { Pattern = "1/002", Serial = "C26TNT" }
            }.ToJsonNewtonSerialize());
            // Clears two private static caches of HisObj by reflection, so the next loads read the
            // option just saved rather than a cached one.
            foreach (var cache in new[] { "fOptionFees", "fOptionOnHisForVNPT" })
                typeof(PELBETOR.Adapter.Common.HisObj).GetField(cache, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // These receipts have no symbol, book or number columns, and they carry their total in
            // thucthu_thuong.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.thuchi; INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,noitru,nhathuoc,thucthu,thucthu_thuong,ngayct,thangkt,namkt,madt,lydo,nguoigiao) VALUES " +
                                "('BN1','KB1','PT201','pt',0,0,0,100000,100000,'2026-12-13 09:00','12','2026','TP','Xét nghiệm','Nguyễn Văn A')," +
                                "('BN1','KB1','PT202','pt',0,0,0,150000,150000,'2026-12-13 10:00','12','2026','TP','Siêu âm','Nguyễn Văn A');");
            var onHis = new PELBETOR.Adapter.HosFees.VnptHddt.AOnHis(new ELogin());
            // The portal's invoice table and the InvoicePdf folder are emptied, so published
            // records and downloaded PDFs come only from this run.
            onHis.OnPortal.OverData.ExecuteSQL("DELETE FROM " + O.OfTable(new PELBETOR.Entity.HosFees.VnptHddt.Invoice()) + ";");
            foreach (var file in Directory.GetFiles(PELBETOR.Common.ClsAppRun.pathDirExeRunning.forceCombineAndCreateFolder("InvoicePdf")))
                File.Delete(file);

            // A refusal shows a message box: it is closed, and the receipt stays unpublished.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on this thread's message loop, which a modal dialog
                // keeps pumping. Every 200 ms it closes any open modal form, letting CreateInv
                // return.
                timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                timer.Start();
                // Each receipt is found and published separately; both must end synced and
                // download a PDF carrying its own total, 100000 and 150000.
                var issued = new[] { "PT201", "PT202" }.Select(soct => onHis.CreateInv(onHis.FindThuChi("BN1", "KB1", soct), ApiHddt.v_DateCreateInvoice.ByDateSYS)).ToList();
                Assert.All(issued, x => Assert.Equal(1m, x.synchddt));
                Assert.Contains("Tổng cộng: 100000", PdfText(onHis.DownloadInv(issued[0])).Replace("\n", " "));
                Assert.Contains("Tổng cộng: 150000", PdfText(onHis.DownloadInv(issued[1])).Replace("\n", " "));
            }
        }

        [Fact]
        public void Viettel_IssuesCancelsAndDownloadsThroughTheReplacement()
        {
            IssueCancelDownload("Viettel", () =>
            {
                var option = new Option();
                // Port 8752; the tax code is also used as the user name.
                option.OptionApiViettel.urlPortal = "http://localhost:8752";
                option.OptionApiViettel.msthue = option.OptionApiViettel.userName = "0100000002";
                option.OptionApiViettel.password = "Viettel@123";
                return option;
            }, x => x.OptionApiViettel.password = "sai", (api, receipt) => PdfText(api.DownloadInv(receipt)).Replace("\n", " "));
        }

        [Fact]
        public void EasyInvoice_IssuesCancelsAndDownloadsThroughTheReplacement()
        {
            IssueCancelDownload("EasyInvoice", () =>
            {
                var option = new Option();
                // Port 8753; the download returns the path of an HTML file, which is read as text.
                option.OptionApiEasyInvoice.urlPortal = "http://localhost:8753/";
                option.OptionApiEasyInvoice.userName = "benhvien";
                option.OptionApiEasyInvoice.password = "Easy@123";
                return option;
            }, x => x.OptionApiEasyInvoice.password = "sai", (api, receipt) => File.ReadAllText(api.DownloadInvHtml(receipt)));
        }
    }
}
