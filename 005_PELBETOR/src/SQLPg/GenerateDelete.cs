/*
 * Builds PostgreSQL DELETE statements for an entity, either by its oid property or by a WHERE
 * clause made from named properties through GenerateCommon.CreateSQLCompareInWhere. The table
 * comes from OfTable. A null entity or no field names yield an empty string, and the two-argument
 * overload fixes equality, day precision and COALESCE off.
 */
using System;
using System.Diagnostics;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Linq;

namespace PELBETOR.SQLPg
{
    public static class GenerateDelete
    {
        public static string CreateSQLDeleteByOid(this object entityObject)
        {
            try
            {
                if (entityObject.IsNull()) return "";
                // The oid is written unquoted via toDecimal, giving for example DELETE FROM
                // <table> WHERE oid=42;.
                return " DELETE FROM {0} WHERE oid={1};".toVFormat(entityObject.OfTable(), entityObject.GetValueProperty("oid").toDecimal());
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject);
            }
        }


        public static string CreateSQLDeleteByFields(this object entityObject,
                                                              v_Compare vCompare,
                                                              v_Datetime vDatetime,
                                                              v_Coalesce vCoalesce,string[] argsFieldsInWhere)
        {
            try
            {

                if (entityObject.IsNull() ||  argsFieldsInWhere.IsNull() || argsFieldsInWhere.Length == 0) return "";

              
                System.Collections.Generic.List<string> lstFieldInWhere = new System.Collections.Generic.List<string>();
                foreach (var fieldName in argsFieldsInWhere)
                {
                    // Properties are not filtered by IsGenerateCreateSQL here, unlike in the
                    // update builders, so any property found by name can appear in the WHERE
                    // clause.
                    var pro = entityObject.GetProperty(fieldName);
                   lstFieldInWhere.Add(GenerateCommon.CreateSQLCompareInWhere(vCompare, vCoalesce, vDatetime, fieldName, pro.PropertyType,
                                                                           entityObject.GetValueProperty(fieldName)));
                }
                if (lstFieldInWhere.IsNotNull() && lstFieldInWhere.Count > 0)
                {
                    // Blank pieces are dropped before numbering, so only the first one kept lacks
                    // AND. The pieces "a = 1", "" and "b = 2" join to "a = 1  AND b = 2".
                    var where = lstFieldInWhere
                        .Where(x => (x ?? "") != "")
                        .Select((x, i) => i == 0 ? x : " AND " + x)
                        .ToArray();
                    return " DELETE FROM {0} WHERE {1};".toVFormat(entityObject.OfTable(),  where.toJoin(" "));
                }
                    

                return "";
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, vCompare, vDatetime, vCoalesce, argsFieldsInWhere);
            }
        }
        public static string CreateSQLDeleteByFields(this object entityObject, string[] paraName_inWhere)
        {
            try
            {


                return CreateSQLDeleteByFields(entityObject, v_Compare.isEQ, v_Datetime.isDate, v_Coalesce.isOff, paraName_inWhere);
            }
            catch (Exception ex)
            {

                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), entityObject, paraName_inWhere);
            }
        }
    }
}
