#region Introduce Class Extend
using System; 
#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    /// <summary>
    /// Picks which group of buttons a button bar shows; each member's comment lists the buttons it
    /// keeps visible.
    /// </summary>
    [Serializable]
    public enum BtnStyleGroupEnum
    {
        /// <summary>
        /// Hiển thị tất cả
        /// </summary>
        Tatca,
        /// <summary>
        /// Chỉ hiển thị nút in
        /// </summary>
        Inan,
        /// <summary>
        /// Chỉ hiển thị nút Sửa
        /// </summary>
        Sua,
        /// <summary>
        /// Chỉ hiển thị nút Cập nhật
        /// </summary>
        CapNhat,
        /// <summary>
        /// Chỉ hiển thị nút Thêm. Nút Sửa 
        /// </summary>
        ThemSua,
        /// <summary>
        /// Chỉ hiển thị nút THêm, nút sửa, nút xóa
        /// </summary>
        ThemSuaXoa,
        /// <summary>
        /// Hiển thị  Thêm Sửa Xóa In; 
        /// </summary>
        ThemSuaXoaIn,
        /// <summary>
        /// Sửa Xóa 
        /// </summary>
        SuaXoa,
        /// <summary>
        /// Khongco shows no buttons of the group.
        /// </summary>
        Khongco
    }

}
