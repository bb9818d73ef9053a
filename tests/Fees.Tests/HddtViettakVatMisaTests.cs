using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.HosFees;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using thuchi = PELBETOR.Entity.current.thuchi;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using Xunit;

namespace Fees.Tests
{
    /// <summary>
    /// Issue, cancel and download of e-invoices through ApiHddt with the provider's option saved as the option
    /// screen saves it, against the replacements of stubs/EInvoice (Viettak, VAT/NorviRa, MISA).
    /// </summary>
    public class HddtViettakVatMisaTests
    {
        static HddtViettakVatMisaTests()
        {
            var folder = Path.Combine(Path.GetTempPath(), "pelbetor-einvoice-tests");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            EInvoice.Run(folder);
        }

        /// <summary>
        /// Receipts PT001 and PT002 of patient BN1 of Ninh Kiều (250 000 each: a blood count and an ultrasound), the provider
        /// chosen in the fees option and its own option saved with series 1C26TBV/BV.
        /// </summary>
        private static List<thuchi> Receipts(string useHddtBy, Option option)
        {
            FeesTests.InsertReceipt();
            CmdPgSQL.ExecuteSQL("INSERT INTO current.thuchi(mabn,makb,soct,loai,xoa,noitru,nhathuoc,thucthu,ngayct,thangkt,namkt,madv,madt,khct,quyen,sobl,lydo,nguoigiao) " +
                "SELECT mabn,makb,'PT002',loai,xoa,noitru,nhathuoc,thucthu,ngayct,thangkt,namkt,madv,madt,khct,quyen,'0000002',lydo,'Nguyễn Văn A' FROM current.thuchi WHERE soct='PT001'; UPDATE current.thuchi SET nguoigiao='Nguyễn Văn A';" +
                "DELETE FROM current.dmbenhnhan; INSERT INTO current.dmbenhnhan(mabn,holot,ten,diachi,gioitinh,ngaysinh) VALUES ('BN1','Nguyễn Văn','A','Ninh Kiều, Cần Thơ',1,'1980-01-01');");
            Save(coderun.v_coderun.optionOnModuleFees, new EOptionFees { UseHddtBy = useHddtBy });
            option.sudung = true;
            option.v_InCode = v_InCode.SaveByXFrmHisOption;
            option.SerialInvVienphi = new SerialInv { TemplateNo = "1C26TBV", SerialNo = "BV", InvoiceTypeCode = "01GTKT", VSendHddt = v_SendInv.WhenSaveThuchi, MinValueSendWhenSaveOrPrint = 0 };
            Save(coderun.v_coderun.hddt_allhisoption, option);
            // The copies (and PDFs) that another provider's run kept of the same receipts.
            new ApiHddt(new ELogin()).OverDataHddt.ExecuteSQL("DELETE FROM current.thuchi;");
            return Read();
        }

        /// <summary>Saves a setting as its screen does: read (made with its default when missing), then written.</summary>
        private static void Save(coderun.v_coderun code, object value)
        {
            coderun.getCode(code);
            coderun.setCode(code, value.ToJsonNewtonSerialize());
        }

        private static List<thuchi> Read() => CmdPgSQL.GetDataTable("SELECT tc.*, tc.oid FROM current.thuchi AS tc ORDER BY soct").ToListEntity<thuchi>();

        /// <summary>
        /// A wrong password is refused with refusal; then both receipts are issued as numbers 1 and 2 of the series,
        /// the first is cancelled and the second downloaded: its PDF shows the lines sent and the total.
        /// </summary>
        private static void IssueCancelDownload(List<thuchi> receipts, Action<string> setPassword, string refusal, params string[] lines)
        {
            setPassword("wrong");
            var ex = Assert.ThrowsAny<Exception>(() => new ApiHddt(new ELogin()).CreateInv(receipts[0], ApiHddt.v_DateCreateInvoice.ByDateSYS));
            Assert.Contains(refusal, ex.ToString());
            Assert.Equal(0m, Read()[0].synchddt);
            setPassword("");

            var api = new ApiHddt(new ELogin());
            foreach (var receipt in receipts)
            {
                api.SetDetailInvoiceInfo(new List<InvoiceItemCLS>
                {
                    new InvoiceItemCLS { macls = "XN01", tencls = "Công thức máu", dvt = "Lần", soluong = 1, dongia = 100000, thanhtien = 100000 },
                    new InvoiceItemCLS { macls = "SA01", tencls = "Siêu âm bụng", dvt = "Lần", soluong = 1, dongia = 150000, thanhtien = 150000 }
                }, null);
                api.CreateInv(receipt, ApiHddt.v_DateCreateInvoice.ByDateSYS);
            }
            var issued = Read();
            Assert.Equal(new[] { "0000001", "0000002" }, issued.Select(x => x.sobl_hddt));
            Assert.All(issued, x => Assert.Equal(("1C26TBV", "BV", 1m), (x.khct_hddt, x.quyen_hddt, x.synchddt)));

            api.DeleteInv(issued[0]);
            var text = string.Concat(UglyToad.PdfPig.PdfDocument.Open(api.DownloadInv(issued[1])).GetPages().Select(x => x.Text));
            Assert.Equal(new[] { 0m, 1m }, Read().Select(x => x.synchddt));
            foreach (var line in lines.Concat(new[] { "Số 0000002", "250000" }))
                Assert.Contains(line, text);
        }

        /// <summary>
        /// The representation PDF of the issued receipt (the second) is built from the invoice the provider keeps (its lines
        /// and total) and shows lines; a copy of the receipt that forget points at an invoice the provider doesn't hold gets refusal.
        /// </summary>
        private static void DownloadRepresentation(Action<thuchi> forget, string refusal, params string[] lines)
        {
            var unheld = Read()[1];
            forget(unheld);
            var ex = Assert.ThrowsAny<Exception>(() => new ApiHddt(new ELogin { taikhoanlv = "THUNGAN1" }).DownloadInvRepresentation(unheld));
            Assert.Contains(refusal, ex.ToString());
            // The operator whose name a conversion carries.
            CmdPgSQL.ExecuteSQL("DELETE FROM current.dmnhanvien WHERE taikhoan='THUNGAN1'; INSERT INTO current.dmnhanvien(taikhoan,holot,ten) VALUES ('THUNGAN1','Trần Thị','Thu');");
            var pdf = new ApiHddt(new ELogin { taikhoanlv = "THUNGAN1" }).DownloadInvRepresentation(Read()[1]);
            var text = string.Concat(UglyToad.PdfPig.PdfDocument.Open(pdf).GetPages().Select(x => x.Text));
            foreach (var line in lines.Concat(new[] { "Số 0000002", "Công thức máu", "Siêu âm bụng", "Tổng cộng: 250000" }))
                Assert.Contains(line, text);
        }

        [Fact]
        public void Viettak_IssuesCancelsAndDownloads()
        {
            var option = new Option();
            var receipts = Receipts("Viettak", option);
            IssueCancelDownload(receipts, password =>
            {
                option.OptionApiViettak = new OptionApiViettak { urlPortal = "http://localhost:8754/", userName = "viettak", password = password.IsEmpty() ? "viettak123" : password };
                Save(coderun.v_coderun.hddt_allhisoption, option);
            }, "ERR:-1", "Thu tiền xét nghiệm, siêu âm");
        }
    
        [Fact]
        public void Vat_IssuesCancelsAndDownloads()
        {
            var option = new Option();
            var receipts = Receipts("Vat", option);
            IssueCancelDownload(receipts, password =>
            {
                option.OptionApiVat = new OptionApiVat { urlPortal = "http://localhost:8755", userName = "vat", password = password.IsEmpty() ? "vat123" : password, msthue = "0101243150",
                    urlInvoiceRepresentationPdf = "http://localhost:8755/api/invoices/representation-pdf" };
                Save(coderun.v_coderun.hddt_allhisoption, option);
                // The client keeps its token in hddtTokens/ of the working folder: one the portal doesn't know
                // makes the first create refused (401), and the create is sent again after a new sign-in.
                var stale = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.Data { accessToken = "stale", expireOn = DateTime.Now.AddDays(1) };
                LocalStorage.SaveJsonNewtonSerialize("hddtTokens/vat/vat.json", new PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal.TokenResult { accessToken = "stale", data = stale });
            }, "Không thể lấy phiên làm việc với Cổng HĐĐT (VAT).", "Công thức máu", "Siêu âm bụng");
            DownloadRepresentation(x => x.resulthddt = x.resulthddt.Replace("\"id\":2.0", "\"id\":999.0"), "Không tìm thấy hóa đơn 999.0", "BẢN THỂ HIỆN");
            Directory.Delete("hddtTokens", true);
        }
    
        [Fact]
        public void Misa_IssuesCancelsAndDownloads()
        {
            var option = new Option();
            var receipts = Receipts("Misa", option);
            IssueCancelDownload(receipts, password =>
            {
                option.OptionApiMisa = new OptionApiMisa
                {
                    appid = "pelbetor", taxcode = "0101243150", username = "misa", password = password.IsEmpty() ? "misa123" : password,
                    urlPortal = "http://localhost:8756", MEAPIV3URL = "http://localhost:8756/",
                    // A certificate made for this test (keys/misa-test.pfx), given as the option screen takes one.
                    OptionApiMisaESign = new OptionApiMisaESign { certBase64 = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys", "misa-test.pfx"))), certPass = "pelbetor" }
                };
                Save(coderun.v_coderun.hddt_allhisoption, option);
            }, "Lỗi lấy Token", "Công thức máu", "Siêu âm bụng");
            DownloadRepresentation(x => x.matracuu_hddt = "khong-co", "InvoiceNotFound", "Người chuyển đổi: Trần Thị Thu", "Ngày chuyển đổi: " + DateTime.Today.ToString("dd/MM/yyyy"));
        }
    }
}
