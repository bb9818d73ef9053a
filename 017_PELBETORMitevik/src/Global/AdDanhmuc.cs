/*
 * Loads a catalogue table into a list of T and serves lookups from that cached list. The table
 * name comes either from attributes on T or from the caller. Two property names given at
 * construction select the code field and the description field. Danhmucs fills the cache on
 * demand, and DicDanhmucs indexes it by code. GetDanhmuc and GetDiengiai scan the cache, comparing
 * string forms of property values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using System.Data;
using PELBETOR.CtrlDev;

namespace PELBETOR.Mitevik.Global
{
    public class AdDanhmuc<T> where T : class
    {
        /// <summary>
        /// Cached rows. Only Danhmucs assigns this field, and nothing in this class clears it.
        /// </summary>
        private List<T> fDanhmucs;
        private Dictionary<string, T> fDicDanhmucs;
        string SchemaTable { get; set; } = "";
        string PropertyMaso{ get; set; } = "";
        string PropertyDiengiai{ get; set; } = "";

        public AdDanhmuc(string propertyMaso, string propertyDiengiai)
        {
            //Tự tìm schema, tablename
            string schemaName = typeof(T).GetSchemanameByPELBETORAttribute();
            string tablename=typeof(T).GetTablenameByPELBETORAttribute();
            // For example, schema f0danhmuc and table dmtramyte give f0danhmuc.dmtramyte, which is
            // spliced directly into the SELECT text.
            SchemaTable = schemaName + "." + tablename;
            PropertyMaso = propertyMaso;
            PropertyDiengiai = propertyDiengiai;
        }

        public AdDanhmuc(string schemaTable, string propertyMaso, string propertyDiengiai)
        {
            SchemaTable = schemaTable;
            PropertyMaso = propertyMaso;
            PropertyDiengiai = propertyDiengiai;
        }

        public List<T> GetDanhmucs()
        {
            try
            {
                // oid is selected next to the columns so it can land on T when T has a matching
                // property.
                // The catalogue's table is made from its entity first, as its own form makes it.
                new PELBETOR.Adapter.Common.PgCheckType(CmdOver.Current, typeof(T)).CheckPgTable();
                DataTable dt = CmdPgSQL.GetDataTable("SELECT oid, * FROM " + SchemaTable);
                if (dt.IsRowCountGreater0())
                {
                    return dt.ToListByNewtonJson<T>();
                }
                return new List<T>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads on first read, and again on any read where IsNullOrNotAny holds for the cache, so
        /// an empty table is queried on every access.
        /// </summary>
        public List<T> Danhmucs { get { if (fDanhmucs.IsNullOrNotAny()) fDanhmucs = GetDanhmucs(); return fDanhmucs; } }

        public Dictionary<string, T> DicDanhmucs
        {
            get
            {
                // Keys are the string form of each row's PropertyMaso value. Two rows with the
                // same code make ToDictionary throw an ArgumentException.
                if (fDicDanhmucs.IsNullOrNotAny())
                    fDicDanhmucs = Danhmucs.ToDictionary(x => x.GetValueProperty(PropertyMaso).toVString(), y => y);
                return fDicDanhmucs;
            }
        }

        public T GetDanhmuc(string propertyName, string propertyValue)
        {
            // Scans the cached list, comparing the string form of the named property with
            // propertyValue. It returns default(T), which is null since T is a class, when the
            // list fails IsNotNullAndAny.
            return (Danhmucs.IsNotNullAndAny()) ? Danhmucs.Where(x => x.GetValueProperty(propertyName).toVString() == propertyValue).FirstOrNew() : default(T);
        }

        public T GetDanhmuc( string masoValue)
        {
            return (Danhmucs.IsNotNullAndAny()) ? Danhmucs.Where(x => x.GetValueProperty(PropertyMaso).toVString() == masoValue).FirstOrNew() : default(T);
        }

        public string GetDiengiai(string masoValue)
        {
            T ret = GetDanhmuc(masoValue);
            // Returns an empty string when GetDanhmuc yields null.
            return ret.IsNotNull() ? ret.GetValueProperty(PropertyDiengiai).toVString() : "";
        }

    }
}
