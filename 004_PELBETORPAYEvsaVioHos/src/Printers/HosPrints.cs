/*
 * Models one card payment transaction for printing and keeps its printable layout as XML in the
 * inherited string storage. A caller fills the fields from card data with SetInfoBypan or from a
 * transaction record with SetInfoByExchange. It then either opens the designer with OpenDesign,
 * which saves the edited layout, or prints with one of the PrintPre methods. Those rebuild the
 * report from the stored XML in getXRpt and warn the user when nothing has been stored. Each
 * subclass sets its own storage key from its type name, a default Noidung, and the single built-in
 * template offered in the designer.
 */
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using PELBETOR.ClsDevexpress.Xtra;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using System;
using System.Collections.Generic;
using System.Globalization;
using PELBETOR.Common.Gas;
namespace PELBETOR.PAY.EvsaVio.Hos.Printers
{
    public partial class Giaodich : Svr01FBStorage
    {
        /// <summary>
        /// Round-trips the object through Json.NET so that every public property and field becomes
        /// a name-to-value entry for the designer. This includes computed ones such as
        /// Sotien_Bangchu and NgayThangNam, and any inherited public members.
        /// </summary>
        private Dictionary<string, object> GetDictionaryKeyValues()
        {
            var jss = JsonConvert.SerializeObject(this);
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(jss);

        }

        public string Mabenhnhan { get; set; }
        public string Hotenbenhnhan { get; set; }
        public string Diachibenhnhan { get; set; }
        public string SotheAtm { get; set; }
        public string Tenchuthe { get; set; }
        public string Noidung { get; set; }
        public decimal? Sotien { get; set; }
        /// <summary>
        /// Derived from Sotien through toDecimalForce0 and ToStringNumberVN on each read, so it
        /// follows later changes to Sotien.
        /// </summary>
        public string Sotien_Bangchu => Sotien.toDecimalForce0().ToStringNumberVN();
        public string Cmndchuthe { get; set; }
        public DateTime? Ngaygiaodich { get; set; }
        public string Magiaodich { get; set; }
        public string NhanvienGiaodich { get; set; }
        public DateTime? Ngaygioin { get; set; }
        public string Taikhoan { get; set; }

        /// <summary>
        /// Builds a Vietnamese "day D month M year Y" phrase from Ngaygiaodich on each read.
        /// </summary>
        public string NgayThangNam => $"Ngày {Ngaygiaodich.toDateTime().Day} tháng {Ngaygiaodich.toDateTime().Month} năm {Ngaygiaodich.toDateTime().Year}";


        /// <summary>
        /// Built-in layouts keyed by display name. Each subclass constructor sets them, and
        /// OpenDesign hands them to the designer.
        /// </summary>
        public Dictionary<string, XtraReport> Templates;


        /// <summary>
        /// Noidung is left untouched, so it keeps the default set by the subclass constructor. The
        /// staff name is cleared.
        /// </summary>
        public void SetInfoBypan(pans pansInfo, string hotenbn, string diachibn, decimal sotien, DateTime ngaygiaodich, string magiaodich, string taikhoan)
        {
            Mabenhnhan = pansInfo.patientid;
            Hotenbenhnhan = hotenbn;
            Diachibenhnhan = diachibn;
            SotheAtm = pansInfo.pan;
            Tenchuthe = pansInfo.acctname;
            Sotien = sotien;
            Cmndchuthe = pansInfo.identifycardno;
            Ngaygiaodich = ngaygiaodich;
            Magiaodich = magiaodich;
            NhanvienGiaodich = "";
            Taikhoan = taikhoan;
        }

        /// <summary>
        /// Patient name, address, holder name and ID number are cleared to empty, since only the
        /// patient id, card, amount, date, transaction id and account come from the record.
        /// </summary>
        public void SetInfoByExchange(exchanges exchange, string noidung = "")
        {
            Mabenhnhan = exchange.patientid;
            Hotenbenhnhan = "";
            Diachibenhnhan = "";
            SotheAtm = exchange.pan;
            Tenchuthe = "";
            // A null or empty noidung keeps the current text, such as the subclass default.
            if ((noidung ?? "") != "") Noidung = noidung;
            Sotien = exchange.settlementamount.toDecimalForce0();
            Cmndchuthe = "";
            // requesttime must be exactly 14 digits in yyyyMMddHHmmss form, or ParseExact throws
            // FormatException. When it is null or empty, the record's ngay is used instead.
            if ((exchange.requesttime ?? "") != "") Ngaygiaodich = DateTime.ParseExact(exchange.requesttime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            else Ngaygiaodich = exchange.ngay;
            Magiaodich = exchange.transactionid;
            Taikhoan = exchange.taikhoan;
        }

        public bool SaveXmlXtraReport(string xml)
        {
            return SaveStringData(xml);
        }

        public string GetXmlXtraReport()
        {
            return GetStringData();
        }

        public void OpenDesign()
        {
            // The designer receives the current field values, the stored layout and the built-in
            // templates. An empty result is not saved, so the stored layout stays as it was.
            var obj = GetDictionaryKeyValues();
            var xml = DesignFormApi.OpenDesign("", GetXmlXtraReport(), obj, null, Templates);
            if (xml != "")
            {
                SaveXmlXtraReport(xml);
            }
        }

        private XtraReport getXRpt(object dataSource = null, object[] componentStorages = null)
        {
            // Returns null when the stored XML yields no report. Each print method turns that into
            // a warning instead of a preview.
            var xRpt = Utils.FromXml(GetXmlXtraReport());
            if (xRpt != null)
            {
                if (componentStorages.IsNotNullAndAny()) xRpt.SetComponentStorage(componentStorages);
                if (dataSource.IsNotNull()) xRpt.SetSource(dataSource);
                // Turning off RequestParameters stops the preview from prompting the user for
                // report parameter values.
                xRpt.RequestParameters = false;
                return xRpt;
            }
            else return null;
        }
        /// <summary>
        /// The three print methods share getXRpt and differ only in which preview extension they
        /// call on the report.
        /// </summary>
        public void PrintPreDia(System.Windows.Forms.Form parentForm = null, object dataSource = null, object[] componentStorages = null)
        {
            var xRpt = getXRpt(dataSource, componentStorages);

            if (xRpt != null)
            {
                xRpt.PrintPreDia(parentForm);
            }
            else
            {
                XMsgBox.Warn("Chưa thiết kế trang in. Vui lòng liên hệ quản trị hệ thống." ,parentForm );
            }

        }
        public void PrintPreOnMdi(System.Windows.Forms.Form parentForm = null, object dataSource = null, object[] componentStorages = null)
        {
            var xRpt = getXRpt(dataSource, componentStorages);

            if (xRpt != null)
            {
                xRpt.PrintPreOnMdi(parentForm);
            }
            else
            {
                XMsgBox.Warn("Chưa thiết kế trang in. Vui lòng liên hệ quản trị hệ thống.", parentForm);
            }

        }

        public void PrintPreOnMdiShowDia(System.Windows.Forms.Form parentForm = null, object dataSource = null, object[] componentStorages = null)
        {
            var xRpt = getXRpt(dataSource, componentStorages);

            if (xRpt != null)
            {
                xRpt.PrintPreOnMdiShowDia(parentForm);
            }
            else
            {
                XMsgBox.Warn("Chưa thiết kế trang in. Vui lòng liên hệ quản trị hệ thống.", parentForm);
            }

        }
    }

    public class NapTien : Giaodich
    {
        /// <summary>
        /// Passing its own full type name to setFbKey gives each subclass a distinct key, which
        /// keeps its layout apart from the other kinds. Every subclass below repeats this pattern,
        /// with an empty fourth base argument.
        /// </summary>
        public NapTien(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(NapTien).FullName);
            Noidung = "Nạp tiền vào tài khoản";
            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu biên lai nạp tiền", new XRptNaptien()
                },
               
                
            };
        }
    }
    public class ThanhToan : Giaodich
    {
        public ThanhToan(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(ThanhToan).FullName);
            Noidung = "Thanh toán chi phí KCB qua thẻ ATM";

            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu phiếu thu thanh toán", new XRptThanhToan()
                },


            };
        }
    }
    public class HuyThanhToan : Giaodich
    {
        public HuyThanhToan(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(HuyThanhToan).FullName);
            Noidung = "Hủy thanh toán chi phí KCB qua thẻ ATM";
            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu phiếu hủy thanh toán", new XRptHuyThanhToan()
                },


            };
        }
    }
    /// <summary>
    /// Report classes reuse the transaction fields and print methods unchanged; only the key,
    /// default text and template differ.
    /// </summary>
    public class BCTongHopBNN : Giaodich
    {
        public BCTongHopBNN(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(BCTongHopBNN).FullName);
            Noidung = "Báo cáo tổng hợp theo bệnh nhân thanh toán ATM";

            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu báo cáo", new XRptBCTongHopBNN()
                },


            };
        }
    }
    public class BCGiaodichThanhtoan : Giaodich
    {
        public BCGiaodichThanhtoan(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(BCGiaodichThanhtoan).FullName);
            Noidung = "Báo cáo chi tiết giao dịch";

            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu báo cáo", new XRptBCGiaodichThanhtoan()
                },


            };
        }
    }
    public class BCGiaodichNaptien : Giaodich
    {
        public BCGiaodichNaptien(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(BCGiaodichNaptien).FullName);
            // The three detail reports share this same Noidung text, so only their keys and
            // templates tell them apart.
            Noidung = "Báo cáo chi tiết giao dịch";

            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu báo cáo", new XRptBCGiaodichNaptien()
                },


            };
        }
    }
    public class BCGiaodichHuythanhtoan : Giaodich
    {
        /// <summary>
        /// Like the other detail reports, it offers a single built-in template under the same
        /// display name.
        /// </summary>
        public BCGiaodichHuythanhtoan(string mabvbh, string dbnam, string dboid) : base(mabvbh, dbnam, dboid, "")
        {
            setFbKey(typeof(BCGiaodichHuythanhtoan).FullName);
            Noidung = "Báo cáo chi tiết giao dịch";

            Templates = new Dictionary<string, XtraReport>()
            {
                {
                     "Mẫu báo cáo", new XRptBCGiaodichHuythanhtoan()
                },


            };
        }
    }
}
