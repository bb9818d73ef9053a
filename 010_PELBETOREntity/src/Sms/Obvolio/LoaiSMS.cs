namespace PELBETOR.Entity.Sms.Obvolio
{
    /// <summary>
    /// The explicit values start at 1, so 0 matches no message kind. An unset field matches none of
    /// them.
    /// </summary>
    public enum LoaiSMS
    {
        /// <summary>
        /// Thủ tục vào tái khám
        /// </summary>
        MOI_TAI_KHAM=1,

        /// <summary>
        /// Thủ tục vào tiêm chủng
        /// </summary>
        MOI_TIEM_NGUA=2,

        /// <summary>
        /// Thủ tục vào tham gia lớp học
        /// </summary>
        MOI_THAM_GIA_LOP=3,

        /// <summary>
        /// Bài viết tham gia lớp học
        /// </summary>
        CAM_ON_THAM_GIA_LOP=4,

        /// <summary>
        /// Chúc mừng sau sinh
        /// </summary>
        CHUC_MUNG_SAU_SANH=5,
    }
}
