using System;

namespace PELBETOR.Common
{
    public static partial class ClsExtensionMethods
    {
        /// <summary>Giá trị enum T của obj (chính nó khi đã là T, ngược lại theo tên); tên không thuộc T thì báo lỗi.</summary>
        public static T ToEnum<T>(this object obj)
        {
            if (obj is T value) return value;
            return (T)Enum.Parse(typeof(T), (obj + "").Trim(), true);
        }
    }
}
