using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Common
{
    public static class Lamdba
    {
        public static bool IsNotNullAndAny<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }

        public static bool IsNullOrNotAny<T>(this IEnumerable<T> source)
        {
            // True for a null source as well as for an empty one.
            return !source.IsNotNullAndAny();
        }

        public static void ForEachIfNotNull<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null || action == null) return;
            // ToList takes a snapshot, so the action may add to or remove from the source list. A
            // lazy source is also enumerated only once.
            foreach (var item in source.ToList()) action(item);
        }

        /// <summary>null thành đối tượng mới (mảng rỗng, chuỗi rỗng …).</summary>
        public static T newIfNull<T>(this T obj)
        {
            if (obj != null) return obj;
            // Arrays have no parameterless constructor, so a zero-length array of the element type
            // is built instead.
            if (typeof(T).IsArray) return (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0);
            if (typeof(T) == typeof(string)) return (T)(object)"";
            // T needs a public parameterless constructor. Without one this throws
            // MissingMethodException.
            return Activator.CreateInstance<T>();
        }

        public static List<T> newListIfNull<T>(this IEnumerable<T> source)
        {
            // An existing List is returned as the same instance, so changes to the result also
            // change the caller's list.
            return source == null ? new List<T>() : source as List<T> ?? source.ToList();
        }

        public static List<string> ListColumns(System.Data.DataTable table) => ClsExtensionMethods.ListColumns(table);

        public static List<T> forceAddRange<T>(this List<T> source, IEnumerable<T> items)
        {
            // A null source yields a new list, so callers must use the return value.
            source = source ?? new List<T>();
            if (items != null) source.AddRange(items);
            return source;
        }
    }
}
