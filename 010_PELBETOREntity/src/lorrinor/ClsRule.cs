using System;
using PELBETOR.Common;
using PELBETOR.Entity.Enum.Hos;
namespace PELBETOR.Entity.Lorrinor
{
    public static class ClsRule
    {
        /// <summary>
        /// Quy ước về format định dạng ngày của BHYT là 'yyyyMMdd HH:mm:ss'
        /// </summary>
        public static string FormatDate = "yyyyMMdd HH:mm:ss";

        /// <summary>
        /// Lấy chuỗi định dạng Ngày tháng theo chuẩn bảo hiểm đưa ra
        /// </summary>
        /// <param name="inputDate">
        /// Input
        /// </param>
        /// <returns></returns>
        public static string GetString(this DateTime inputDate)
        {
			#region CheckNullEmpty			
			// DateTime.MinValue and MaxValue stand for "no date" and export as an empty string.
			// The check compares the formatted day, so any time on those two days also counts as
			// empty.
			if (inputDate.toStringVNDate().forceEqual(System.DateTime.MinValue.toStringVNDate())) return "";
			if (inputDate.toStringVNDate().forceEqual(System.DateTime.MaxValue.toStringVNDate())) return "";
			
			#endregion
			// Yields an 8-digit date, a space, then 24-hour time, for example "yyyyMMdd" followed
			// by " HH:mm:ss".
			return inputDate.toStringChuan(FormatDate);
        }
        
        /// <summary>
        /// Mặc định tên thuộc tính và tên form <b>Form10 -> m_Form10</b>
        /// </summary>
        /// <param name="inputObject">
        /// Input
        /// </param>
        /// <returns></returns>
        public static string GetDefaultBy(object inputObject, string propertyName, string refix = "m_")
        {
            // Reads a property by name through O.GetValueProperty and returns its value as a
            // string.
            return O.GetValueProperty(inputObject,refix + propertyName).toVString();
        }

    }
}
