using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PELBETOR.Common
{
    /// <summary>Đọc [PELBETORAttributeOfClass] và [PELBETORAttribute] của một entity.</summary>
    public static class FindPELBETORAttribute
    {
        public static List<PELBETORAttributeOfClass> GetListPELBETORAttributeOfClass(Type type)
        {
            if (type == null) return new List<PELBETORAttributeOfClass>();
            // With inherit true, the attribute on a base class also counts for a subclass.
            return type.GetCustomAttributes(typeof(PELBETORAttributeOfClass), true).Cast<PELBETORAttributeOfClass>().ToList();
        }

        public static Dictionary<PropertyInfo, List<PELBETORAttribute>> GetDicPELBETORAttributeOfProperty(Type type)
        {
            var dic = new Dictionary<PropertyInfo, List<PELBETORAttribute>>();
            if (type == null) return dic;
            foreach (var pro in type.GetProperties())
            {
                var lst = pro.GetCustomAttributes(typeof(PELBETORAttribute), true).Cast<PELBETORAttribute>().ToList();
                // Properties without [PELBETORAttribute] are left out, so every key is a mapped
                // column.
                if (lst.Any()) dic.Add(pro, lst);
            }
            return dic;
        }

        /// <summary>Tên thuộc tính → field_description, cho các thuộc tính có mô tả.</summary>
        public static Dictionary<string, string> GetDicFieldDescriptionOfType(Type type)
        {
            // When a property has several attributes, the first one with a non-empty description
            // wins. Properties with no description at all are left out.
            return GetDicPELBETORAttributeOfProperty(type)
                .Where(x => x.Value.Any(y => y.field_description.IsNotEmpty()))
                .ToDictionary(x => x.Key.Name, y => y.Value.First(z => z.field_description.IsNotEmpty()).field_description);
        }

        public static string GetSchemanameByPELBETORAttribute(this Type type)
        {
            var lst = GetListPELBETORAttributeOfClass(type);
            // Returns "" when the class has no [PELBETORAttributeOfClass].
            return lst.Any() ? lst.First().SchemaName.toVString() : "";
        }

        public static string GetTablenameByPELBETORAttribute(this Type type)
        {
            var lst = GetListPELBETORAttributeOfClass(type);
            // Falls back to the lower-cased class name: class BenhNhan gives "benhnhan".
            return lst.Any() && lst.First().TableName.IsNotEmpty() ? lst.First().TableName : type.Name.ToLower();
        }

        public static bool IsFieldInPg(this PropertyInfo pro)
        {
            // A null property counts as not being a column.
            return pro != null && pro.GetCustomAttributes(typeof(PELBETORAttribute), true).Any();
        }
    }
}
