/*
 * Builds the text of an INSERT statement from an object's public properties by reflection. The
 * all-fields form takes every property that passes IsGenerateCreateSQL. The of-fields form takes
 * only the named properties that exist and pass the same check. For each chosen property, the
 * lowercased name passed through ToColumnName becomes the column, and
 * GenerateCommon.CreateSQLInsert renders the value from the property type, its current value and
 * the v_Datetime mode. Overloads without a v_Datetime use v_Datetime.Now_Datetime. Errors are
 * rethrown as the exception returned by CommonMethod.LogException, which receives the current
 * method and the arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using PELBETOR.Common;
using PELBETOR.Common.Gas;
namespace PELBETOR.SQLPg
{
    public static class GenerateInsert
    {
        public static string CreateSQLInsertAllFields(this object entityObject, v_Datetime vDatetime)
        {
            try
            {
                // A null entity yields an empty string instead of a statement.
                if (entityObject.IsNull()) return "";
                List<string> lstFieldInserts = new List<string>();
                List<string> lstValueInserts = new List<string>();
                foreach (var item in entityObject.GetType().GetProperties())
                {
                    if (item.IsGenerateCreateSQL())
                    {
                        lstFieldInserts.Add(item.Name.ToLower().ToColumnName());
                        // Each column and its value are added in the same step, so both lists grow
                        // together in property order.
                        lstValueInserts.Add(GenerateCommon.CreateSQLInsert(vDatetime, item.PropertyType, entityObject.GetValueProperty(item.Name.ToLower())));
                    }
                }
                // When no property qualifies, the result is "" rather than an INSERT with empty
                // column and value lists.
                if (lstFieldInserts.IsNotNull() && lstFieldInserts.Count > 0 && lstValueInserts.IsNotNull() && lstValueInserts.Count > 0)
                {
                    // The table from OfTable fills slot 0, and the comma-joined columns and values
                    // fill slots 1 and 2; for example, qualifying properties Name and Age give "
                    // INSERT INTO <table>(name,age) VALUES (<name value>,<age value>);" if
                    // ToColumnName leaves the names unchanged.
                    return (@" INSERT INTO {0}({1}) VALUES ({2});").toVFormat(entityObject.OfTable(),
                                                                           lstFieldInserts.Where(x => x.IsNotEmpty()).toJoin(","),
                                                                            lstValueInserts.Where(x => x.IsNotEmpty()).toJoin(",")
                                                  );
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vDatetime);
            }
        }

        public static string CreateSQLInsertAllFields(this object entityObject)
        {
            try
            {
                return entityObject.CreateSQLInsertAllFields(v_Datetime.Now_Datetime);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject);
            }
        }

        /// <summary>
        /// Property names are resolved with GetProperty in argument order, and names with no
        /// matching or qualifying property are skipped; a name repeated in the arguments adds its
        /// column twice.
        /// </summary>
        public static string CreateSQLInsertOfFields(this object entityObject, v_Datetime vDatetime, params string[] argsFieldsInsert)
        {
            try
            {
                if (entityObject.IsNull()) return "";
                List<string> lstFieldInserts = new List<string>();
                List<string> lstValueInserts = new List<string>();
                foreach (var item in argsFieldsInsert)
                {
                    PropertyInfo pro = entityObject.GetProperty(item);
                    if (pro.IsNotNull() && pro.IsGenerateCreateSQL())
                    {
                        lstFieldInserts.Add(pro.Name.ToLower().ToColumnName());
                        lstValueInserts.Add(GenerateCommon.CreateSQLInsert(vDatetime, pro.PropertyType, entityObject.GetValueProperty(pro.Name.ToLower())));
                    }
                }
                if (lstFieldInserts.IsNotNull() && lstFieldInserts.Count > 0 && lstValueInserts.IsNotNull() && lstValueInserts.Count > 0)
                {
                    return (@" INSERT INTO {0}({1}) VALUES ({2});").toVFormat(entityObject.OfTable(),
                                                                           lstFieldInserts.Where(x => x.IsNotEmpty()).toJoin(","),
                                                                            lstValueInserts.Where(x => x.IsNotEmpty()).toJoin(",")
                                                  );
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vDatetime);
            }
        }

        public static string CreateSQLInsertOfFields(this object entityObject, params string[] argsFieldsInsert)
        {
            try
            {
                // Passes the field names on unchanged, using v_Datetime.Now_Datetime as the date
                // mode.
                return entityObject.CreateSQLInsertOfFields(v_Datetime.Now_Datetime, argsFieldsInsert);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject);
            }
        }
    }
}
