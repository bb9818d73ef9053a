using System;
#region Introduce Class Extend

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    /// <summary>
    /// Đánh dấu ngày chot vào ngày nào
    /// </summary>
    [Serializable]
    public enum v_OnMonth
    {
        /// <summary>
        /// Vào ngày cuối cùng của tháng
        /// </summary>
        DateStandard,
        /// <summary>
        /// Vào ngày khóa sổ quyết toán
        /// </summary>
        DateOnHospital
    }
}
