using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace PELBETOR.Common
{
    /// <summary>Tên thuộc tính, cột và bảng lấy từ biểu thức, và các thao tác phản chiếu hay dùng.</summary>
    public static class O
    {
        internal static string MemberName(LambdaExpression expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression u) body = u.Operand;
            if (body is MemberExpression m) return m.Member.Name;
            if (body is MethodCallExpression c) return c.Method.Name;
            throw new ArgumentException("Không lấy được tên thuộc tính từ biểu thức " + expression);
        }

        internal static object MemberValue(LambdaExpression expression)
        {
            return expression.Compile().DynamicInvoke();
        }

        public static string nameOf<T>(Expression<Func<T>> expression) => MemberName(expression);
        public static string OfColName<T>(Expression<Func<T>> expression) => MemberName(expression);
        /// <summary>Tên cột (tên thuộc tính viết thường).</summary>
        public static string OfCol<T>(Expression<Func<T>> expression) => MemberName(expression).ToLower();
        public static string OfTable(object entityObject) => entityObject.OfTable();
        public static T newOf<T>() => Activator.CreateInstance<T>();
        public static object GetValueProperty(object obj, string propertyName) => obj.GetValueProperty(propertyName);
        public static void ForceSetValueProperty(object obj, string propertyName, object value) => obj.ForceSetValueProperty(propertyName, value);
        public static List<string> ListProperty(object obj, bool lowerCase = false) => obj.ListProperty(lowerCase);

        public static string DisplayAttributeOfName(PropertyInfo pro) => pro.DisplayAttributeOfName();
        public static string DisplayAttributeOfDescription(PropertyInfo pro) => pro.DisplayAttributeOfDescription();

        public static MethodBase GetMethodByName(object obj, string methodName)
        {
            if (obj == null) return null;
            var type = obj as Type ?? obj.GetType();
            return type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .FirstOrDefault(x => x.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>List&lt;kiểu&gt; rỗng của kiểu entity.</summary>
        public static IList CreateListFromType(Type type)
        {
            return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
        }

        /// <summary>"cột = giá trị AND ..." (giá trị là hằng SQL) của các thuộc tính của entity.</summary>
        public static string ofSQLColAndValue(object entityObject, params Expression<Func<object>>[] expressions)
        {
            return (expressions ?? new Expression<Func<object>>[0]).Select(x => OfColAndValue(entityObject, x)).toJoin(" AND ");
        }

        public static string OfColAndValue(object entityObject, Expression<Func<object>> expression)
        {
            string name = MemberName(expression);
            var pro = entityObject.GetProperty(name);
            object value = MemberValue(expression);
            return name.ToLower() + " = " + ToSQLValue(pro == null ? value?.GetType() : pro.PropertyType, value);
        }

        internal static string ToSQLValue(Type type, object value)
        {
            if (value == null) return "NULL";
            if (type.IsDateTimeType()) return value.toDateTime().IsNullDateInDB() ? "NULL" : value.toPgCompareTimeStamp();
            if (type.IsNumericType()) return value.toDecimal().ToString(ClsExtensionMethods.Invariant);
            if (type.IsBooleanType()) return value.toBool().ToString();
            return value.toVString().toPgVAR();
        }
    }

    /// <summary>Tên thuộc tính lấy từ biểu thức trên một đối tượng kiểu T.</summary>
    public static class O2
    {
        public static string OfName<T>(this T obj, Expression<Func<T, object>> expression) => O.MemberName(expression);
        public static string nameOf<T>(T obj, Expression<Func<T, object>> expression) => O.MemberName(expression);

        /// <summary>
        /// Tên các thuộc tính trong x =&gt; new { x.a, b = x.b } (hoặc x =&gt; x.a), theo thứ tự viết.
        /// </summary>
        public static string[] OfParaName<T>(this T obj, Expression<Func<T, object>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression u) body = u.Operand;
            if (body is NewExpression n)
            {
                return n.Arguments.Select((arg, i) =>
                {
                    if (arg is UnaryExpression ua) arg = ua.Operand;
                    return arg is MemberExpression m ? m.Member.Name : n.Members[i].Name;
                }).ToArray();
            }
            return new[] { O.MemberName(expression) };
        }
    }
}
