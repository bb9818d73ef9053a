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
            return !source.IsNotNullAndAny();
        }

        public static void ForEachIfNotNull<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null || action == null) return;
            foreach (var item in source.ToList()) action(item);
        }

        public static T newIfNull<T>(this T obj) where T : new()
        {
            return obj == null ? new T() : obj;
        }

        public static List<T> newListIfNull<T>(this List<T> source)
        {
            return source ?? new List<T>();
        }

        public static List<T> forceAddRange<T>(this List<T> source, IEnumerable<T> items)
        {
            source = source ?? new List<T>();
            if (items != null) source.AddRange(items);
            return source;
        }
    }
}
