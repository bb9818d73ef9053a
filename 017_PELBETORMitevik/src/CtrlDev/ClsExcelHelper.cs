using System.Data;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace PELBETOR.Common
{
    public static class ClsExcelHelper
    {
        /// <summary>One table per sheet (a .csv gives one), every cell as read; the first row stays a row.</summary>
        public static DataSet ToDataSet(string path)
        {
            var ds = new DataSet();
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read))
            using (var reader = Path.GetExtension(path).ToLower() == ".csv" ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
            {
                // do-while so the first sheet is read before NextResult moves on.
                do
                {
                    // A sheet with no name is called Sheet1, Sheet2 and so on, by its position.
                    var dt = ds.Tables.Add(reader.Name ?? "Sheet" + (ds.Tables.Count + 1));
                    // Columns are F1, F2 and so on, typed object, so each cell keeps the type the
                    // reader gave it.
                    for (int i = 0; i < reader.FieldCount; i++) dt.Columns.Add("F" + (i + 1), typeof(object));
                    while (reader.Read())
                        dt.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
                } while (reader.NextResult());
            }
            return ds;
        }
    }
}
