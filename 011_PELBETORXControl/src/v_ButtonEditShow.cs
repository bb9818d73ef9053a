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
    /// Edit shows only the edit button; SaveCancel swaps it for save and cancel while editing.
    /// </summary>
    [Serializable]
    public enum v_ButtonEditShow
    {
        /// <summary>
        /// Chỉ hiển thị nút Edit
        /// </summary>
        Edit,
        /// <summary>
        /// Hiển thị nút lưu và hủy
        /// </summary>
        SaveCancel,
    }
}
