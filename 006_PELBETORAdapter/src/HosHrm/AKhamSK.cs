/*
 * Builds a PostgreSQL query for health-check registrations and turns its rows into
 * per-registration summaries. The query joins registrations with a category table limited to bhyt
 * = 4, the patient table, imaging and lab result tables with their service catalog, and staff
 * matched by name. loadData runs the query, maps rows to dschitiet, then groups them by
 * registration into two summary lists. The entity instances made in the constructor supply table
 * and column names to the query, and login.timeBC supplies the period filter, so both must be in
 * place before loadData.
 */
using PELBETOR.Entity;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosHrm.KhamSK;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using Npgsql;

namespace PELBETOR.Adapter.HosHrm
{
  public class AKhamSK
  {
    public psdangky psdangky { get; set; }
    public pskhamha pskhamha { get; set; }
    public psmotaxn psmotaxn { get; set; }
    public dmcls dmcls { get; set; }
    public ELogin login = null;
    /// <summary>
    /// Stores the login for its period settings and creates the entity instances that xSQLKhamSK
    /// reads table and column names from.
    /// </summary>
    public AKhamSK(ELogin login)
    {
      this.login = login;
      psdangky = new psdangky();
      pskhamha = new pskhamha();
      psmotaxn = new psmotaxn();
      dmcls = new dmcls();
      dstonghop = new dstonghop();
      dschitiet = new dschitiet();
    }

    /// <summary>
    /// Returns the SQL text only and does not run it. Every LEFT JOIN can multiply rows: a
    /// registration with 2 imaging rows and 3 lab rows gives 6 detail rows, which loadData folds
    /// back together by grouping.
    /// </summary>
    public string xSQLKhamSK()
    {
      try
      {
        var xSQL = "";
        xSQL += " SELECT  dk.mabn, dk.makb, ";
        xSQL += "         bn.holot||' '||bn.ten AS hoten, ";
        xSQL += "         CASE WHEN bn.gioitinh = 1 THEN 'Nam' ELSE 'Nữ' END AS gioitinh, bn.ngaysinh, ";
        // Aliases are the entity property names, so the columns line up with the dschitiet
        // properties that ToList fills.
        xSQL += "         dk.{0} AS {0}, ".toVFormat(O2.nameOf(psdangky, x => psdangky.chieucao));
        xSQL += "         dk.{0} AS {0}, ".toVFormat(O2.nameOf(psdangky, x => psdangky.cannang));
        xSQL += "         dk.{0} AS {0}, ".toVFormat(O2.nameOf(psdangky, x => psdangky.mach));
        xSQL += "         dk.{0} AS {0}, ".toVFormat(O2.nameOf(psdangky, x => psdangky.huyetap));
        xSQL += "         dk.{0} AS {0}, ".toVFormat(O2.nameOf(psdangky, x => psdangky.madvhd));
        xSQL += "         khamha.{0} AS {0}, ".toVFormat(O2.nameOf(pskhamha, x => pskhamha.ketluan_plaintext));
        xSQL += "         khamxn.{0} AS {0}, ".toVFormat(O2.nameOf(psmotaxn, x => psmotaxn.ketqua));
        // Both catalog joins yield a tencls column, so the ha_ and xn_ prefixes keep the imaging
        // and lab names apart.
        xSQL += "         hacls.{0} AS ha_{0}, ".toVFormat(O2.nameOf(dmcls, x => dmcls.tencls));
        xSQL += "         xncls.{0} AS xn_{0}, ".toVFormat(O2.nameOf(dmcls, x => dmcls.tencls));
        // COALESCE turns a missing imaging or lab row into an empty code rather than null, so the
        // code comparisons in loadData see ''.
        xSQL += "        COALESCE(khamha.macls,'') AS ha_macls, ";
        xSQL += "        COALESCE(khamxn.macls,'') AS xn_macls, ";
        xSQL += "         nv.manv AS manv_goiy, ";
        xSQL += "         '' AS chuan_sql ";
        xSQL += " FROM {0} AS dk ".toVFormat(O.OfTable(psdangky));
        xSQL += " INNER JOIN {0} AS dt ".toVFormat(O.OfTable(O.newOf<dmdoituong>()));
        xSQL += "     ON dk.madt = dt.madt ";
        // Only registrations whose category row has bhyt = 4 are kept.
        xSQL += "     AND dt.bhyt = 4 ";
        xSQL += " INNER JOIN {0} AS bn ".toVFormat(O.OfTable(O.newOf<dmbenhnhan>()));
        xSQL += "     ON bn.mabn = dk.mabn ";
        xSQL += " LEFT JOIN {0} AS khamha ".toVFormat(O.OfTable(O.newOf<pskhamha>()));
        xSQL += "     ON khamha.mabn = dk.mabn AND khamha.makb = dk.makb ";
        xSQL += " LEFT JOIN {0} AS hacls ".toVFormat(O.OfTable(O.newOf<dmcls>()));
        xSQL += "     ON hacls.macls = khamha.macls";
        xSQL += " LEFT JOIN {0} AS khamxn ".toVFormat(O.OfTable(O.newOf<psmotaxn>()));
        xSQL += "     ON khamxn.mabn = dk.mabn AND khamxn.makb = dk.makb ";
        xSQL += " LEFT JOIN {0} AS xncls ".toVFormat(O.OfTable(O.newOf<dmcls>()));
        xSQL += "     ON xncls.macls = khamxn.macls";
        // Staff are matched by case-insensitive family and given name. A patient whose name
        // matches two staff rows gets every detail row doubled with different manv_goiy values,
        // which then form separate groups.
        xSQL += " LEFT JOIN current.dmnhanvien AS nv ";
        xSQL += "     ON UPPER(nv.holot) = UPPER(bn.holot) AND UPPER(nv.ten) = UPPER(bn.ten) ";
        // 1 = 1 lets the period condition that follows begin with AND.
        xSQL += " WHERE 1 = 1 ";
        // login.timeBC builds the period filter from the registration date, month and year
        // columns.
        xSQL += "     AND {0} ".toVFormat(login.timeBC.xCreateConditionLoaiBC("dk.ngaydk", "dk.thangkt", "dk.namkt"));
        return xSQL;
      }
      catch (Exception ex)
      {
        // Rethrows the error wrapped with the current method taken from the stack frame.
        throw ex.newException(new StackFrame().GetMethod());
      }
    }

    public dstonghop dstonghop { get; set; }
    public dschitiet dschitiet { get; set; }
    public List<dschitiet> lstChiTiet { get; set; }
    public List<dstonghop> lstTongHop { get; set; }
    public List<dstonghop_selnerix> lstTongHopSelneRix { get; set; }

    public List<dschitiet> loadData(Form parentForm = null)
    {
      try
      {
        // Clearing all three lists first means a failed query or mapping leaves them null instead
        // of holding the previous results.
        lstChiTiet = null;
        lstTongHop = null;
        lstTongHopSelneRix = null;
        DataTable dt = CmdPgSQL.GetDataTable(xSQLKhamSK());
        lstChiTiet = dt.ToList<dschitiet>();
        if (lstChiTiet.IsNotNull() && lstChiTiet.Count > 0)
        {
          // Groups on every per-registration field. ketqua_ha joins distinct "name:conclusion"
          // pairs with a newline and dash and puts a header in front. Two rows with the same
          // imaging name and conclusion become one entry. ketqua_xn keeps only lab rows that have
          // both a name and a result.
          lstTongHop = lstChiTiet
            .GroupBy(x => new { x.mabn, x.makb, x.hoten, x.gioitinh, x.cannang, x.huyetap, x.chieucao, x.mach, x.madvhd, x.manv_goiy, x.ngaysinh })
            .Select(grp => new dstonghop
            {
              mabn = grp.Key.mabn,
              makb = grp.Key.makb,
              hoten = grp.Key.hoten,
              gioitinh = grp.Key.gioitinh,
              cannang = grp.Key.cannang,
              huyetap = grp.Key.huyetap,
              chieucao = grp.Key.chieucao,
              mach = grp.Key.mach,
              madvhd = grp.Key.madvhd,
              manv_goiy = grp.Key.manv_goiy,
              ngaysinh = grp.Key.ngaysinh,
              ketqua_ha = grp.Where(x => x.ha_tencls.IsNotEmpty()).Select(x => x.ha_tencls + ":" + x.ketluan_plaintext).Distinct().toJoin("\n - ").addPrefixString("[KẾT QUẢ CĐHA]\n - ", false),
              ketqua_xn = grp.Where(x => x.xn_tencls.IsNotEmpty() && x.ketqua.IsNotEmpty()).Select(x => x.xn_tencls + ":" + x.ketqua).Distinct().toJoin("\n - ").addPrefixString("[KẾT QUẢ XÉT NGHIỆM]\n - ", false)
            })
            .ToList();
          // Uses the same grouping as lstTongHop. The birth year goes into nam_namsinh or
          // nu_namsinh depending on the gender text from the query. Each lab column takes the
          // distinct results of rows whose lab code equals the given code, compared
          // case-insensitively, joined with a null separator.
          lstTongHopSelneRix = lstChiTiet
              .GroupBy(x => new { x.mabn, x.makb, x.hoten, x.gioitinh, x.cannang, x.huyetap, x.chieucao, x.mach, x.madvhd, x.manv_goiy, x.ngaysinh })
              .Select(grp => new dstonghop_selnerix
              {
                mabn = grp.Key.mabn,
                makb = grp.Key.makb,
                hoten = grp.Key.hoten,
                gioitinh = grp.Key.gioitinh,
                nam_namsinh = grp.Key.gioitinh.EqualsIgnoreCase("Nam") ? grp.Key.ngaysinh.toDateTime().Year.toVString() : "",
                nu_namsinh = grp.Key.gioitinh.EqualsIgnoreCase("Nữ") ? grp.Key.ngaysinh.toDateTime().Year.toVString() : "",
                an10 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("AN10")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                an08 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("an08")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                hb07 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("hb07")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                an09 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("an09")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                xe12 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("xe12")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                xe13 = grp.Where(x => x.xn_macls.EqualsIgnoreCase("xe13")).newIfNull().Select(x => x.ketqua).Distinct().toJoin(null).toVString(),
                cannang = grp.Key.cannang,
                huyetap = grp.Key.huyetap,
                chieucao = grp.Key.chieucao,
                mach = grp.Key.mach,
                madvhd = grp.Key.madvhd,
                manv_goiy = grp.Key.manv_goiy,
                ngaysinh = grp.Key.ngaysinh,
                ketqua_ha = grp.Where(x => x.ha_tencls.IsNotEmpty()).Select(x => x.ha_tencls + ":" + x.ketluan_plaintext).Distinct().toJoin("\n - ").addPrefixString("[KẾT QUẢ CĐHA]\n - ", false),
                ketqua_xn = grp.Where(x => x.xn_tencls.IsNotEmpty() && x.ketqua.IsNotEmpty()).Select(x => x.xn_tencls + ":" + x.ketqua).Distinct().toJoin("\n - ").addPrefixString("[KẾT QUẢ XÉT NGHIỆM]\n - ", false)
              })
              .ToList();
        }

        // Returns the detail rows. The two summary lists are read from their properties and stay
        // null when the query returns no rows.
        return lstChiTiet;
      }
      catch (Exception ex)
      {
        throw ex.newException(new StackFrame().GetMethod());
      }
    }
  }
}
