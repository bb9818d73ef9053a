/*
 * Builds PostgreSQL text pieces from .NET values: comparison clauses for WHERE, assignments for
 * SET, bare literals for inserts, plus IN lists and prefixed select lists. Each value-rendering
 * method picks its form from the property's Type in a fixed order: date/time, then numeric,
 * boolean, string or enum, and byte array. It returns an empty string for a null Type or a type
 * that matches no branch. The object overload of CreateSQLCompareInWhere reads property types and
 * values by reflection and joins the per-field clauses with AND. IsGenerateCreateSQL and
 * GetListPropertyIsCreateSQL decide which properties take part in generated statements, and errors
 * are logged through CommonMethod.LogException and rethrown.
 */
using System;
using System.Collections.Generic;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace PELBETOR.SQLPg
{
    public static class GenerateCommon
    {
        /// <summary>
        /// Maps a v_Compare to its SQL operator padded with spaces, so isGE gives " &gt;= ". Any
        /// value without a case falls back to equality.
        /// </summary>
        public static string V_SQLCompareToString(this v_Compare vCompare)
        {
            switch (vCompare)
            {
                case v_Compare.isEQ:
                    return " = ";
                case v_Compare.isGT:
                    return " > ";
                case v_Compare.isLT:
                    return " < ";
                case v_Compare.isGE:
                    return " >= ";
                case v_Compare.isLE:
                    return " <= ";
                case v_Compare.isNE:
                    return " <> ";
                default:
                    return " = ";
            }
        }
        /// <summary>
        /// Matching PostgreSQL TO_CHAR and .NET format pairs. WHERE clauses render both the column
        /// and the value through a pair, so they compare as equal-width digit strings that sort the
        /// same as the dates themselves for four-digit years.
        /// </summary>
        public static string FORMAT_TO_CHAR_TIMESTAMP = "YYYYMMDDHH24MISS";
        public static string FORMAT_TO_CHAR_DATE = "YYYYMMDD";
        public static string FORMAT_CSHARP_TIMESTAMP = "yyyyMMddHHmmss";
        public static string FORMAT_CSHARP_DATE = "yyyyMMdd";
        #region CreateSQLCompareInWhere                                                 
        /// <summary>
        /// Returns one comparison piece for a single column and value, with the column name first
        /// passed through ToColumnName. An empty string comes back when the Type is null or matches
        /// no branch, so callers must expect blanks and drop them.
        /// </summary>
        public static string CreateSQLCompareInWhere(v_Compare vCompare, v_Coalesce vCoalesce, v_Datetime vDatetime, string propertyName, Type inputType, object value)
        {
            try
            {
                propertyName = propertyName.ToColumnName();
                if (inputType.IsNull()) return "";
                if (inputType.IsDateTimeType())
                {
                    // A value that IsNullDateInDB recognises ignores vCompare. It matches rows
                    // that are NULL or that hold either of the two dates in the literal, whatever
                    // operator was asked for.
                    if (value.toDateTime().IsNullDateInDB())
                    {
                        return " ({0} IS NULL OR TO_CHAR({0},'dd/MM/yyyy') IN ('01/01/0001','31/12/9999')) ".toVFormat(propertyName);
                    }

                    // Timestamp mode compares to the second, and any other v_Datetime compares by
                    // day only. For example, isGE in timestamp mode gives
                    // TO_CHAR(col,'YYYYMMDDHH24MISS') >= followed by a quoted 14-digit value.
                    if (vDatetime == v_Datetime.isTimestamp)
                        return " TO_CHAR({0},'{1}') {2} \'{3}\'".toVFormat(propertyName, FORMAT_TO_CHAR_TIMESTAMP, vCompare.V_SQLCompareToString(), value.toDateTime().toStringChuan(FORMAT_CSHARP_TIMESTAMP));
                    return " TO_CHAR({0},'{1}') {2} \'{3}\'".toVFormat(propertyName, FORMAT_TO_CHAR_DATE, vCompare.V_SQLCompareToString(), value.toDateTime().toStringChuan(FORMAT_CSHARP_DATE));
                }
                if (inputType.IsNumericType())
                {

                    // Numbers are written unquoted after toDecimal, so isGT with the value 5 gives
                    // " <column> > 5 ".
                    return " {0} {1} {2} ".toVFormat(propertyName, vCompare.V_SQLCompareToString(), value.toDecimal());
                }
                if (inputType.IsBooleanType())
                {
                    // bool.ToString yields True or False, and PostgreSQL reads both as boolean
                    // literals whatever their case.
                    return " {0} {1} {2} ".toVFormat(propertyName, vCompare.V_SQLCompareToString(), value.toBool().ToString());
                }
                // Enums share the string path, so they are compared as the text toVString makes of
                // them. With v_Coalesce.isOn the column is wrapped as COALESCE(col,''), so NULL
                // columns compare as empty strings.
                if (inputType.IsStringTypes() || inputType.IsEnum)
                {
                    return " {0} {1} {2} ".toVFormat(vCoalesce ==
                    v_Coalesce.isOn ? ("COALESCE(" + propertyName + ",'')") :
                    propertyName, vCompare.V_SQLCompareToString(), value.toVString().toPgVAR());
                }
                // Byte arrays always use equality, whatever vCompare says. The bytes are turned
                // into Base64 and PostgreSQL decodes them back; a null value compares against
                // decode of an empty string.
                if (inputType.IsArrayByte())
                {
                    if (value == null) return " {0}=decode({1},'base64') ".toVFormat(propertyName, string.Empty.toPgVAR());
                    return " {0}=decode({1},'base64') ".toVFormat(propertyName, Convert.ToBase64String((byte[])value).toPgVAR());
                }
                return "";
            }
            catch (Exception ex)
            {

                // LogException receives the failing method and every argument, and its result is
                // thrown, so callers get an exception after it has been logged.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vCompare, vCoalesce, vDatetime, propertyName, inputType, value);
            }
        }

        /// <summary>
        /// Builds an AND-joined WHERE body from named properties of objCreateSQL, reading each
        /// property's declared type and current value by reflection. The arguments here come in the
        /// order vDatetime then vCoalesce, the reverse of the overload it calls. For example,
        /// fields A and B give "&lt;A clause&gt; AND &lt;B clause&gt;".
        /// </summary>
        public static string CreateSQLCompareInWhere(this object objCreateSQL,v_Compare vCompare, v_Datetime vDatetime ,v_Coalesce vCoalesce, params string[] argsPropertyName)
        {
            try
            {
                if (argsPropertyName.IsNull() || argsPropertyName.Length == 0)
                    return "";

                List<string> lstInWhere = new List<string>();
                Lamdba.ForEachIfNotNull(argsPropertyName, ((x) =>
                {
                    lstInWhere.Add(CreateSQLCompareInWhere(vCompare, vCoalesce,vDatetime, x, objCreateSQL.GetProperty(x).PropertyType,
                                                    objCreateSQL.GetValueProperty(x)));
                }));
                if (lstInWhere.Any())
                    return lstInWhere.toJoin(" AND ");
                return "";
                
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), objCreateSQL, vCompare, vDatetime, vCoalesce, argsPropertyName);
            }
        }

        /// <summary>
        /// Returns one column=value assignment for an UPDATE SET list, with no choice of operator.
        /// Unlike the WHERE builder, null strings become =NULL, and a date that IsNullDateInDB
        /// recognises is written as NULL.
        /// </summary>
        public static string CreateSQLCompareInSet(v_Datetime vDatetime, string propertyName, Type inputType, object value)
        {
            try
            {
                propertyName = propertyName.ToColumnName();
                if (inputType.IsNull()) return "";
                if (inputType.IsDateTimeType())
                {
                    if (value.toDateTime().IsNullDateInDB()) return " {0}=NULL ".toVFormat(propertyName);
                    // Timestamp mode writes the value quoted with a literal .000000 fraction, so
                    // sub-second parts are always dropped. Any other v_Datetime is rendered by
                    // toPgCompareDate.
                    if (vDatetime == v_Datetime.isTimestamp)
                        return " {0}='{1}' ".toVFormat(propertyName, value.toDateTime().toStringChuan("yyyy-MM-dd HH:mm:ss.000000"));
                    return " {0}={1} ".toVFormat(propertyName,value.toPgCompareDate());
                }
                if (inputType.IsNumericType())
                {

                    return " {0}={1} ".toVFormat(propertyName, value.toDecimal());
                }
                if (inputType.IsBooleanType())
                {
                    return " {0}={1} ".toVFormat(propertyName, value.toBool().ToString());
                }
                if (inputType.IsStringTypes() || inputType.IsEnum)
                {
                    // The null check comes before toVString, so a missing string is stored as SQL
                    // NULL rather than as text.
                    if (value.IsNull()) return " " + propertyName + "=NULL ";
                    return " {0}={1} ".toVFormat(propertyName, value.toVString().toPgVAR());
                }
                if (inputType.IsArrayByte())
                {
                    if (value == null) return " {0}=decode({1},'base64') ".toVFormat(propertyName, string.Empty.toPgVAR());
                    return " {0}=decode({1},'base64') ".toVFormat(propertyName, Convert.ToBase64String((byte[])value).toPgVAR());
                }
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vDatetime, propertyName, inputType, value);
            }
        }
        /// <summary>
        /// Renders only the value, with no column name, for one position of an insert. The branches
        /// follow CreateSQLCompareInSet, with NULL written for null dates and null strings.
        /// </summary>
        public static string CreateSQLInsert(v_Datetime vDatetime,Type inputType, object value)
        {
            try
            {
                if (inputType.IsNull()) return "";
                if (inputType.IsDateTimeType())
                {
                    if (value.toDateTime().IsNullDateInDB()) return " NULL ";
                    if (vDatetime == v_Datetime.isTimestamp)
                        return " {0} ".toVFormat( value.toPgCompareTimeStamp());
                    return " {0}".toVFormat(value.toPgCompareDate());
                }

                // TimeSpan is checked before the numeric branch and written as an escape-string
                // literal. Only the Hours, Minutes and Seconds components are used, without
                // padding, so 2 h 3 min 4 s gives E'2:3:4' and any whole days are not written.
                if (inputType.IsTypeOf2<TimeSpan>())
                {
                    if (value.IsNull()) return " NULL " ;

                    var timeSpan = value.CastToModel<TimeSpan>();

                    return $" E'{timeSpan.Hours}:{timeSpan.Minutes}:{timeSpan.Seconds}' ";
                }

                if (inputType.IsNumericType())
                {
                    return " {0} ".toVFormat(value.toDecimal());
                }
                if (inputType.IsBooleanType())
                {
                    return " {0} ".toVFormat(value.toBool().ToString());
                }
                if (inputType.IsStringTypes() || inputType.IsEnum)
                {
                    if (value.IsNull()) return " {0} ".toVFormat( "NULL");
                    return " {0} ".toVFormat( value.toVString().toPgVAR());
                }
                if (inputType.IsArrayByte())
                {
                    if (value == null) return " decode({0},'base64') ".toVFormat( string.Empty.toPgVAR());
                    return " decode({0},'base64') ".toVFormat(Convert.ToBase64String((byte[])value).toPgVAR());
                }
                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), vDatetime, inputType, value);
            }
        }

        /// <summary>
        /// Shorthand for a timestamp comparison on one column with COALESCE off, comparing against
        /// a DateTime at second precision.
        /// </summary>
        public static string CreateSQLCompareOnFieldTimeStamp(this DateTime inputDate, string fieldName, v_Compare vCompare)
        {

            return CreateSQLCompareInWhere(vCompare, v_Coalesce.isOff, v_Datetime.isTimestamp, fieldName, typeof(DateTime), inputDate);

        }

        public static string CreateSQLCompareOnFieldDate(this DateTime inputDate, string fieldName, v_Compare vCompare)
        {

            return CreateSQLCompareInWhere(vCompare, v_Coalesce.isOff, v_Datetime.isDate, fieldName, typeof(DateTime), inputDate);

        }

        /// <summary>
        /// Turns a list of quoted items into col IN (...). The split pattern breaks on a quote,
        /// optional spaces, a comma, optional spaces and a quote. Once the outer quotes are
        /// trimmed, "'a' , 'b'" gives items a and b, each passed through toPgVAR and joined with
        /// commas. An empty input yields an empty string rather than IN ().
        /// </summary>
        public static string CreateSQLConditionInWithNotEmpty(this string inputSqlCol, string valueIn)
        {
            if (valueIn.IsEmpty()) return "";

            var items = Regex.Split(valueIn.trimStartEndForce("'"), @"'\s*,\s*'");
            return inputSqlCol + " IN ({0}) ".toVFormat(items.Select(x => x.toPgVAR()).toJoin(","));
           
            
        }

        /// <summary>
        /// Prefixes every column with nameAs plus a dot, adding the dot only when it is missing, so
        /// ["a","b"] with "t" gives "t.a,t.b". With no alias the names are joined unchanged.
        /// </summary>
        public static string CreateSQLInSelect(this string[] arrColName, string nameAs = "")
        {
            if (arrColName.IsNull() || arrColName.Length == 0) return "";
            if (nameAs.IsNotEmpty() && !nameAs.EndsWith(".")) nameAs += ".";
            else nameAs = nameAs.toVString();
            return arrColName.Select(x => "{0}{1}".toVFormat(nameAs, x)).toJoin(",").trimStartEndForce(",");
        }

        #endregion

        #region function

        /// <summary>
        /// A property takes part when its declaring type has a schema name from
        /// FindPELBETORAttribute and IsFieldInPg accepts it. Otherwise it needs a non-empty display
        /// group name that does not contain "serial", checked case-sensitively, so properties
        /// grouped as serial stay out of generated SQL.
        /// </summary>
        public static bool IsGenerateCreateSQL(this PropertyInfo pro)
        {
            bool isInsert = false;

            var pgSchemaName =FindPELBETORAttribute.GetSchemanameByPELBETORAttribute(pro.DeclaringType);

            if (pgSchemaName.IsNotEmpty())
            {
                isInsert = pro.IsFieldInPg();
            }
            else
            {
                string groupId = pro.DisplayAttributeOfGroupName();
                isInsert = groupId.IsNotEmpty() && groupId.Contains("serial").IsFasle();

            }
            return isInsert;
        }

        public static List<string> GetListPropertyIsCreateSQL(this object entityObject)
        {
            // Names are lowered before ToColumnName, so the list holds column names in the same
            // form the statements use, in GetProperties order.
            List<string> lstColInsert = entityObject.GetType().GetProperties().Where(x => x.IsGenerateCreateSQL()).Select(x => x.Name.ToLower().ToColumnName()).ToList();
            if (lstColInsert.IsNull()) lstColInsert = new List<string>();
            return lstColInsert;
        }
        #endregion
    }
}
