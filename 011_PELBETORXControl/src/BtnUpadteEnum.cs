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
    /// Trạng thái trả về của Button qui trình cập nhật
    /// </summary>
    [Serializable]
    public enum BtnUpadteEnum
    {
        /// <summary>
        /// Cập nhật
        /// </summary>
        Update,
        /// <summary>
        /// Sửa
        /// </summary>
        Sửa
    }
}
