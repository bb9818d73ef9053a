using DevExpress.XtraReports.UI;

namespace PELBETOR.PAY.EvsaVio.Hos.Printers
{
    /// <summary>
    /// Built-in layouts the designer offers for each receipt and report (Giaodich.Templates). Their
    /// designer-made bands are not in the repository: each template is a plain report of its data.
    /// </summary>
    public class XRptNaptien : XtraReport { public XRptNaptien() { Name = nameof(XRptNaptien); DisplayName = "Biên lai nạp tiền"; } }
    public class XRptThanhToan : XtraReport { public XRptThanhToan() { Name = nameof(XRptThanhToan); DisplayName = "Phiếu thu thanh toán"; } }
    public class XRptHuyThanhToan : XtraReport { public XRptHuyThanhToan() { Name = nameof(XRptHuyThanhToan); DisplayName = "Phiếu hủy thanh toán"; } }
    public class XRptBCTongHopBNN : XtraReport { public XRptBCTongHopBNN() { Name = nameof(XRptBCTongHopBNN); DisplayName = "Báo cáo tổng hợp theo bệnh nhân"; } }
    public class XRptBCGiaodichThanhtoan : XtraReport { public XRptBCGiaodichThanhtoan() { Name = nameof(XRptBCGiaodichThanhtoan); DisplayName = "Báo cáo giao dịch thanh toán"; } }
    public class XRptBCGiaodichNaptien : XtraReport { public XRptBCGiaodichNaptien() { Name = nameof(XRptBCGiaodichNaptien); DisplayName = "Báo cáo giao dịch nạp tiền"; } }
    public class XRptBCGiaodichHuythanhtoan : XtraReport { public XRptBCGiaodichHuythanhtoan() { Name = nameof(XRptBCGiaodichHuythanhtoan); DisplayName = "Báo cáo giao dịch hủy thanh toán"; } }
}
