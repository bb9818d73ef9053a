using System;

namespace PELBETOR.Common
{
    /// <summary>
    /// Bảng PostgreSQL của một entity kiểu mới: schema và tên bảng (rỗng thì lấy tên lớp viết thường).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class PELBETORAttributeOfClass : Attribute
    {
        public string SchemaName { get; set; } = "";
        public string TableName { get; set; } = "";

        public string CreateSchema()
        {
            return "CREATE SCHEMA IF NOT EXISTS " + SchemaName.ToLower() + ";";
        }
    }
}
