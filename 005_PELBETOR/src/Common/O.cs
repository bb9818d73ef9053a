using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using PELBETOR.SQLPg;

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
        public static PropertyInfo GetProperty(object obj, string propertyName) => obj.GetProperty(propertyName);
        public static string OfTableByInitialCase(object entityObject) => entityObject.OfTableByInitialCase();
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

        /// <summary>
        /// "cột = giá trị AND …" cho các thuộc tính của entity, viết như các hàm SQLPg (mặc định phép
        /// bằng, ngày so theo ngày).
        /// </summary>
        public static string ofSQLColAndValue(this object entityObject, params Expression<Func<object>>[] expressions)
        {
            return (expressions ?? new Expression<Func<object>>[0]).Select(x => MemberName(x))
                .Select(x => SQLPg.GenerateCommon.CreateSQLCompareInWhere(v_Compare.isEQ, v_Coalesce.isOff, v_Datetime.isDate, x.ToLower(), entityObject.GetProperty(x)?.PropertyType, entityObject.GetValueProperty(x)))
                .toJoin(" AND ");
        }

        public static string ofSQLColAndValue<T>(T entityObject, v_Compare vCompare, v_Datetime vDatetime, params string[] propertyNames)
        {
            return SQLPg.GenerateCommon.CreateSQLCompareInWhere(entityObject, vCompare, vDatetime, v_Coalesce.isOff, propertyNames);
        }
    }

    /// <summary>Tên thuộc tính lấy từ biểu thức trên một đối tượng kiểu T.</summary>
    public static class O2
    {
        public static string OfName<T>(T obj, Expression<Func<T, object>> expression) => O.MemberName(expression);
        public static string nameOf<T>(T obj, Expression<Func<T, object>> expression) => O.MemberName(expression);

        /// <summary>
        /// Tên các thuộc tính trong x =&gt; new { x.a, b = x.b } (hoặc x =&gt; x.a), theo thứ tự viết.
        /// </summary>
        public static string[] OfParaName<T>(T obj, Expression<Func<T, object>> expression)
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
