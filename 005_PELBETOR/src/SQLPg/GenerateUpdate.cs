/*
 * Builds PostgreSQL UPDATE statements for an entity. SET parts come from
 * GenerateCommon.CreateSQLCompareInSet, and WHERE parts come either from the oid property or from
 * CreateSQLCompareInWhere over named properties. Only properties that IsGenerateCreateSQL accepts
 * are written, and names that match no property are skipped. The shorter overloads fix equality,
 * day precision and COALESCE off before delegating, and the reverse variant updates every eligible
 * property except the WHERE fields. An empty string comes back whenever there is nothing to set or
 * to match.
 */
using System;
using System.Diagnostics;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Linq;
using System.Reflection;

namespace PELBETOR.SQLPg
{
    public static class GenerateUpdate
    {
        /// <summary>
        /// Sets every eligible property of the entity and picks the row by its oid. The default
        /// Now_Datetime is not isTimestamp, so dates take the day-level toPgCompareDate branch of
        /// CreateSQLCompareInSet.
        /// </summary>
        public static string CreateSQLUpdateAllFieldsByOid(this object entityObject, v_Datetime vDatetime = v_Datetime.Now_Datetime)
        {
            try
            {
                if (entityObject.IsNull()) return "";

                var lstFieldUpdate = new System.Collections.Generic.List<string>();

                foreach (var pro in entityObject.GetType().GetProperties())
                {
                    if (pro.IsGenerateCreateSQL())
                    {
                        // The property name is lowered before it becomes the column and before its
                        // value is read.
                        lstFieldUpdate.Add(GenerateCommon.CreateSQLCompareInSet(vDatetime, pro.Name.ToLower(), pro.PropertyType,
                                entityObject.GetValueProperty(pro.Name.ToLower())));
                    }
                }
                // The SET pieces are joined with toJoinSQLSelect, and the oid is written unquoted
                // via toDecimal.
                if (lstFieldUpdate.IsNotNull() && lstFieldUpdate.Count > 0)
                    return " UPDATE {0} SET {1} WHERE oid={2};".toVFormat(entityObject.OfTable(), lstFieldUpdate.toJoinSQLSelect(""), entityObject.GetValueProperty("oid").toDecimal());
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vDatetime);
            }
        }

        /// <summary>
        /// Works like the all-fields variant but only for the given names. Names with no property,
        /// or whose property fails IsGenerateCreateSQL, are left out without notice, and if none
        /// remain no statement is built.
        /// </summary>
        public static string CreateSQLUpdateOfFieldsByOid(this object entityObject, v_Datetime vDatetime, params string[] argsFieldsUpdate)
        {
            try
            {
                if (entityObject.IsNull() || argsFieldsUpdate.IsNull() || argsFieldsUpdate.Length == 0) return "";

                var lstFieldUpdate = new System.Collections.Generic.List<string>();

                foreach (var fieldName in argsFieldsUpdate)
                {
                    var pro = entityObject.GetProperty(fieldName);
                    if (pro.IsNotNull() && pro.IsGenerateCreateSQL())
                    {
                        lstFieldUpdate.Add(GenerateCommon.CreateSQLCompareInSet(vDatetime, fieldName, pro.PropertyType,
                                                                           entityObject.GetValueProperty(fieldName)));
                    }
                }
                if (lstFieldUpdate.IsNotNull() && lstFieldUpdate.Count > 0)
                    return " UPDATE {0} SET {1} WHERE oid={2};".toVFormat(entityObject.OfTable(), lstFieldUpdate.toJoinSQLSelect(""), entityObject.GetValueProperty("oid").toDecimal());
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vDatetime, argsFieldsUpdate);
            }
        }

        /// <summary>
        /// Uses day precision for date values.
        /// </summary>
        public static string CreateSQLUpdateOfFieldsByOid(this object entityObject, params string[] filedsPara)
        {
            try
            {


                return CreateSQLUpdateOfFieldsByOid(entityObject, v_Datetime.isDate, filedsPara);
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, filedsPara);
            }
        }






        /// <summary>
        /// Both lists must be non-empty, and each must keep at least one eligible field after
        /// filtering, or the result is empty. WHERE fields are filtered by IsGenerateCreateSQL too,
        /// so a property excluded from generation cannot serve as a condition.
        /// </summary>
        public static string CreateSQLUpdateOfFieldsByFields(this object entityObject, 
                                                              v_Compare vCompare, 
                                                              v_Datetime vDatetime,
                                                              v_Coalesce vCoalesce,
                                                              string[] paraName_inBody, string[] paraName_inWhere)
        {
            try
            {

                if (entityObject.IsNull() || paraName_inBody.IsNull() || paraName_inBody.Length == 0 || paraName_inWhere.IsNull() || paraName_inWhere.Length == 0) return "";

                var lstFieldUpdate = new System.Collections.Generic.List<string>();

                foreach (var fieldName in paraName_inBody)
                {
                    var pro = entityObject.GetProperty(fieldName);
                    if (pro.IsNotNull() && pro.IsGenerateCreateSQL())
                    {
                        lstFieldUpdate.Add(GenerateCommon.CreateSQLCompareInSet(vDatetime, fieldName, pro.PropertyType,
                                                                           entityObject.GetValueProperty(fieldName)));
                    }
                }
                System.Collections.Generic.List<string> lstFieldInWhere = new System.Collections.Generic.List<string>();
                foreach (var fieldName in paraName_inWhere)
                {
                    var pro = entityObject.GetProperty(fieldName);
                    if (pro.IsNotNull() && pro.IsGenerateCreateSQL())
                    {
                        lstFieldInWhere.Add(GenerateCommon.CreateSQLCompareInWhere(vCompare, vCoalesce, vDatetime, fieldName, pro.PropertyType,
                                                                           entityObject.GetValueProperty(fieldName)));
                    }
                }
                if (lstFieldUpdate.IsNotNull() && lstFieldUpdate.Count>0 && lstFieldInWhere.IsNotNull() &&lstFieldInWhere.Count>0)
                {
                    // Blank WHERE pieces are dropped before AND is added, so only the first clause
                    // kept has no leading AND.
                    var where = lstFieldInWhere
                        .Where(x => (x ?? "") != "")
                        .Select((x, i) => i == 0 ? x : " AND " + x)
                        .ToArray();
                    return " UPDATE {0} SET {1} WHERE {2};".toVFormat(entityObject.OfTable(), lstFieldUpdate.toJoinSQLSelect(""),where.toJoin(" "));
                }
                    
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vCompare, vDatetime, vCoalesce, paraName_inBody, paraName_inWhere);
            }
        }
        /// <summary>
        /// When called with two arrays, C# picks this overload over the one with an optional
        /// v_Datetime, because this one needs no default. Both give equality, day precision and
        /// COALESCE off.
        /// </summary>
        public static string CreateSQLUpdateOfFieldsByFields(this object entityObject, string[] filedsPara, string[] whereFields)
        {
            try
            {


                return CreateSQLUpdateOfFieldsByFields(entityObject, v_Compare.isEQ, v_Datetime.isDate,v_Coalesce.isOff, filedsPara, whereFields);
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, filedsPara);
            }
        }

                /// <summary>
                /// Same as the two-array form, but the date precision can be chosen.
                /// </summary>
                public static string CreateSQLUpdateOfFieldsByFields(this object entityObject, string[] selectFields, string[] conditonFields, v_Datetime vDatetime = v_Datetime.isDate)
        {
            return CreateSQLUpdateOfFieldsByFields(entityObject, v_Compare.isEQ, vDatetime, v_Coalesce.isOff, selectFields, conditonFields);
        }

        /// <summary>
        /// Updates every eligible property except the WHERE fields, which are matched by
        /// forceEqual. For example, eligible oid, name and qty with the WHERE field oid give a SET
        /// for name and qty and a WHERE on oid. If every eligible property is a WHERE field, the
        /// SET list is empty and the delegate returns an empty string.
        /// </summary>
        public static string CreateSQLUpdateAllFieldsReverseByFields(this object entityObject,
                                                              v_Compare vCompare,
                                                              v_Datetime vDatetime,
                                                              v_Coalesce vCoalesce,
                                                              string[] argsFieldsInWhere)
        {
            try
            {

                string[] arrFieldsUpdate = null;
                if (entityObject.IsNull() || argsFieldsInWhere.IsNull() || argsFieldsInWhere.Length == 0) return "";



                var lstFields = entityObject.GetType().GetProperties().Where(x => x.IsGenerateCreateSQL()).Select(x => x.Name).ToList();

                if (lstFields.IsNotNullAndAny())
                {
                    arrFieldsUpdate = lstFields.Where(x => argsFieldsInWhere.Where(y => y.forceEqual(x)).Any().IsFasle()).ToArray();


                    return CreateSQLUpdateOfFieldsByFields(entityObject, vCompare, vDatetime, vCoalesce, arrFieldsUpdate, argsFieldsInWhere);
                }
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vCompare, vDatetime, vCoalesce, argsFieldsInWhere);
            }
        }
    }
}
