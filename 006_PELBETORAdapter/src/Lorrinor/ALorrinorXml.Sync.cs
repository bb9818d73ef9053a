/*
 * Assembles and sends patient data packages and reads sync bookkeeping tables.
 * loadDataAndGuibandau reads patients from PostgreSQL, builds a package with loadXmlLorrinor and
 * sends it. CreateGoidulieuSync turns a patient list into a sync package: SyncInsert patients add
 * their first Benh_nhan, and SyncUpdate patients that differ add changed records and the keys of
 * deleted ones. LoadLogSync and LoadLastSync return whole tables from the fhisync connection,
 * sorted by date. lstDiaPhuong546 loads a lookup list on first read and caches it, and MapExcel is
 * a plain data holder.
 */
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.DataTransferLib;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.Enum.Lorrinor.LorrinorXmlArv;
using PELBETOR.Entity.current;
using PELBETOR.Entity.Lorrinor.XmlArv;
using PELBETOR.Entity.lorrinor;
using PELBETOR.XForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Windows.Forms;
using XmlArv = PELBETOR.Entity.Enum.Lorrinor.LorrinorXmlArv.v_Xml;
using LinqList = PELBETOR.Common.ClsList;
using RestSharp;

namespace PELBETOR.Adapter.Lorrinor
{
    #region ====== class ALorrinorXml config ======
    public partial class ALorrinorXml
    {
        #region ====== loadDataAndGuibandau config ======
        /// <summary>
        /// Sends the initial package for the patients read by xSQLDSBenhNhan over the working-date
        /// range from HisObj. Nothing is sent when the query returns no patients or loadXmlLorrinor
        /// returns null. Errors are only logged, not rethrown, so the caller gets no failure
        /// signal; the send result is also not used.
        /// </summary>
        public void loadDataAndGuibandau()
        {
            try
            {

                var table = CmdPgSQL.GetDataTable(xSQLDSBenhNhan());
                var dsBenhNhan = table.ToList<Entity.Lorrinor.Other.BenhNhan>();
                if (dsBenhNhan.IsNotNullAndAny())
                {

                    var goiDulieu = loadXmlLorrinor(dsBenhNhan, HisObj.MinNgayInNgayLV, HisObj.MaxNgayInNgayLV);
                    if (goiDulieu.IsNotNull())
                    {

                        var result = SendXml.sendGoidulieuKCBBanDauSync(goiDulieu);

                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());

            }
        }

        #endregion

        #region ====== CreateGoidulieuSync config ======
        /// <summary>
        /// Returns null for a null or empty list. Otherwise the package header gets empty strings
        /// and the current time for all three dates, and the lists are filled from the input
        /// patients in their input order.
        /// </summary>
        public Goi_du_lieu_kcb_sync CreateGoidulieuSync(List<Entity.Lorrinor.Other.BenhNhan> lstBenhNhan)
        {
            try
            {
                if (lstBenhNhan.IsNullOrNotAny())
                    return null;

                //-----
                var goidulieuSync = new Entity.Lorrinor.XmlArv.Goi_du_lieu_kcb_sync("", "", DateTime.Now, DateTime.Now, DateTime.Now);
                // The whole input list is attached, including patients that add nothing to the
                // update or delete sections.
                goidulieuSync.DSBenhNhan = lstBenhNhan;

                // Thêm mới bệnh nhân sync
                var lstSyncInsert = lstBenhNhan.Where(x => x.VBenhNhanSync == v_BenhNhanSync.SyncInsert);
                // Each insert patient adds only the first entry of its current initial-data
                // patient list, as the same object. If that list is empty, First throws, and the
                // exception ends in the catch below.
                if (lstSyncInsert.IsNotNullAndAny())
                    lstSyncInsert.ForEachIfNotNull(x => goidulieuSync.Du_lieu_cap_nhat.Ds_benh_nhan.Benh_nhan.Add(x.current.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.First()));

                // Cập nhật bệnh nhân sync
                var lstSyncUpdate = lstBenhNhan.Where(x => x.VBenhNhanSync == v_BenhNhanSync.SyncUpdate && x.IsDiff);
                if (lstSyncUpdate.IsNotNullAndAny())
                {
                    lstSyncUpdate.ForEachIfNotNull(x =>
                    {
                        // Bệnh nhân
                        if (x.IsDiff_BenhNhan)
                        {
                            // Unlike the insert path, which adds the object itself, this adds the
                            // result of serializing the patient to JSON and deserializing it back.
                            var benhNhan = x.current.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.First().ToJsonNewtonSerializeWithIgnoreNotSystemProperty().ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<Benh_nhan>();
                            goidulieuSync.Du_lieu_cap_nhat.Ds_benh_nhan.Benh_nhan.Add(benhNhan);
                        }

                        // Bệnh án
                        if (x.IsDiff_BenhAn)
                        {
                            // The record goes into its own Ds_benh_an list. A patient flagged only
                            // by IsDiff_BenhAn therefore adds a Benh_an with no matching Benh_nhan
                            // entry.
                            var benhAn = x.current.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.First().Benh_an.ToJsonNewtonSerializeWithIgnoreNotSystemProperty().ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<Benh_an>();
                            goidulieuSync.Du_lieu_cap_nhat.Ds_benh_an.Benh_an.Add(benhAn);
                        }

                        // Sửa: Đợt điều trị
                        if (x.IsEdit_DSDotdieutri)
                            goidulieuSync.Du_lieu_cap_nhat.Ds_dot_dieu_tri.Dot_dieu_tri.AddRange(x.LstEditDotdieutri);

                        // Xóa: Đợt điều trị
                        if (x.IsDelete_DSDotdieutri)
                            goidulieuSync.Du_lieu_xoa.Ds_ma_dot_dieu_tri.Ma_dot_dieu_tri.forceAddRange(x.LstDeleteDotdieutri.Select(y => y.Ma_dot_dieu_tri));

                        // Sửa: Lần khám
                        if (x.IsEdit_DSLankham)
                            goidulieuSync.Du_lieu_cap_nhat.Ds_lan_kham.Lan_kham.AddRange(x.LstEditLankham);

                        // Xóa: Lần khám
                        if (x.IsDelete_DSLankham)
                            goidulieuSync.Du_lieu_xoa.Ds_ma_lk.Ma_lk.forceAddRange(x.LstDeleteLankham.Select(y => y.Ma_lk));

                        // Sửa: Tiền sử bệnh gd
                        if (x.IsEdit_DSTiensubenhgd)
                            goidulieuSync.Du_lieu_cap_nhat.Ds_tien_su_benh_gd.Tien_su_benh_gd.AddRange(x.LstEditTiensubenhgd);

                        // Xóa: Tiền sử bệnh gd
                        if (x.IsDelete_DSTiensubenhgd)
                            goidulieuSync.Du_lieu_xoa.Ds_ma_tien_su_benh_gd.Id.forceAddRange(x.LstDeleteTiensubenhgd.Select(y => y.Id));

                        // Sửa: Xử trí
                        if (x.IsEdit_DSXutri)
                            goidulieuSync.Du_lieu_cap_nhat.Ds_xu_tri.Xu_tri.AddRange(x.LstEditXutri);

                        // Xóa: Xử trí
                        if (x.IsDelete_DSXutri)
                            goidulieuSync.Du_lieu_xoa.Ds_ma_xu_tri.Id.forceAddRange(x.LstDeleteXutri.Select(y => y.Id));
                    });
                }

                return goidulieuSync;
            }
            catch (Exception ex)
            {
                // Unlike loadDataAndGuibandau, a failure here is logged together with the input
                // list and then thrown to the caller.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod(),
                    lstBenhNhan);

            }
        }
        #endregion

        /// <summary>
        /// The first read runs findList and stores the result in m_lstDiaPhuong546, and later reads
        /// return that cached list. If findList returns null, the query runs again on the next
        /// read.
        /// </summary>
        public List<dmdiaphuongcv546_2015> lstDiaPhuong546
        {
            get
            {
                if (m_lstDiaPhuong546.IsNull())
                    m_lstDiaPhuong546 = findEntity.findList<dmdiaphuongcv546_2015>();

                return m_lstDiaPhuong546;
            }
        }

        #region ====== loadLogSync config ======
        /// <summary>
        /// Reads every row of the log-sync table through CmdOver.fhisync, with no filter, ordered
        /// by date ascending because no direction is given.
        /// </summary>
        public List<lorrinor_logsync> LoadLogSync()
        {
            try
            {
                var item = new lorrinor_logsync();

                // Store Query
                var strQuery = "SELECT * FROM {0} ORDER BY {1} ".toVFormat(
                    item.OfTable(),
                    item.OfName(x => x.date));

                var table = CmdOver.fhisync.GetDataTable(strQuery);
                var dsLogSync = table.ToListEntity<lorrinor_logsync>();

                return dsLogSync;
            }
            catch (Exception ex)
            {
                // Errors are logged and thrown, so callers see the failure.
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());

            }
        }
        /// <summary>
        /// Returns all rows of the sync table, not only the latest, sorted ascending by
        /// lastdatesync. A caller that wants the most recent sync must take the last element.
        /// </summary>
        public List<lorrinor_sync> LoadLastSync()
        {
            try
            {
                var item = new lorrinor_sync();

                // Store Query
                var strQuery = "SELECT * FROM {0} ORDER BY {1} ".toVFormat(
                    item.OfTable(),
                    item.OfName(x => x.lastdatesync));

                var table = CmdOver.fhisync.GetDataTable(strQuery);
                var dsLogSync = table.ToListEntity<lorrinor_sync>();

                return dsLogSync;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new System.Diagnostics.StackFrame().GetMethod());

            }
        }
        #endregion

    }
    #endregion

    #region ====== class MapExcel config ======
    /// <summary>
    /// Holds one mapping row: a table name and XML column paired with an Excel column and its
    /// ordinal. No logic uses it here.
    /// </summary>
    public class MapExcel
    {
        public string TableName { get; set; }
        public string XmlCol { get; set; }
        public int ExcelSetOrdinal { get; set; }
        public string ExcelCol { get; set; }
    }
    #endregion
}
