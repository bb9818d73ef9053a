/*
 * Reads surgery team rows for a report period from PostgreSQL, keeping only rows whose
 * ek.phauthuat is 1 or 2 and whose loai is CHINH in any letter case. It then links each row to the
 * same staff member's previous row and shows the result in a banded grid. loadData fills
 * lstEkippt, which the three filtered list properties read. toBandView binds whatever data source
 * it is given, such as one of those lists.
 */
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosAdmin.ENVPhauThuat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.ClsPostgres;
using static PELBETOR.Common.O;
using static PELBETOR.Common.ClsExtensionMethods;
namespace PELBETOR.Adapter.HosAdmin
{
    public class ANVPhauThuat
    {
        public ELogin login = null;
        public Ekippt ekippt = null;
        /// <summary>
        /// Stays null until loadData runs. It is set back to null at the start of every load.
        /// </summary>
        public List<Ekippt> lstEkippt = null;
        public ANVPhauThuat(ELogin login)
        {
            this.login = login;
            ekippt = new Ekippt();
        }
        /// <summary>
        /// Uses the report period held on the login passed to the constructor.
        /// </summary>
        public string xSQLEkippt()
        {
            return xSQLEkippt(login.timeBC);
        }
        /// <summary>
        /// Builds the query only; nothing runs here. The period filter comes from eTimeBC on
        /// pt.ngaygiobd, pt.thangkt and pt.namkt. The LEFT JOINs keep a team row even when no
        /// staff, catalog, patient or ttcon row matches, leaving those columns null. If several
        /// ttcon rows match a patient and record, the team row appears once per match.
        /// </summary>
        private string xSQLEkippt(ETimeBC eTimeBC)
        {
            try
            {
                var s = $" SELECT  ek.manv, ek.loai, " +
                    $"         pt.macls, pt.ngaygiobd, pt.ngaygiokt, pt.mabn, pt.makb, pt.maba, pt.madv, pt.id, " +
                    $"         nv.holot||' '||nv.ten AS hotennv, " +
                    $"         dmcls.tencls , bn.holot||' '||bn.ten AS hotenbn, dmcls.kho, " +
                    $"         ttcon.ngaysinh, " +
                    $"         '' AS chuan_sql " +
                    $" FROM current.ekippt AS ek " +
                    $" INNER JOIN current.phauthuat AS pt ON pt.id = ek.id " +
                    $"     AND {eTimeBC.xCreateConditionLoaiBC("pt.ngaygiobd", "pt.thangkt", "pt.namkt")} " +
                    $" LEFT JOIN current.dmnhanvien AS nv ON nv.manv = ek.manv " +
                    $" LEFT JOIN current.dmcls AS dmcls ON dmcls.macls = pt.macls " +
                    $" LEFT JOIN current.dmbenhnhan AS bn ON bn.mabn = pt.mabn " +
                    $" LEFT JOIN current.ttcon AS ttcon ON ttcon.mabnme = pt.mabn AND ttcon.mabame = pt.maba " +
                    $" WHERE   ek.phauthuat IN (1,2) " +
                    $"     AND UPPER(ek.loai) = 'CHINH' ";
                return s;
            }
            catch (Exception ex)
            {
                // Wraps the error with this method's identity before rethrowing.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Each of these properties builds a new list on every read. When nothing is loaded they
        /// return an empty list, never null.
        /// </summary>
        public List<Ekippt> lstEkippt_PT => (lstEkippt.IsNotNull() && lstEkippt.Count > 0) ?
            lstEkippt.Where(x => x.Kho.forceEqual("PT")).ToList() : new List<Ekippt>();
        public List<Ekippt> lstEkippt_TT => (lstEkippt.IsNotNull() && lstEkippt.Count > 0) ?
            lstEkippt.Where(x => x.Kho.forceEqual("TT")).ToList() : new List<Ekippt>();
        /// <summary>
        /// Keeps rows for which ".PT.TT.".forceContains(Kho) is false.
        /// </summary>
        public List<Ekippt> lstEkippt_Khac => (lstEkippt.IsNotNull() && lstEkippt.Count > 0) ?
            lstEkippt.Where(x => ".PT.TT.".forceContains(x.Kho).IsFasle()).ToList() : new List<Ekippt>();
        public void loadData(ETimeBC eTimeBC)
        {
            try
            {
                // Clearing first means that if the query throws, the previous period's rows are
                // not left behind.
                lstEkippt = null;
                // Sorting by manv and then by start time puts each staff member's rows next to
                // each other in time order. The loop below depends on this to find the "previous"
                // row.
                lstEkippt = CmdPgSQL.GetDataTable(xSQLEkippt(eTimeBC)).ToList<Ekippt>().OrderBy(x => x.manv).ThenBy(x => x.ngaygiobd).ToList();
                if (lstEkippt.IsNotNull() && lstEkippt.Count > 0)
                {
                    for (int i = 0; i < lstEkippt.Count; i++)
                    {
                        // The first row of the list, and the first row of each new manv, has no
                        // predecessor. It gets an empty Ekippt and sophut -1 as a marker.
                        if (i == 0)
                        {

                            lstEkippt[i].LanTruoc = new Ekippt();
                            lstEkippt[i].sophut = -1;
                        }
                        else
                        {
                            if (lstEkippt[i].manv.forceEqual(lstEkippt[i - 1].manv).IsFasle())
                            {
                                lstEkippt[i].LanTruoc = new Ekippt();
                                lstEkippt[i].sophut = -1;
                            }
                            else
                            {
                                // The predecessor is simply the row just before this one in sort
                                // order, so it belongs to the same staff member.
                                lstEkippt[i].LanTruoc = lstEkippt[i - 1] == null ? new Ekippt() : lstEkippt[i - 1];
                                // Minutes from the previous start to this start, read back through
                                // ngaygiobd_LanTruoc. For example, 08:00 then 09:30 gives 90. Two
                                // rows with the same start time give 0.
                                lstEkippt[i].sophut = (lstEkippt[i].ngaygiobd - lstEkippt[i].ngaygiobd_LanTruoc.toDateTime()).TotalMinutes.toDecimal();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Lays out the grid columns and then places the grid inside pParentControl. The columns
        /// are: staff code and name, the previous procedure, the current procedure, the minute gap,
        /// and cungbenhnhan.
        /// </summary>
        public void toBandView(Control pParentControl, object objDataSource)
        {
            // This instance is only used so that nameOf can turn property expressions into the
            // column field names.
            Ekippt objName = new Ekippt();
            PELBETORBandedGridView pelbeTorBandedGridView = new PELBETORBandedGridView(objDataSource);
            pelbeTorBandedGridView.AddGridBand("Mã NV", new List<string>[] { new List<string> { "", nameOf(() => objName.manv) } });
            pelbeTorBandedGridView.AddGridBand("Họ tên", new List<string>[] { new List<string> { "", nameOf(() => objName.hotennv) } });
            // Each inner list is a sub-column caption paired with the bound property name.
            // Single-column bands use an empty caption.
            pelbeTorBandedGridView.AddGridBand("LẦN THỰC HIỆN TRƯỚC",
                new List<string>[] { new List<string> { "Mã CLS", nameOf(() => objName.macls_LanTruoc) },
                                 new List<string> { "Tên CLS", nameOf(() => objName.tencls_LanTruoc) } ,
                                 new List<string> { "Mã BN", nameOf(() => objName.mabn_LanTruoc) } ,
                                 new List<string> { "Mã KB", nameOf(() => objName.makb_LanTruoc) } ,
                                 new List<string> { "Mã BA", nameOf(() => objName.maba_LanTruoc) } ,
                                 new List<string> { "Bệnh nhân", nameOf(() => objName.hotenbn_LanTruoc) } ,
                                 new List<string> { "Giờ BĐ", nameOf(() => objName.ngaygiobd_LanTruoc) } ,
                                 new List<string> { "Giờ KT", nameOf(() => objName.ngaygiokt_LanTruoc) } ,
                                 new List<string> { "Ngày sinh con", nameOf(() => objName.ngaysinh_LanTruoc) } }
                );
            pelbeTorBandedGridView.AddGridBand("THỰC HIỆN HIỆN TẠI",
                new List<string>[] { new List<string> { "Mã CLS", nameOf(() => objName.macls) },
                                 new List<string> { "Tên CLS", nameOf(() => objName.tencls) } ,
                                 new List<string> { "Mã BN", nameOf(() => objName.mabn) } ,
                                 new List<string> { "Mã KB", nameOf(() => objName.makb) } ,
                                 new List<string> { "Mã BA", nameOf(() => objName.maba) } ,
                                 new List<string> { "Bệnh nhân", nameOf(() => objName.hotenbn) } ,
                                 new List<string> { "Giờ BĐ", nameOf(() => objName.ngaygiobd) } ,
                                 new List<string> { "Giờ KT", nameOf(() => objName.ngaygiokt) } ,
                                 new List<string> { "Ngày sinh con", nameOf(() => objName.ngaysinh) } }
            );
            // Shows -1 where the row has no predecessor for the same staff member.
            pelbeTorBandedGridView.AddGridBand("Số phút cách nhau", new List<string>[] { new List<string> { "", nameOf(() => objName.sophut) } });
            pelbeTorBandedGridView.AddGridBand("Trùng bệnh nhân", new List<string>[] { new List<string> { "", nameOf(() => objName.cungbenhnhan) } });
            pelbeTorBandedGridView.showTo(pParentControl);
        }

    }
}
