using PELBETOR.Common;
namespace PELBETOR.Entity.Enum.HosFees.HDDT
{
    /// <summary>
    /// Static and process-wide: every form that reads or sets State shares one value. It starts as
    /// ThêmMới until something sets it.
    /// </summary>
    public static class status
    {
        #region khởi tạo thâm trị mặc định

        /// <summary>
        /// Khởi tạo trạng thái Form là mới nhập
        /// </summary>
        public static V_ChinhHDDT State { get; set; } = V_ChinhHDDT.ThêmMới;
        #endregion
    }
}
