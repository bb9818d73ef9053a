/*
 * Builds PostgreSQL SELECT statements for entity types, runs them, and turns the returned
 * DataTable rows into typed objects or lists. Most query methods follow one pattern: make a blank
 * instance of the type to learn its table and columns, build SELECT ... FROM ... with an optional
 * oid column and an optional WHERE clause, run it through CmdPgSQL or a supplied CmdPgSQLOver, and
 * return an empty result when no rows come back. When PostgreSQL reports a missing column, the
 * table structure is rechecked (ClsDBStruc.ReCheck or PgCheckType.CheckPgTable), the user is
 * warned to retry, and null or default is returned. Other errors are logged and rethrown.
 * findProperty supplies the column lists by matching an object's properties against the table's
 * real columns.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using static System.Console;
using static System.Convert;
using static System.Math;
using static System.DayOfWeek;
using static System.Environment;
using static System.String;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using System.Linq;
using System.Diagnostics;
using PELBETOR.ClsPostgres;
using System.Data;
using PELBETOR.SQLPg;


namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// Chỉ là cơ chế hỏi đáp. Việc xử lý trường hợp ngoại lệ
    /// hoàn toàn do người tạo ra lớp này phụ trách.
    /// </summary>
    public static class findEntity
    {
        #region OF

        /// <summary>
        /// Returns the first row whose nameProperty column equals value, or the blank instance from
        /// O.newOf when nothing matches. On the no-row path the caller gets a usable object, but
        /// after a structure recheck it gets default(T), so both cases need handling.
        /// </summary>
        public static T findBy<T>(string nameProperty, object value)
        {
            try
            {
                T obj = O.newOf<T>();
                // The generated statement is stripped of its trailing semicolon before LIMIT 1 is
                // added, since "...; LIMIT 1;" would be two statements and the second is invalid.
                string v_cmdSQL = obj.getCMDSELECTALLProperty(new Dictionary<string, object> { { nameProperty, value } }).trimEndForce(";") +
                    " LIMIT 1;";
                DataTable dt = CmdPgSQL.GetDataTable(v_cmdSQL);
                if (dt.IsNotNull() && dt.Rows.Count > 0)
                {
                    return dt.ToList(obj).CastToModel<List<T>>().FirstOrNew();
                }
                else
                {
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // A missing-column error means T has a property the table lacks. The recheck runs
                // only for types that IsBigEntity does not list; for the listed types the error
                // falls through to the log-and-rethrow below.
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    if (IsBigEntity<T>().IsFasle())
                    {

                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        // default(T) is null for reference types, which tells the caller the query
                        // did not run and the action should be repeated.
                        return default(T);
                    }
                }
                // Reached for every other exception, and for missing-column errors on the types
                // IsBigEntity lists; the arguments are logged with the method before rethrowing.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), nameProperty, value);
            }
        }

        /// <summary>
        /// Same lookup as findBy without LIMIT, so every matching row is returned. No rows gives an
        /// empty list, but a structure recheck gives null, so callers must tell null apart from
        /// empty.
        /// </summary>
        public static List<T> findListBy<T>(string nameProperty, object value)
        {
            try
            {
                T obj = O.newOf<T>();
                DataTable dt = CmdPgSQL.GetDataTable( obj.getCMDSELECTALLProperty(new Dictionary<string, object> { { nameProperty, value } }));
                if (dt.IsNotNull() && dt.Rows.Count > 0)
                {
                    return dt.ToList(obj).CastToModel<List<T>>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    if (IsBigEntity<T>().IsFasle())
                    {

                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        return null;
                    }
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), nameProperty, value);
            }
        }

        /// <summary>
        /// Filters on the values held in objSelect, restricted to the properties named in
        /// arrPropertyName. vCompare and vDatetime are passed to O.ofSQLColAndValue, which renders
        /// the WHERE condition.
        /// </summary>
        public static List<T> findListBy<T>(this T objSelect, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME, params string[] arrPropertyName)
        {
            try
            {
                // A null filter object returns an empty list rather than running an unfiltered
                // query.
                if (objSelect.IsNull()) return new List<T>();
                T obj = O.newOf<T>();
                
                string v_cmdSQL = "";

                string v_oid = " ";
                // v_oid starts as a single space, so the format below stays valid whether or not
                // ", oid" is appended after the column list.
                if (ClsDBStruc.CheckExistsOidTable(obj)) v_oid = ", oid ";

                // Only properties that exist as table columns are selected (see
                // findAllPropertyInDb), so extra properties on T do not cause missing-column
                // errors here.
                v_cmdSQL += " SELECT {0} {1}".toVFormat(obj.findAllPropertyInDb().toJoinSQLSelect(),v_oid);
                v_cmdSQL += " FROM {0} ".toVFormat(obj.OfTable());
                v_cmdSQL += " WHERE {0} ".toVFormat(O.ofSQLColAndValue<T>(objSelect, vCompare, vDatetime, arrPropertyName));

                DataTable dt = CmdPgSQL.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToList(obj).CastToModel<List<T>>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {

                    if (IsBigEntity<T>().IsFasle())
                    {
                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        return null;
                    }
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), objSelect, vCompare, vDatetime, arrPropertyName);
            }
        }



        /// <summary>
        /// Same as the overload above, but the WHERE text comes from
        /// objSelect.CreateSQLCompareInWhere, which also receives vCoalesce.
        /// </summary>
        public static List<T> findListBy<T>(this T objSelect, v_Compare vCompare = v_Compare.FALSEBOOL, 
            v_Datetime vDatetime = v_Datetime.DATETIME, v_Coalesce vCoalesce = v_Coalesce.NO, params string[] arrPropertyName)
        {
            try
            {
                if (objSelect.IsNull()) return new List<T>();
                T obj = O.newOf<T>();
                
                string v_cmdSQL = "";
               
                string v_oid = " ";
                if (ClsDBStruc.CheckExistsOidTable(obj)) v_oid = ", oid ";

                v_cmdSQL += " SELECT {0} {1}".toVFormat(obj.findAllPropertyInDb().toJoinSQLSelect(),v_oid);
                v_cmdSQL += " FROM {0} ".toVFormat(obj.OfTable());
                // Unlike FindListOf, no "1 = 1" guard is added, so the condition text from
                // CreateSQLCompareInWhere forms the whole WHERE clause.
                v_cmdSQL += " WHERE {0} ".toVFormat(objSelect
                    .CreateSQLCompareInWhere(vCompare,vDatetime, vCoalesce, arrPropertyName));

                DataTable dt = CmdPgSQL.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToList(obj).CastToModel<List<T>>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {

                    if (IsBigEntity<T>().IsFasle())
                    {
                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        return null;
                    }
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// The call passes a string[] as the third argument. That fits the params slot of the
        /// overload without vCoalesce in normal form, but cannot convert to v_Coalesce. So this
        /// always resolves to the O.ofSQLColAndValue overload.
        /// </summary>
        public static List<T> findListByDefaultSQL<T>(this T objSelect, params string[] arrPropertyName)
        {
            try
            {
                // Missing-column errors are normally handled inside the called overload and
                // returned as null, so this catch mainly logs other failures with this method's
                // arguments.
                return objSelect.findListBy(v_Compare.FALSEBOOL, v_Datetime.DATETIME, arrPropertyName);
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {

                    if (IsBigEntity<T>().IsFasle())
                    {
                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        return null;
                    }
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), objSelect, arrPropertyName);
            }
        }

        /// <summary>
        /// Reads every row of T's table with no filter. It uses the same empty-list and
        /// null-after-recheck rules as findListBy.
        /// </summary>
        public static List<T> findList<T>()
        {
            try
            {
                T obj = O.newOf<T>();
                DataTable dt = CmdPgSQL.GetDataTable( obj.getCMDSELECTALLProperty());
                if (dt.IsNotNull() && dt.Rows.Count > 0)
                {
                    return dt.ToList(obj).CastToModel<List<T>>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    if (IsBigEntity<T>().IsFasle())
                    {
                        ClsDBStruc.ReCheck(typeof(T));

                        XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                        return null;
                    }
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Non-generic version for a Type known only at run time. Both the connection and the
        /// column metadata come from cmdOver, and the result is returned as object: the list built
        /// by ToListByNewtonJson, or O.CreateListFromType when there are no rows.
        /// </summary>
        public static object FindListByType(this Type typeObject, CmdPgSQLOver cmdOver, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME)
        {
            try
            {
                if (typeObject.IsNull()) return null;
                // Activator.CreateInstance needs a public parameterless constructor. Without one
                // it throws, and that exception is logged and rethrown rather than treated as a
                // structure problem.
                object obj = Activator.CreateInstance(typeObject);
                
                string v_cmdSQL = "";
              
                string v_oid = " ";
                if (cmdOver.IsExistsOidTable(obj)) v_oid = ", oid ";

                v_cmdSQL += " SELECT {0} {1}".toVFormat(obj.findAllPropertyInDb(cmdOver).toJoinSQLSelect(), v_oid);
                v_cmdSQL += " FROM {0} ".toVFormat(obj.OfTable());

                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson(typeObject);
                }
                else
                {

                    return O.CreateListFromType(typeObject);
                }
            }
            catch (Exception ex)
            {
                // There is no T here to pass to IsBigEntity, so the recheck runs for any type that
                // reports a missing column.
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    ClsDBStruc.ReCheck(typeObject);

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), typeObject, vCompare, vDatetime);
            }
        }

        /// <summary>
        /// Same as FindListByType, but every column name is wrapped in double quotes and the table
        /// comes from OfTableByInitialCase. PostgreSQL folds unquoted identifiers to lower case, so
        /// quoting is what lets mixed-case names such as "Name" match exactly.
        /// </summary>
        public static object FindListByTypeByQuoteMarks(this Type typeObject, CmdPgSQLOver cmdOver, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME)
        {
            try
            {
                if (typeObject.IsNull()) return null;
                object obj = Activator.CreateInstance(typeObject);
                string v_cmdSQL = "";

                string v_oid = " ";
                if (cmdOver.IsExistsOidTable(obj)) v_oid = ", oid ";

                // Each name from findAllPropertyInDb(cmdOver) gets a quote on both sides, e.g.
                // Name becomes "Name", before the names are joined into the select list.
                v_cmdSQL += " SELECT {0} {1}".toVFormat(obj.findAllPropertyInDb(cmdOver).Select(x=>x.addBothfixString("\"")).ToList().toJoinSQLSelect(), v_oid);
                v_cmdSQL += " FROM {0} ".toVFormat(obj.OfTableByInitialCase());

                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson(typeObject);
                }
                else
                {

                    return O.CreateListFromType(typeObject);
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    ClsDBStruc.ReCheck(typeObject);

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), typeObject, vCompare, vDatetime);
            }
        }
        /// <summary>
        /// Column list and schema-qualified table name come from PgCheckType for T on cmdOver's
        /// database, not from the entity's own table mapping. Every row is returned, and no WHERE
        /// clause is built.
        /// </summary>
        public static List<T> FindListBy<T>(CmdPgSQLOver cmdOver, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME)
        {
            // pgType is created before the try so the catch can call CheckPgTable on it. An
            // exception from this constructor therefore propagates without being logged here.
            PgCheckType pgType = new PgCheckType(cmdOver, typeof(T));
            try
            {
                string v_cmdSQL = "";
                v_cmdSQL += " SELECT ";
                // "oid, " must come before the field list because it carries the separating comma;
                // appended after the list it would leave a dangling comma.
                if (pgType.IsExistsOidPgTable()) v_cmdSQL += " oid, "; 
              
                v_cmdSQL += pgType.DsFieldInPg.toJoinSQLSelect();
                v_cmdSQL += " FROM " + pgType.SchemaTableName;
                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    pgType.CheckPgTable();

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vCompare, vDatetime);
            }
        }

        /// <summary>
        /// Selects only the named columns. With no names given it returns an empty list without
        /// touching the database.
        /// </summary>
        public static List<T> FindListByOnlyFields<T>(CmdPgSQLOver cmdOver, params string[] onlyFields)
        {
            if (onlyFields.IsNullOrNotAny()) return new List<T>();

            PgCheckType pgType = new PgCheckType(cmdOver, typeof(T));
            try
            {
                string v_cmdSQL = "";
                v_cmdSQL += " SELECT ";
                if (pgType.IsExistsOidPgTable()) v_cmdSQL += " oid, "; 

                // The names are used as given, unquoted and not checked against DsFieldInPg. A
                // name the table lacks raises the missing-column error and triggers CheckPgTable.
                v_cmdSQL += onlyFields.ToList().toJoinSQLSelect();
                v_cmdSQL += " FROM " + pgType.SchemaTableName;
                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    pgType.CheckPgTable();

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Reads T's table on cmdOver and filters on objOfType's values for the properties in
        /// byProperties. With no properties named, every row is returned.
        /// </summary>
        public static List<T> FindListOf<T>(this T objOfType, CmdPgSQLOver cmdOver, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME,params string[] byProperties)
        {
            if (objOfType.IsNull()) return new List<T>();

            PgCheckType pgType = new PgCheckType(cmdOver,typeof(T));
            try
            {
                string v_cmdSQL = "";
                v_cmdSQL += " SELECT ";
                if (pgType.IsExistsOidPgTable()) v_cmdSQL += " oid, "; 
                v_cmdSQL += pgType.DsFieldInPg.toJoinSQLSelect();
                v_cmdSQL += " FROM " + pgType.SchemaTableName;

                // "WHERE 1 = 1" is always true. It lets the generated condition be appended after
                // a plain AND. Coalescing is fixed to v_Coalesce.NO here.
                if (byProperties.IsNotNullAndAny())
                {
                    v_cmdSQL += " WHERE 1 = 1 ";
                    v_cmdSQL += " AND " + objOfType
                        .CreateSQLCompareInWhere(vCompare, vDatetime, v_Coalesce.NO, byProperties);
                }

                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    pgType.CheckPgTable();

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vCompare, vDatetime);
            }
        }
        
        /// <summary>
        /// The caller's text is appended verbatim right after the FROM clause, and no WHERE keyword
        /// is emitted, so the text must supply its own (e.g. "WHERE id &gt; 10 ORDER BY id"). Empty
        /// text returns all rows.
        /// </summary>
        public static List<T> FindListOfCustomWhere<T>(CmdPgSQLOver cmdOver,string customSQLInWhere) 
        {
            PgCheckType pgType = new PgCheckType(cmdOver, typeof(T));
            try
            {
                string v_cmdSQL = "";
                v_cmdSQL += " SELECT ";
                if (pgType.IsExistsOidPgTable()) v_cmdSQL += " oid, ";
                v_cmdSQL += pgType.DsFieldInPg.toJoinSQLSelect();
                v_cmdSQL += " FROM " + pgType.SchemaTableName;

                if (customSQLInWhere.IsNotEmptyOnGas())
                {
                    v_cmdSQL += " " + customSQLInWhere + " ";
                }

                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                else
                {
                    return new List<T>();
                }
                
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    pgType.CheckPgTable();

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(),customSQLInWhere);
            }
        }

        /// <summary>
        /// The select list, quoted table name and oid check are all derived from objOfType's
        /// run-time object. Rows are mapped to T, and the catch rechecks T's table through pgType,
        /// so both types are expected to describe the same table.
        /// </summary>
        public static List<T> FindListOfByQuoteMarks<T>(this object objOfType, CmdPgSQLOver cmdOver, v_Compare vCompare = v_Compare.FALSEBOOL, v_Datetime vDatetime = v_Datetime.DATETIME, params string[] byProperties)
        {
            PgCheckType pgType = new PgCheckType(cmdOver, typeof(T));
            try
            {
                // This null check runs after pgType is built, so a null objOfType still constructs
                // PgCheckType before returning an empty list.
                if (objOfType.IsNull()) return new List<T>();

                string v_cmdSQL = "";

                string v_oid = " ";
                if (cmdOver.IsExistsOidTable(objOfType)) v_oid = ", oid ";

                v_cmdSQL += " SELECT {0} {1}".toVFormat(objOfType.findAllPropertyInDb(cmdOver)
                    .Select(x => x.addBothfixString("\"")).ToList().toJoinSQLSelect(), v_oid);
                v_cmdSQL += " FROM {0} ".toVFormat(objOfType.OfTableByInitialCase());


                // WHERE is added only when byProperties has entries; the "1 = 1" guard lets the
                // condition follow an AND.
                if (byProperties.IsNotNullAndAny())
                {
                    v_cmdSQL += " WHERE 1 = 1 ";
                    v_cmdSQL += " AND " + objOfType
                        .CreateSQLCompareInWhere(vCompare, vDatetime, v_Coalesce.NO, byProperties);
                }

                DataTable dt = cmdOver.GetDataTable(v_cmdSQL);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                else
                {
                    return new List<T>();
                }
            }
            catch (Exception ex)
            {
                if (ex.IsExceptionPgColumnDoesNotExist())
                {
                    /* Do không thể xác định thêm giá trị type nên sửa lỗi này bắt tay tại gốc chỗ gọi */
                    pgType.CheckPgTable();

                    XMsgBox.Warn("Đã cập nhật cấu trúc. Vui lòng thực hiện lại thao tác.");
                    return null;
                }
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), objOfType, vCompare, vDatetime);
            }
        }

        /// <summary>
        /// Returns true when T matches any of the three listed entity types, checked with
        /// IsTypeOf2. For these types the generic finders skip the automatic recheck and warning,
        /// and log and rethrow the missing-column error instead.
        /// </summary>
        public static bool IsBigEntity<T>()
        {
           return typeof(T).IsTypeOf2<pshdxn>()
                || typeof(T).IsTypeOf2<chidinhcls>()
                || typeof(T).IsTypeOf2<chungtu>();
        }

        #endregion
    }

    /// <summary>
    /// Helpers that return, for an object, the column names of its mapped table that also exist as
    /// properties on the object.
    /// </summary>
    public static class findProperty
    {
        /// <summary>
        /// Tìm tất cả thuộc tính được chứa trong Bảng dữ liệu theo đồng bộ của cấu trúc đối tượng
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static List<string> findAllPropertyInDb(this object obj)
        {
            // A null object, an object without properties, or a table without columns all give an
            // empty list rather than throwing.
            if (obj.IsNull()) return new List<string>();

            List<string> lstAllPro = O.ListProperty(obj);

            if (lstAllPro.IsNull() || lstAllPro.Count==0) return new List<string>();

            string v_table = O.OfTable(obj);

            // The mapped table name must be schema-qualified. "public.orders" splits into schema
            // "public" and table "orders"; a name without a dot returns an empty list. Only the
            // first two dot-separated parts are used.
            if (v_table.IsEmpty() || v_table.forceContains(".").IsFasle()) return new List<string>();

            List<StrucTable> lstStruc = ClsDBStruc.GetListColumn(v_table.Split('.')[0], v_table.Split('.')[1]);

            // Each property name is passed through ToColumnName and compared with forceEqual
            // against every column. The result keeps the table's order and spelling of the column
            // names, and drops properties that have no matching column.
            if (lstStruc.IsNull() || lstStruc.Count == 0) return new List<string>();

            /* Nếu so sánh không phân biệt hoa thường. Hãy hợp chung lại với 1 cách nghĩ chung là sử dụng loại bỏ '_' và sử dụng phương thức forceEqual */

            /* Điều kiện so sánh này cũng có thể áp dụng cho LINQ to SQL */

            return lstStruc.Where(x => lstAllPro.Where(y => y.ToColumnName().forceEqual(x.ColumnName)).Any())
                .Select(x => x.ColumnName).ToList();
        }
        /// <summary>
        /// Same matching as the overload above, but the column metadata comes from
        /// cmdOver.getListColumn. The result therefore reflects the database cmdOver connects to,
        /// which is needed when querying through CmdPgSQLOver.
        /// </summary>
        public static List<string> findAllPropertyInDb(this object obj, CmdPgSQLOver cmdOver)
        {
            if (obj.IsNull()) return new List<string>();

            List<string> lstAllPro = O.ListProperty(obj);

            if (lstAllPro.IsNull() || lstAllPro.Count == 0) return new List<string>();

            string v_table = O.OfTable(obj);

            if (v_table.IsEmpty() || v_table.forceContains(".").IsFasle()) return new List<string>();

            List<StrucTable> lstStruc = cmdOver.getListColumn(v_table.Split('.')[0], v_table.Split('.')[1]);

            if (lstStruc.IsNull() || lstStruc.Count == 0) return new List<string>();

            /* Nếu so sánh không phân biệt hoa thường. Hãy hợp chung lại với 1 cách nghĩ chung là sử dụng loại bỏ '_' và sử dụng phương thức forceEqual */

            /* Điều kiện so sánh này cũng có thể áp dụng cho LINQ to SQL */

            return lstStruc.Where(x => lstAllPro.Where(y => y.ToColumnName().forceEqual(x.ColumnName)).Any())
                .Select(x => x.ColumnName).ToList();
        }
    }
}
