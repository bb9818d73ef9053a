using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using PELBETOR.Common;

namespace XRMitevik
{
    /// <summary>
    /// The print forms of the lab: a title, the paper, and the lines the form prints, each a
    /// caption bound to a field of the printed object ("ketqua.tencls" reads a field of a field).
    /// The report stand-in renders no layout; XtraPrint shows these lines as the preview.
    /// </summary>
    public abstract class XRPhieu : XtraReport
    {
        public string Title { get; protected set; }
        public string Kho { get; protected set; } = "A4";
        public List<KeyValuePair<string, string>> Fields { get; } = new List<KeyValuePair<string, string>>();

        protected void Bind(string caption, string field) => Fields.Add(new KeyValuePair<string, string>(caption, field));

        public static object ValueOf(object data, string field)
        {
            foreach (var part in field.Split('.'))
                data = data?.GetValueProperty(part);
            return data;
        }

        /// <summary>The lines of the form filled from the data.</summary>
        public string Render(object data)
        {
            return Title.ToUpper() + "\r\n\r\n" + string.Join("\r\n", Fields.Select(x =>
            {
                var value = ValueOf(data, x.Value);
                return x.Key + ": " + (value is System.DateTime d ? d.ToString("dd/MM/yyyy HH:mm") : value.toVString());
            }));
        }
    }

    public class PhieuKetQua_TestNhanh : XRPhieu
    {
        public PhieuKetQua_TestNhanh() : this("Phiếu kết quả xét nghiệm - Test nhanh") { }

        protected PhieuKetQua_TestNhanh(string title)
        {
            Title = title;
            Bind("Họ tên", "hoten_upper");
            Bind("Ngày sinh", "ngaysinh");
            Bind("Giới tính", "gioitinh_dg");
            Bind("Địa chỉ", "diachi");
            Bind("Điện thoại", "dienthoai");
            Bind("Xét nghiệm", "ketqua.tencls");
            Bind("Loại mẫu", "ketqua.loaimau_dg");
            Bind("Vị trí lấy mẫu", "ketqua.vitrilaymau_dg");
            Bind("Nơi gửi mẫu", "ketqua.noiguimau_dg");
            Bind("Chẩn đoán", "ketqua.chandoan_dg");
            Bind("Ngày lấy mẫu", "ketqua.ngaylaymau");
            Bind("Kết quả", "ketqua.ketluan");
            Bind("Thời gian trả kết quả", "ketqua.ngaykq_giophutngay");
            Bind("Bác sĩ chỉ định", "ketqua.mabacsi_dg");
            Bind("Người thực hiện", "ketqua.mathuchien_dg");
            Bind("Người kiểm tra", "ketqua.makiemtra_dg");
        }
    }

    public class PhieuKetQua_PCR : PhieuKetQua_TestNhanh
    {
        public PhieuKetQua_PCR() : base("Phiếu kết quả xét nghiệm - RT PCR")
        {
            Fields[Fields.FindIndex(x => x.Key == "Kết quả")] = new KeyValuePair<string, string>("Kết quả", "ketqua.ketqua_kemchiso");
        }
    }

    /// <summary>The blank page of the result sheet, printed with no patient.</summary>
    public class PhieuKetQua_TestNhanh_Empty : PhieuKetQua_TestNhanh
    {
        public PhieuKetQua_TestNhanh_Empty() : base("Phiếu kết quả xét nghiệm (trang mẫu)") { }
    }

    public class PhieuThu : XRPhieu
    {
        public PhieuThu() : this("A4") { }

        protected PhieuThu(string kho)
        {
            Title = "Phiếu thu";
            Kho = kho;
            Bind("Mã khách hàng", "makh");
            Bind("Họ tên", "hoten");
            Bind("Địa chỉ", "diachi");
            Bind("Nội dung thu", "ketqua.tencls");
            Bind("Số tiền", "ketqua.dongia");
            Bind("Ngày", "ketqua.ngaydk_ngaythangnam");
        }
    }

    public class PhieuThu_A5Dung : PhieuThu
    {
        public PhieuThu_A5Dung() : base("A5 dọc") { }
    }

    public class PhieuThu_A5Dung_GiayNgang : PhieuThu
    {
        public PhieuThu_A5Dung_GiayNgang() : base("A5 ngang") { }
    }
}
