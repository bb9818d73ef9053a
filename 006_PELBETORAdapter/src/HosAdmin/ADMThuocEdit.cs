/*
 * Loads the drug catalogue joined with warehouse data, optionally narrowed by the khoaduoc flag of
 * the linked warehouse. It also exposes a list of display names and descriptions for each
 * ClsDMThuoc property. loadData must run before lstDMThuoc holds anything, and each call replaces
 * the list. lstDienGiaiDMThuoc is built from attributes and does not depend on loaded data.
 */
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin.EDMThuocEdit;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ADMThuocEdit
    {
        /// <summary>
        /// TATCA adds no warehouse filter. KHOADUOC keeps warehouses with khoaduoc = 1 and NHATHUOC
        /// keeps those with khoaduoc = 2.
        /// </summary>
        public enum load
        {
            TATCA = 0,
            KHOADUOC = 1,
            NHATHUOC = 2
        }
        public ELogin login = null;
        public ADMThuocEdit(ELogin login)
        {
            this.login = login;
        }
        #region [DATABASE]
        private List<ClsDMThuoc> _lstDMThuoc = null;

        public void loadData(load numLoad)
        {
            _lstDMThuoc = null;
            try
            {
                if (_lstDMThuoc.IsNull())
                {
                    _lstDMThuoc = new List<ClsDMThuoc>();
                    string sql = "";
                    sql += " SELECT      dm.*, dmkho.visa, dmkho.giaxuat,dmkho.bhyt ";
                    sql += " FROM        current.dmthuoc AS dm ";
                    sql += " INNER JOIN  current.dmkho AS dmkho ON dmkho.mahh = dm.mahh ";
                    // Only dmkhocp rows with loai = 1 whose khocp equals the item's makho join. A
                    // drug with no such warehouse is absent, and a drug in several appears once
                    // per matching row.
                    sql += " INNER JOIN  current.dmkhocp AS khocp ON khocp.loai = 1 AND khocp.khocp = dmkho.makho ";
                    // The query has no WHERE clause, so the khoaduoc condition is appended to this
                    // last join's ON clause. For an inner join that narrows the result the same
                    // way a WHERE would.
                    switch (numLoad)
                    {
                        case load.TATCA:
                            break;
                        case load.KHOADUOC:
                            sql += " AND khocp.khoaduoc = 1 ";
                            break;
                        case load.NHATHUOC:
                            sql += " AND khocp.khoaduoc = 2 ";
                            break;
                        default:
                            break;
                    }
                    _lstDMThuoc = CmdPgSQL.GetDataTable(sql).ToList<ClsDMThuoc>();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in mapping rows, is rethrown with a fixed message
                // added through AddString.
                throw ex.AddString("Lỗi lấy danh mục thuốc.");
            }
        }

        public List<ClsDMThuoc> lstDMThuoc
        {
            get
            {
                return _lstDMThuoc;
            }
            set
            {
                _lstDMThuoc = value;
            }
        }

        #region LIST
        private List<ClsDienGiaiDMThuoc> _lstDienGiaiDMThuoc = null;
        public List<ClsDienGiaiDMThuoc> lstDienGiaiDMThuoc
        {
            get
            {
                if (_lstDienGiaiDMThuoc.IsNull())
                {
                    _lstDienGiaiDMThuoc = new List<ClsDienGiaiDMThuoc>();
                    // One entry per public property, in reflection order, pairing the name and the
                    // description from its display attribute.
                    foreach (PropertyInfo p in typeof(ClsDMThuoc).GetProperties())
                    {
                        _lstDienGiaiDMThuoc.Add(new ClsDienGiaiDMThuoc(O.DisplayAttributeOfName(p), O.DisplayAttributeOfDescription(p)));
                    }
                }
                return _lstDienGiaiDMThuoc;
            }
            set
            {
                _lstDienGiaiDMThuoc = value;
            }
        }
        #endregion
        #endregion
    }
}
