namespace PELBETOR.Entity.Sms
{
    using PELBETOR.Common;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Wraps a comma-separated template text and turns it into a table of fields.
    /// </summary>
    public class templatebv
    {
        #region Constructors

        public templatebv()
        {

        }
        public templatebv(string content)
        {
            this.content = content;
        }
        #endregion Constructors

        #region Properties
        public string content { get; set; }

        /// <summary>
        /// Tạo bảng trường dữ liệu từ nội dung phân tách bằng dấu phẩy
        /// </summary>
        public DataTable CreateDataFields()
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("maso", typeof(string));
            dtResult.Columns.Add("noidung", typeof(string));
            // Text without a comma gives an empty table with only the columns, even if the text is
            // not empty.
            if (content.IsNotEmpty() && content.Contains(","))
            {
                List<string> split = content.Split(',').ToList();
                for (int i = 0; i < split.Count; i++)
                {
                    // Keys are pNoidung_ plus the index, so "a,b,c" gives pNoidung_0, pNoidung_1
                    // and pNoidung_2.
                    dtResult.Rows.Add(new object[] { string.Format("pNoidung_{0}", i), split[i] });
                }
            }
            return dtResult;
        }
        #endregion Properties
    }
}
