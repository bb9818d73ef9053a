using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using PELBETOR.ClsPostgres;
using PELBETOR.SQLPg;

namespace PELBETOR.Common
{
    public static partial class ClsExtensionMethods
    {
        /// <summary>Column names (lower case) of the properties that have a Display GroupName, i.e. the table's columns.</summary>
        public static List<string> ListPropertyHaveGroupName(this object entityObject)
        {
            if (entityObject == null) return new List<string>();
            return entityObject.GetType().GetProperties().Where(x => x.DisplayAttributeOfGroupName().IsNotEmpty()).Select(x => x.Name.ToLower()).ToList();
        }

        /// <summary>"col = value AND …" for the members named in x => new { x.a, x.b }.</summary>
        public static string ofSQLInWhere<T>(this T entityObject, Expression<Func<T, object>> expression)
        {
            return GenerateCommon.CreateSQLCompareInWhere(entityObject, v_Compare.isEQ, v_Datetime.isDate, v_Coalesce.isOff, O2.OfParaName(entityObject, expression));
        }

        /// <summary>SELECT of all columns where the named fields equal the entity's values, compared as vCompare says.</summary>
        public static string CreateSQLSelectAllFieldsByFields(this object entityObject, v_Compare vCompare, params string[] argsFieldsInWhere)
        {
            return entityObject.CreateSQLSelectAllFieldsByFields(vCompare, v_Datetime.isDate, v_Coalesce.isOff, argsFieldsInWhere);
        }

        public static DateTime newDateByAddDays(this DateTime date, int days) => date.AddDays(days);

        public static string AddEnd(this string s, string end) => (s ?? "") + end;

        /// <summary>The first row of a query's result, null when there is none.</summary>
        public static DataRow getFirstRow(this string sql) => CmdPgSQL.getFirstRow(sql);

        /// <summary>An enum member's name as an SQL string literal.</summary>
        public static string toPgVAR(this Enum value) => value.ToString().toPgVAR();

        /// <summary>A band of one column ({caption, field}) (the stock reports).</summary>
        public static DevExpress.XtraGrid.Views.BandedGrid.GridBand AddGridBand(this PELBETOR.CtrlDev.PELBETORBandedGridView view, string caption, List<string> column)
        {
            return view.AddGridBand(caption, new[] { column });
        }

        /// <summary>A band that stays in the grid, hidden, for grouping and filtering (the stock reports).</summary>
        public static DevExpress.XtraGrid.Views.BandedGrid.GridBand AddGridBandHide(this PELBETOR.CtrlDev.PELBETORBandedGridView view, string caption, params List<string>[] columns)
        {
            var band = view.AddGridBand(caption, columns);
            band.Visible = false;
            return band;
        }
    }
}
