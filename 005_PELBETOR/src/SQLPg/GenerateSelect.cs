/*
 * Builds the text of SELECT statements from an object's public properties by reflection, against
 * the table that OfTable gives. Columns come from properties that pass IsGenerateCreateSQL,
 * optionally restricted to a list of names matched without regard to case. String-typed columns
 * can be wrapped as COALESCE(col,'') AS col, so null values read back as empty text. The WHERE
 * part is either oid equal to the entity's own oid, or one comparison per named field built by
 * GenerateCommon.CreateSQLCompareInWhere and joined with AND. Methods named All… pass no name list
 * to their field-list counterparts, and AddOidInSingleSelect adds oid to the column list of a
 * finished statement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Reflection;

using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.SQLPg
{
    public static class GenerateSelect
    {
        /// <summary>
        /// Both the argument names and the property names are lowercased before matching, so "OID"
        /// and "oid" select the same property; a null or empty list selects every qualifying
        /// property.
        /// </summary>
        public static string CreateSQLSelectOfFieldsByOid(this object entityObject, bool allowCoalesceString, params string[] argsFieldsSelect)
        {
            try
            {
                if (entityObject.IsNull())return "";
                List<string> lstArgs = new List<string>();
                if (argsFieldsSelect.IsNotNull() && argsFieldsSelect.Length > 0) lstArgs = argsFieldsSelect.Select(x => x.ToLower()).ToList();
                List<string> lstFieldSelect = new List<string>();
                // Columns follow GetProperties order, not argument order; for example, a string
                // property Name with coalescing on becomes "COALESCE(name,'') AS name " if
                // ToColumnName leaves the name unchanged.
                entityObject.GetType().GetProperties().Where(x => x.IsGenerateCreateSQL() &&  (lstArgs.IsNull() || lstArgs.Count==0 || lstArgs.Contains(x.Name.ToLower()).IsTrue())).ForEachIfNotNull(x =>
                { if (allowCoalesceString.IsTrue() && x.PropertyType.IsStringTypes())lstFieldSelect.Add("COALESCE({0},'') AS {0} ".toVFormat(x.Name.ToLower().ToColumnName()));
                else lstFieldSelect.Add(x.Name.ToLower().ToColumnName()); } );
                if (lstFieldSelect.IsNotNull() && lstFieldSelect.Count > 0)
                {
                    // The oid value is read from the entity and converted with toDecimal, so it
                    // goes in without quotes; for example, oid 42 gives "WHERE oid=42".
                    return (@" SELECT {0} FROM {1} WHERE oid={2};").toVFormat(lstFieldSelect.toJoinSQLSelect(""),entityObject.OfTable(),entityObject.GetValueProperty("oid").toDecimal());
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, allowCoalesceString);
            }
        }
        public static string CreateSQLSelectAllFieldsByOid(this object entityObject, bool allowCoalesceString)
        {
            try
            {
                if (entityObject.IsNull()) return "";
                // Passing null as the params array leaves the name list empty, which selects every
                // qualifying property.
                return entityObject.CreateSQLSelectOfFieldsByOid(allowCoalesceString, null);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, allowCoalesceString);
            }
        }
        /// <summary>
        /// filedsPara chooses the selected columns and whereFields chooses the filtered ones;
        /// without at least one where field the result is "", so this method never builds an
        /// unfiltered SELECT.
        /// </summary>
        public static string CreateSQLSelectOfFieldsByFields(this object entityObject, v_Compare vCompare = v_Compare.isEQ, v_Datetime vDatetime = v_Datetime.isDate, v_Coalesce vCoalesce = v_Coalesce.isOff, string[] filedsPara = null, string[] whereFields = null)
        {
            try
            {
                if (entityObject.IsNull() || whereFields.IsNull() || whereFields.Length == 0) return "";
                List<string> lstArgs = new List<string>();
                if (filedsPara.IsNotNull() && filedsPara.Length > 0) lstArgs = filedsPara.Select(x => x.ToLower()).ToList();
                                
                List<string> lstFieldSelect = new List<string>();
                entityObject.GetType().GetProperties().Where(x => x.IsGenerateCreateSQL() && (lstArgs.IsNull() || lstArgs.Count == 0 || lstArgs.Contains(x.Name.ToLower()).IsTrue())).ForEachIfNotNull(x =>
                { if (vCoalesce == v_Coalesce.AllowCoalesceString && x.PropertyType.IsStringTypes()) lstFieldSelect.Add("COALESCE({0},'') AS {0} ".toVFormat(x.Name.ToLower().ToColumnName()));
                else lstFieldSelect.Add(x.Name.ToLower().ToColumnName());
                });
                List<string> lstFieldInWhere = new List<string>();
                foreach (var item in whereFields)
                {
                    // The where name is passed to CreateSQLCompareInWhere and GetValueProperty
                    // exactly as the caller spelled it, not as pro.Name; only the existence check
                    // goes through GetProperty.
                    PropertyInfo pro = entityObject.GetProperty(item);
                    if (pro.IsNotNull() && pro.IsGenerateCreateSQL())
                    {
                        lstFieldInWhere.Add(GenerateCommon.CreateSQLCompareInWhere(vCompare, vCoalesce, vDatetime, item, pro.PropertyType, entityObject.GetValueProperty(item)));
                    }
                }
                // Both a column list and at least one comparison are required; otherwise the
                // result is "".
                if (lstFieldSelect.IsNotNull() && lstFieldSelect.Count > 0 && lstFieldInWhere.IsNotNull() && lstFieldInWhere.Count > 0)
                {
                    // Empty comparisons are dropped, then every entry after the first gets an "
                    // AND " prefix before the space join; for example, comparisons "a=1" and "b=2"
                    // become "a=1  AND b=2".
                    return (@" SELECT {0} FROM {1} WHERE {2};").toVFormat(lstFieldSelect.toJoinSQLSelect(""), entityObject.OfTable(), lstFieldInWhere.Where(x => (x ?? "") != "").Select((x, i) => i==0?x:" AND "+x).ToArray().toJoin(" "));
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vCompare, vDatetime, vCoalesce, filedsPara, whereFields);
            }
        }
        /// <summary>
        /// Passing null as filedsPara selects every qualifying column, while the given names still
        /// build the WHERE part.
        /// </summary>
        public static string CreateSQLSelectAllFieldsByFields(this object entityObject, v_Compare vCompare, v_Datetime vDatetime, v_Coalesce vCoalesce,string[] argsFieldsInWhere)
        {
            try
            {
                if (entityObject.IsNull() || argsFieldsInWhere.IsNull() || argsFieldsInWhere.Length == 0) return "";
                return entityObject.CreateSQLSelectOfFieldsByFields(vCompare, vDatetime, vCoalesce, null, argsFieldsInWhere);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vCompare, vDatetime, vCoalesce, argsFieldsInWhere);
            }
        }
        public static string CreateSQLSelectAllFieldsByFields(this object entityObject, string[] paraName_inWhere)
        {
            try
            {
                if (entityObject.IsNull() || paraName_inWhere.IsNull() || paraName_inWhere.Length == 0) return "";
                // Fills in v_Compare.AND, v_Datetime.Now_Date and
                // v_Coalesce.NotAllowCoalesceString, which differ from the defaults of
                // CreateSQLSelectOfFieldsByFields.
                return entityObject.CreateSQLSelectAllFieldsByFields(v_Compare.AND, v_Datetime.Now_Date, v_Coalesce.NotAllowCoalesceString, paraName_inWhere);
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, paraName_inWhere);
            }
        }
        /// <summary>
        /// A non-empty nameAs becomes a prefix with a dot, so "t" gives the column "t.oid".
        /// </summary>
        public static string AddOidInSingleSelect(this string sqlSelect, string nameAs = "")
        {
            nameAs = nameAs ?? "";
            if (nameAs.IsNotEmpty()) nameAs += ".";
            if (sqlSelect.IsEmpty()) return "";

            // Only the text between the first SELECT and FROM is examined for an existing oid
            // entry.
            string temp = sqlSelect.getStringBetweenFrist("SELECT", "FROM");
            // The existing entries are checked only when that column text contains a comma, so a
            // single-column list always gets oid added.
            if (temp.IsNotEmpty() && temp.forceContains(","))
            {
                List<string> lsts = temp.split(",").ToList();
                if (lsts.Where(x => x.forceEqual(nameAs + "oid")).Any()) return sqlSelect;
            }

            // Statements without "SELECT " and empty input come back unchanged or as ""; for
            // example, "SELECT a, b FROM t" with nameAs "t" becomes "SELECT t.oid, a, b FROM t".
            if (sqlSelect.forceContains("SELECT ")) return sqlSelect.replaceForce("SELECT ", "SELECT {0}oid, ".toVFormat(nameAs));
            return sqlSelect;
        }
        /// <summary>
        /// Builds an unfiltered SELECT of the whole table; with allowSelectOid, a literal oid
        /// column is placed first, ahead of the property columns.
        /// </summary>
        public static string CreateSQLSelectAllFields(this object entityObject, bool allowCoalesceString, bool allowSelectOid)
        {
            try
            {
                if (entityObject.IsNull()) return "";
                List<string> lstFieldSelect = new List<string>();
                var lsts = entityObject.GetType().GetProperties().ToList();
                // When the argument is itself a Type, the properties of that type are read instead
                // of the properties of System.Type, so a caller can pass a model type without an
                // instance.
                if (entityObject.IsTypeOf2<Type>()) lsts = entityObject.CastToModel<Type>().GetProperties().ToList();
                if (lsts.IsNotNullAndAny())
                {
                    lsts.Where(x => x.IsGenerateCreateSQL()).ForEachIfNotNull(x =>
                    { if (allowCoalesceString.IsTrue() && x.PropertyType.IsStringTypes()) lstFieldSelect.Add("COALESCE({0},'') AS {0} ".toVFormat(x.Name.ToLower().ToColumnName()));
                    else lstFieldSelect.Add(x.Name.ToLower().ToColumnName());
                    });
                    if (lstFieldSelect.IsNotNullAndAny())
                    {
                        if(allowSelectOid) return (@" SELECT oid, {0} FROM {1} ;").toVFormat(lstFieldSelect.toJoinSQLSelect(""), entityObject.OfTable());
                        else return (@" SELECT {0} FROM {1} ;").toVFormat(lstFieldSelect.toJoinSQLSelect(""), entityObject.OfTable());
                    }
                    else
                    {
                        return "";
                    }
                }
                else return "";
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, allowCoalesceString);
            }
        }
        /// <summary>
        /// Combines the name filter of CreateSQLSelectOfFieldsByOid with the Type handling and oid
        /// option of CreateSQLSelectAllFields, and produces no WHERE clause.
        /// </summary>
        public static string CreateSQLSelectOfFields(this object entityObject, bool allowCoalesceString, bool allowSelectOid, params string[] argsFieldsSelect)
        {
            try
            {
                if (entityObject.IsNull()) return "";
                List<string> lstArgs = new List<string>();
                if (argsFieldsSelect.IsNotNull() && argsFieldsSelect.Length > 0) lstArgs = argsFieldsSelect.Select(x => x.ToLower()).ToList();

                List<string> lstFieldSelect = new List<string>();
                var lsts = entityObject.GetType().GetProperties().ToList();
                if (entityObject.IsTypeOf2<Type>()) lsts = entityObject.CastToModel<Type>().GetProperties().ToList();
                // Names are lowercased on both sides, as in the other field-list methods, and an
                // empty list keeps every qualifying property.
                var qsts = lsts.Where(x => x.IsGenerateCreateSQL() && (lstArgs.IsNull() || lstArgs.Count == 0 || lstArgs.Contains(x.Name.ToLower()).IsTrue()));
                if (qsts.IsNotNullAndAny())
                {
                    qsts.ForEachIfNotNull(x =>
                    { if (allowCoalesceString.IsTrue() && x.PropertyType.IsStringTypes()) lstFieldSelect.Add("COALESCE({0},'') AS {0} ".toVFormat(x.Name.ToLower().ToColumnName()));
                    else lstFieldSelect.Add(x.Name.ToLower().ToColumnName()); });
                }
                // When no property matches the name list, the result is "" rather than "SELECT oid
                // FROM …", even with allowSelectOid set.
                if (lstFieldSelect.IsNotNull() && lstFieldSelect.Count > 0)
                {
                    if (allowSelectOid) return (@" SELECT oid, {0} FROM {1} ;").toVFormat(lstFieldSelect.toJoinSQLSelect(""), entityObject.OfTable());
                    else return (@" SELECT {0} FROM {1} ;").toVFormat(lstFieldSelect.toJoinSQLSelect(""), entityObject.OfTable());
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, allowCoalesceString);
            }
        }
    }
}
