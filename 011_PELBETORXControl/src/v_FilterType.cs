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
    /// Equal matches whole values; Contains matches values that include the filter text.
    /// </summary>
    [Serializable]
    public enum v_FilterType
    {
        /// <summary>
        /// Hiện thị theo dạng bằng
        /// </summary>
        Equal,
        /// <summary>
        /// Hiển thị theo dạng chứa
        /// </summary>
        Contains
    }

}
