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
    /// Whether a date span is picked down to the day or only by month and year.
    /// </summary>
    [Serializable]
    public enum v_SpanDate
    {
        /// <summary>
        /// Khoảng vào ngày/tháng/năm
        /// </summary>
        OnDateMonthYear,
        /// <summary>
        /// Khoảng vào tháng/năm 
        /// </summary>
        OnMonthYear
    }
}
