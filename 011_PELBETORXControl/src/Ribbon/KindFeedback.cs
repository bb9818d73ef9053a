#region Declare Namespace
#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl.Ribbon
{
    /// <summary>
    /// loai phan hoi
    /// </summary>
    public enum KindFeedback
    {
        /// <summary>
        /// Báo lỗi
        /// </summary>
        Baoloi,
        /// <summary>
        /// Yếu cầu bổ sung tính năng 
        /// </summary>
        Yeucaucaitien,
        /// <summary>
        /// Yếu cầu tính năng mới
        /// </summary>
        Yeucaumoi,
        /// <summary>
        /// Ý kiến khác
        /// </summary>
        Khac,
    }
}
