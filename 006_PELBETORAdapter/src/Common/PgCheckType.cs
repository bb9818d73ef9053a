/*
 * Brings a PostgreSQL table in line with the attributes declared on an entity Type. Class-level
 * and property-level attributes are read lazily through FindPELBETORAttribute and cached, and the
 * schema and table names are derived from them. CheckPgTable does the work in order: create the
 * schema, then the table, then add, replace or resize each property's column and add its foreign
 * key, and finally rebuild the primary key if the key columns differ. The existence checks are
 * cached in nullable bools, which CheckPgTable sets to true after it creates the object. All SQL
 * runs through CmdPgSQLOver, which defaults to CmdOver.Current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;

namespace PELBETOR.Adapter.Common
{
    public class PgCheckType
    {
        /// <summary>
        /// Swapping the connection after the existence flags have been cached leaves them holding
        /// answers from the previous connection.
        /// </summary>
        public CmdPgSQLOver CmdPgSQLOver { get; set; }
        private Type Type { get; set; }

        public PELBETORAttribute EOTHAttribute = new PELBETORAttribute();

        private List<PELBETORAttributeOfClass> fDsPELBETORAttributeOfClass = null;
        private Dictionary<PropertyInfo, List<PELBETORAttribute>> fDicProperty = null;
        private Dictionary<PropertyInfo, List<PELBETORAttribute>> fDicDicPropertyIsPrimaryKey = null;
        private string fSchemaName = "";
        private string tableName = "";




        /// <summary>
        /// Null means the database has not been asked yet.
        /// </summary>
        private bool? fIsExistsSchema = null;
        private bool? fIsExistsTable = null;

        public PgCheckType(Type typeEntiy)
        {
            CmdPgSQLOver = CmdOver.Current;
            Type = typeEntiy;
        }

        public PgCheckType(CmdPgSQLOver cmdOver, Type typeEntiy)
        {
            CmdPgSQLOver = cmdOver;
            Type = typeEntiy;
        }

        public List<PELBETORAttributeOfClass> DsPELBETORAttributeOfClass
        {
            get
            {
                // Only null triggers a load, so an empty list is cached and not fetched again.
                if (fDsPELBETORAttributeOfClass.IsNull())
                {
                    fDsPELBETORAttributeOfClass = FindPELBETORAttribute.GetListPELBETORAttributeOfClass(Type);
                }

                return fDsPELBETORAttributeOfClass;
            }
        }

        public Dictionary<PropertyInfo, List<PELBETORAttribute>> DicProperty
        {
            get
            {
                // Unlike the class list, an empty dictionary is fetched again on every read.
                if (fDicProperty.IsNullOrNotAny())
                {
                    fDicProperty = FindPELBETORAttribute.GetDicPELBETORAttributeOfProperty(Type);
                }

                return fDicProperty;
            }
        }

        private Dictionary<PropertyInfo, List<PELBETORAttribute>> DicDicPropertyIsPrimaryKey
        {
            get
            {
                if (fDicDicPropertyIsPrimaryKey.IsNull())
                {
                    // Keeps only properties that have at least one attribute with IsPrimaryKey
                    // true; the result is computed once and never refreshed.
                    fDicDicPropertyIsPrimaryKey = DicProperty.Where(x => x.Value.IsNotNullAndAny() && x.Value.Where(y => y.IsPrimaryKey.IsTrue()).Any()).ToDictionary(x => x.Key, y => y.Value);
                }
                return fDicDicPropertyIsPrimaryKey;
            }
        }

        public string SchemaName
        {
            get
            {
                // The first class attribute wins and is lower-cased. Without class attributes, the
                // text before the first dot of O.OfTable's result is used, unchanged: "abc.tbl"
                // gives "abc". Otherwise the name stays empty and is retried on each read.
                if (fSchemaName.IsEmpty() && DsPELBETORAttributeOfClass.IsNotNullAndAny())
                {
                    fSchemaName = DsPELBETORAttributeOfClass.First().SchemaName.ToLower();
                }
                else if (fSchemaName.IsEmpty())
                {
                    string tbName = O.OfTable(Type);
                    if (tbName.IsNotEmpty() && tbName.ContainsIgnoreCase("."))
                    {
                        fSchemaName = tbName.Split('.')[0];
                    }
                }

                return fSchemaName;
            }
        }

        public string TableName
        {
            get
            {
                if (tableName.IsEmpty())
                {
                    if (DsPELBETORAttributeOfClass.IsNotNullAndAny())
                    {
                        // The first class attribute's table name is lower-cased; if it is empty,
                        // the next step falls back to the type name.
                        this.tableName = DsPELBETORAttributeOfClass.First().TableName.ToLower();
                    }
                }

                if (tableName.IsEmpty())
                {
                    // For example, a type named Foo gives the table "foo".
                    this.tableName = this.Type.Name.ToLower();
                }

                return tableName;
            }
        }

        public string SchemaTableName => SchemaName + "." + TableName;

        public List<PELBETORAttribute> GetColumnInPg()
        {
            List<PELBETORAttribute> ls = new List<PELBETORAttribute>();

            if (Type.IsNull()) return ls;

            string SQLText = "";
            SQLText += " SELECT  ";
            SQLText += "    columns.character_maximum_length, ";
            SQLText += "    columns.column_default, ";
            SQLText += "    columns.column_name, ";
            SQLText += "    columns.data_type, ";
            SQLText += "    columns.is_nullable AS is_nullable_string, ";
            SQLText += "    columns.numeric_precision, ";
            SQLText += "    columns.numeric_scale, ";
            SQLText += "    columns.table_name, ";
            SQLText += "    columns.table_schema, ";
            SQLText += "    '' AS chuan_sql ";
            SQLText += " FROM information_schema.columns AS columns  ";

            // information_schema stores names as written, so this exact match finds the table only
            // when SchemaName and TableName match its stored case.
            SQLText += " WHERE columns.table_schema = " + SchemaName.toPgVAR() + " AND columns.table_name = " + TableName.toPgVAR();
            using (DataTable tb = CmdPgSQLOver.GetDataTable(SQLText))
            {
                if (tb.IsRowCountGreater0())
                {
                    // Rows are mapped by JSON, so each SELECT alias must match a PELBETORAttribute
                    // property name, which is why is_nullable_string and chuan_sql are aliased.
                    ls = tb.ToListByNewtonJson<PELBETORAttribute>();
                }
            }

            return ls;
        }

        public bool IsExistsSchema
        {
            get
            {
                if (fIsExistsSchema.IsNull())
                {
                    string SQLText = "";
                    SQLText += " SELECT nspname FROM pg_catalog.pg_namespace ";
                    // UPPER on both sides makes the schema check case-insensitive, unlike the
                    // exact match in GetColumnInPg.
                    SQLText += " WHERE UPPER(nspname) = UPPER(" + SchemaName.toPgVAR() + ") LIMIT 1; ";

                    fIsExistsSchema = CmdPgSQLOver.GetString(SQLText).IsNotEmpty();
                }

                return fIsExistsSchema.toBool();
            }
        }
        public bool IsExistsTable
        {
            get
            {
                if (fIsExistsTable.IsNull())
                {
                    string SQLText2 = "";
                    // to_regclass returns NULL rather than raising an error for a missing
                    // relation. If the call itself fails, the fallback looks in
                    // information_schema.columns, which finds only tables that have at least one
                    // column.
                    string SQLText = " SELECT to_regclass('" + SchemaName + "." + TableName + "');";
                    try
                    {
                        SQLText2 = CmdPgSQLOver.GetString(SQLText);
                    }
                    catch
                    {
                        SQLText = "";
                        SQLText += " SELECT table_name FROM information_schema.columns ";
                        SQLText += " WHERE table_schema = " + SchemaName.toPgVAR() + " AND table_name = " + TableName.toPgVAR() + " LIMIT 1;";
                        SQLText2 = CmdPgSQLOver.GetString(SQLText);
                    }
                    fIsExistsTable = SQLText2.IsNotEmpty();
                }

                return fIsExistsTable.toBool();
            }
        }

        public void CheckPgTable()
        {
            // Types that have no class or property attributes are left alone.
            if (DsPELBETORAttributeOfClass.IsNullOrNotAny()) return;
            if (DicProperty.IsNullOrNotAny()) return;

            /// check or create schema
            if (IsExistsSchema.IsFasle())
            {
                // The schema DDL comes from the first class attribute; setting the flag afterwards
                // stops IsExistsSchema from querying again.
                CmdPgSQLOver.ExecuteSQL(DsPELBETORAttributeOfClass.First().CreateSchema());
                fIsExistsSchema = true;
            }
            /// check or create table
            if (IsExistsTable.IsFasle())
            {
                // The table starts with no columns, and the loop below adds them. CreateOidTable
                // runs only for a table created here.
                CmdPgSQLOver.ExecuteSQL("CREATE TABLE " + SchemaName + "." + TableName + "();");
                CmdPgSQLOver.CreateOidTable(SchemaName, TableName);
                fIsExistsTable = true;
            }
            /// column
            var dsColumnByTypeTB = GetColumnInPg();
            DicProperty.ForEachIfNotNull(pair =>
            {
                string colName = pair.Key.Name.ToLower();
                // Only the first attribute of each property supplies the type, size and
                // foreign-key settings.
                PELBETORAttribute colByType = pair.Value.First();
                var v_data_type = pair.Value.First().vdata_type;
                {

                    var findColInPg = dsColumnByTypeTB.Where(x => x.column_name.EqualsIgnoreCase(colName));
                    if (findColInPg.IsNullOrNotAny())
                    {
                        CmdPgSQLOver.ExecuteSQL(colByType.AddColumn(SchemaName, TableName, colName));
                    }
                    else
                    {
                        PELBETORAttribute colByPg = findColInPg.First();
                        // On a type mismatch the old column is renamed and a new empty one is
                        // added, so existing data stays in the renamed column and is not
                        // converted.
                        if (colByType.vdata_type != colByPg.vdata_type)
                        {
                            /// rename => add column new
                            string textBak = "";
                            var findBak = dsColumnByTypeTB.Where(x => x.column_name.startsWith(colByPg.column_name + "_bak_"));
                            // The suffix counts existing columns whose names start with name_bak_.
                            // For example, with ten_bak_1 and ten_bak_2 present, the count is 2
                            // and the new name is ten_bak_3.
                            if (findBak.IsNullOrNotAny()) textBak = colByPg.column_name + "_bak_1";
                            else textBak = $"{colByPg.column_name}_bak_{findBak.Count() + 1}";

                            CmdPgSQLOver.ExecuteSQL(" ALTER TABLE " + SchemaName + "." + TableName + " RENAME COLUMN " + colByPg.column_name + " TO " + textBak + ";");
                            CmdPgSQLOver.ExecuteSQL(colByType.AddColumn(SchemaName, TableName, colName));
                        }
                        else
                        {
                            /// check bigger
                            if (
                                (colByType.IsMustChangeSizeBycharacter_maximum_length() && colByType.character_maximum_length != colByPg.character_maximum_length)
                                ||
                                (colByType.IsMustChangeSizeBynumeric_precisionAndnumeric_scale()
                                    && (
                                        colByType.numeric_precision != colByPg.numeric_precision
                                        ||
                                        colByType.numeric_scale != colByPg.numeric_scale
                                    )
                                )
                            )
                            {
                                // Any difference triggers a resize, smaller as well as larger, but
                                // only for types whose attribute says length or precision and
                                // scale must be enforced.
                                CmdPgSQLOver.ExecuteSQL(colByType.ChangeSizeColumn(SchemaName, TableName, colName));
                            }
                        }
                    }

                    /// foreign key
                    if (colByType.IsForeignKey && IsExistsForeignKeyByName(colByType.GenerateFOREIGNKEYName(SchemaName, TableName, colName)).IsFasle())
                    {
                        // The constraint is looked up by its generated name first, so reruns do
                        // not add it twice. A key on the same column under another name is not
                        // detected.
                        CmdPgSQLOver.ExecuteSQL(colByType.AddForeignKey(SchemaName, TableName, colName));
                    }
                }
            });
            /// is primary key
            if (DicDicPropertyIsPrimaryKey.IsNotNullAndAny())
            {
                // Property names are lower-cased, because column names are created in lower case.
                // This lets them compare equal to the key columns from the database.
                List<string> primaryKeyList_classType = DicDicPropertyIsPrimaryKey.Select(x => x.Key.Name.ToLower()).ToList();
                string PRIMARY_KEY_CONSTRAINT_NAME = "";
                // Each pair's Key is a column name and its Value a constraint name, as used below.
                var dsColumnNameInPrimaryKeyPg = CmdPgSQLOver.GetDsColumnNameInPrimaryKey(SchemaName, TableName);
                bool DoSetPrimaryKey = false;//// default false

                ///// tag primaryKey in type but not in table pg
                {
                    // A table with no primary key always gets one.
                    if (dsColumnNameInPrimaryKeyPg.IsNullOrNotAny())
                    {
                        DoSetPrimaryKey = true;
                    }

                    /// tag CO primaryKey in type and in table pg
                    if (DoSetPrimaryKey.IsFasle() && dsColumnNameInPrimaryKeyPg.IsNotNullAndAny())
                    {
                        /// so sánh trường làm khóa chính của pg với type
                        /// nếu bằng 100% => không thực hiện xóa add pg
                        DoSetPrimaryKey = primaryKeyList_classType.Except(dsColumnNameInPrimaryKeyPg.Select(x => x.Key).ToList()).IsNotNullAndAny();
                        // Checking Except in both directions tests set equality while ignoring
                        // order. For example, type {id, ma} against pg {id} leaves {ma} in the
                        // first check; type {id} against pg {id, ma} leaves {ma} in the second.
                        // Either result forces a rebuild.
                        if (DoSetPrimaryKey.IsFasle())
                        {
                            DoSetPrimaryKey = dsColumnNameInPrimaryKeyPg.Select(x => x.Key).ToList().Except(primaryKeyList_classType).IsNotNullAndAny();

                        }
                    }
                    // The existing constraint name is taken from the first pair.
                    if (dsColumnNameInPrimaryKeyPg.IsNotNullAndAny()) PRIMARY_KEY_CONSTRAINT_NAME = dsColumnNameInPrimaryKeyPg.First().Value;
                }

                if (DoSetPrimaryKey)
                {
                    foreach (var colName in primaryKeyList_classType)
                    {
                        // Each key column is made NOT NULL before the old key is dropped and the
                        // new one added.
                        CmdPgSQLOver.ExecuteSQL("ALTER TABLE " + SchemaName + "." + TableName + " ALTER COLUMN " + colName + " SET NOT NULL;");
                    }
                    // RESTRICT makes the drop fail if other objects, such as referencing foreign
                    // keys, depend on this constraint.
                    if (PRIMARY_KEY_CONSTRAINT_NAME.IsNotEmpty())
                        CmdPgSQLOver.ExecuteSQL("ALTER TABLE " + SchemaName + "." + TableName + " DROP CONSTRAINT " + PRIMARY_KEY_CONSTRAINT_NAME + " RESTRICT; ; ");
                    // The columns are listed in the order they appear in DicProperty.
                    CmdPgSQLOver.ExecuteSQL("ALTER TABLE " + SchemaName + "." + TableName + " ADD PRIMARY KEY (" + primaryKeyList_classType.toJoin(",") + ");");
                }
            }
        }
        

        public bool IsExistsOidPgTable()
        {
            return CmdPgSQLOver.IsExistsOidTable(SchemaName, TableName);
        }
        public bool IsExistsForeignKeyByName(string foreignKeyName)
        {
            string SQLText = "";
            SQLText += " SELECT constraint_name ";
            SQLText += " FROM information_schema.table_constraints ";
            SQLText += " WHERE constraint_type = 'FOREIGN KEY' ";
            SQLText += "    AND table_schema=" + SchemaName.toPgVAR() + " ";
            SQLText += "    AND table_name=" + TableName.toPgVAR() + " ";
            SQLText += "    AND constraint_name=" + foreignKeyName.toPgVAR() + " ";
            SQLText += " LIMIT 1; ";
            // The match is exact on constraint name, schema and table, and is limited to
            // foreign-key constraints.
            return CmdPgSQLOver.GetString(SQLText).IsNotEmpty();
        }

        
        public List<string> DsFieldInPg
        {
            get
            {
                if (Type.IsNotNull())
                {
                    // Property names keep their original case, unlike the lower-cased column
                    // names; when none qualify, a new empty list is returned.
                    var ls = Type.GetProperties().Where(x => x.IsFieldInPg()).Select(x => x.Name).ToList();
                    if (ls.IsNotNullAndAny())
                    {
                        return ls;
                    }
                }

                return new List<string>();
            }
        }


    }
}
