namespace PELBETOR.Entity.Enum.HosHrm
{
    /// <summary>
    /// Sai phẫu thuật thủ thuật
    /// </summary>
    public enum v_SaiPTTT
    {
        /// <summary>
        /// Mã loại phẫu thuật, thủ thuật không nằm trong 1 2 3 4 5 6
        /// </summary>
        MaLoaiPT,

        /// <summary>
        /// Ghi nhận tiền ekip trên trừ ekip thực hiện
        /// </summary>
        GhiNhanTienEkip,

        /// <summary>
        /// Thiếu cộng đoạn
        /// </summary>
        ThieuCDoan,

        /// <summary>
        /// Sai loại công việc, vd: thủ thuật lại không phải là công việc thủ thuật, 
        /// hoặc phẫu thuật đặc biệt lại là phẫu thuật thường, thủ thuật thường,... 
        /// hoặc không thực hiện PTTT cho người bệnh nhưng lại sử dụng vật tư (vd: cắt bao quy đầu trẻ em)
        /// </summary>
        SaiLoaiCongViec,

        /// <summary>
        /// Có ekip bị trùng. Cùng 1 người xuất hiện 2 dòng thực hiện công việc trong 1 PTTT có cùng thời gian 
        /// </summary>
        DuplicateEkip,

        /// <summary>
        /// Chi phí theo yêu cầu đã thực hiện nhưng ekip lại chưa có ghi nhận dưới CLS.
        /// </summary>
        EkipCDHAChuaThucHien,

        /// <summary>
        /// Trường hợp có ghi nhận ekip nhưng có ghi nhận thời gian hoặc thời gian = 0. 
        /// Loại ekip đó đi.
        /// </summary>
        EkipRac,

        /// <summary>
        /// This member has no summary but still takes a position, so it is 7 and
        /// SaiThangKTTrongPhauThuat is 8. Inserting anything above it shifts both values.
        /// </summary>
        IDPhauThuatNotInChiDinhCls,

        /// <summary>
        /// Sai tháng kỹ thuật trong phẫu thuật
        /// Bảng TH_PTTT_NGUOIBENH:
        /// Tháng điều trị lấy bảng TH_NGUOIBENH_THUOCNGOBHYT
        /// Tháng kỹ thuật lấy bảng SS_CHIDINH_CLS 
        /// </summary>
        SaiThangKTTrongPhauThuat,
    }
}
