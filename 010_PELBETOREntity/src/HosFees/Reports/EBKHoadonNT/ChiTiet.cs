namespace PELBETOR.Entity.HosFees.Reports.EBKHoadonNT
{
    /// <summary>
    /// Not the EVPNhaThuoc chitiet. It has the same class name but a different namespace and
    /// different fields, so the usings decide which one a file gets.
    /// </summary>
    public class chitiet
    {
        /// <summary>
        /// oid_thuchi is the only field here that neither hoadon nor hanghoa carries.
        /// </summary>
        public System.Int64 oid_thuchi { get; set; }
        public System.String mabn { get; set; }
        public System.String makb { get; set; }
        public System.String hoten { get; set; }
        public System.String tuoi { get; set; }
        public System.String diachi { get; set; }
        public System.String lydothu { get; set; }
        public System.String kyhieu { get; set; }
        public System.String quyen { get; set; }
        public System.String sobl { get; set; }
        /// <summary>
        /// thucthu belongs to the hoadon-level part. When several rows share the same hoadon
        /// values, each of them repeats thucthu, and summing it over those rows counts it more than
        /// once.
        /// </summary>
        public System.Decimal thucthu { get; set; }
        public System.DateTime ngayct { get; set; }
        public System.Int64 oid_pshdxn { get; set; }
        public System.String mahh { get; set; }
        public System.String tenhh { get; set; }
        public System.String dvt { get; set; }
        public System.String solo { get; set; }
        public System.String handung { get; set; }
        public System.String nhapp { get; set; }
        public System.Decimal soluong { get; set; }
        public System.Decimal thanhtien { get; set; }
        public System.Decimal toncuoi { get; set; }
    }

    /// <summary>
    /// Carries no oid, so instances differ only by their field values.
    /// </summary>
    public class hoadon
    {
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Mã BN", Description="Mã số bệnh nhân")]
        public System.String mabn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Mã KB", Description="Mã khám bệnh")]
        public System.String makb { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Họ tên")]
        public System.String hoten { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tuổi")]
        public System.String tuoi { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Địa chỉ")]
        public System.String diachi { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Nội dung thu")]
        public System.String lydothu { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ký hiệu")]
        public System.String kyhieu { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Quyển")]
        public System.String quyen { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Số hóa đơn")]
        public System.String sobl { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Số tiền")]
        public System.Decimal thucthu { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Ngày thu")]
        public System.DateTime ngayct { get; set; }
    }

    /// <summary>
    /// The field order matches the tail of chitiet, from oid_pshdxn to toncuoi.
    /// </summary>
    public class hanghoa
    {
        /// <summary>
        /// Kept on the object but marked AutoGenerateField=false with an empty Name, so columns
        /// built from these attributes leave it out.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=false, Name="")]
        public System.Int64 oid_pshdxn { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Mã số")]
        public System.String mahh { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tên hàng hóa")]
        public System.String tenhh { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="ĐVT")]
        public System.String dvt { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Số lô")]
        public System.String solo { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Hạn dùng")]
        public System.String handung { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Nhà phân phối")]
        public System.String nhapp { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Số lượng")]
        public System.Decimal soluong { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Thành tiền")]
        public System.Decimal thanhtien { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField=true, Name="Tồn cuối")]
        public System.Decimal toncuoi { get; set; }
    }
}
