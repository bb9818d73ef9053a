/*
 * Holds one patient's fields together with two JSON snapshots of that patient's data, the current
 * one and the one last sent, and compares them. The current and lastSync properties deserialize
 * these snapshots into Goi_du_lieu_kcb objects on every read, and VBenhNhanSync classifies the
 * pair as None, New, Delete or Edit. Only in the Edit case do fCurrentBenhNhan and
 * fLastSyncBenhNhan yield the first patient of each snapshot. GetDiffCurrentVsLastSync must run
 * before the diff properties are read: it resets the flags, then fills the JSON strings, typed
 * lists and flags for the patient, the record and four child lists, and finally sets IsDiff.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.Lorrinor.XmlArv;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.Entity.Lorrinor.Other
{
    public class BenhNhan
    {
        public BenhNhan() { }

        /// <summary>
        /// mã bệnh nhân - mabn = mã số BHYT
        /// </summary>
        public string mabn { get; set; }

        /// <summary>
        /// Mã số ARV
        /// </summary>
        public string maba_arv { get; set; }

        /// <summary>
        /// Họ lót bệnh nhân
        /// </summary>
        public string holot { get; set; }

        /// <summary>
        /// Tên bệnh nhân
        /// </summary>
        public string ten { get; set; }

        /// <summary>
        /// Mã địa chỉ xã nơi đăng ký
        /// </summary>
        public string maxa { get; set; }

        /// <summary>
        /// Tên xã
        /// </summary>
        public string tenxa { get; set; }

        /// <summary>
        /// Mã huyện
        /// </summary>
        public string mahuyen { get; set; }

        /// <summary>
        /// Tên huyện
        /// </summary>
        public string tenhuyen { get; set; }

        /// <summary>
        /// Mã tỉnh
        /// </summary>
        public string matinh { get; set; }

        /// <summary>
        /// Tên tỉnh
        /// </summary>
        public string tentinh { get; set; }

        /// <summary>
        /// Địa chỉ chi tiết nơi đăng ký
        /// </summary>
        public string diachi { get; set; }

        /// <summary>
        /// mã xã nơi tạm trú
        /// </summary>
        public string maxa546 { get; set; }

        /// <summary>
        /// mã huyện
        /// </summary>
        public string mahuyen546 { get; set; }

        /// <summary>
        /// mã Tỉnh
        /// </summary>
        public string matinh546 { get; set; }

        /// <summary>
        /// Json hiện tại của bệnh nhân bên Am hos
        /// </summary>
        public string json_current { get; set; }

        /// <summary>
        /// Json lần sau gửi trung tâm arv. nếu nếu thì thì là mới
        /// </summary>
        public string json_lastsend { get; set; }

        /// <summary>
        /// Trả về thông tin bệnh nhân hiện tại ở Hkhoan Am hos.
        /// </summary>
        public Goi_du_lieu_kcb current
        {
            get
            {
                // An empty json_current gives null rather than an empty object, and VBenhNhanSync
                // reads that null as the patient being absent from the current data. Each read
                // deserializes again, so every call returns a new object and edits made to it are
                // not kept.
                if (this.json_current.IsNotEmpty())
                {
                    var jsonCurrent = this.json_current.ToJsonNewtonDeSerialize<Goi_du_lieu_kcb>();

                    return jsonCurrent;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Trả về thông tin bệnh nhân lần sử đồng bộ lần cuối ở Hkhoan Am hos.
        /// </summary>
        public Goi_du_lieu_kcb lastSync
        {
            get
            {
                // Same rule as current, applied to json_lastsend: empty gives null, which
                // VBenhNhanSync reads as never having been sent.
                if (this.json_lastsend.IsNotEmpty())
                {
                    var jsonlastSync = this.json_lastsend.ToJsonNewtonDeSerialize<Goi_du_lieu_kcb>();

                    return jsonlastSync;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Neither snapshot gives None, only the last-sent one gives Delete, only the current one
        /// gives New, and both give Edit. Each check reads the properties again, so both JSON
        /// strings are deserialized several times per call.
        /// </summary>
        public v_BenhNhanSync VBenhNhanSync
        {
            get
            {
                if (lastSync.IsNull() && current.IsNull()) return v_BenhNhanSync.None;

                if (lastSync.IsNotNull() && current.IsNull()) return v_BenhNhanSync.Delete;

                if (lastSync.IsNull() && current.IsNotNull()) return v_BenhNhanSync.New;

                // Reached only when both snapshots deserialize to non-null objects.
                return v_BenhNhanSync.Edit;
            }
        }

        /// <summary>
        /// Yields the first Benh_nhan of the current snapshot only in the Edit state and null
        /// otherwise; Du_lieu_ban_dau, Ds_benh_nhan and Benh_nhan are dereferenced without null
        /// checks.
        /// </summary>
        private Benh_nhan fCurrentBenhNhan
        {
            get
            {
                if (this.VBenhNhanSync == v_BenhNhanSync.Edit)
                    return this.current.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.FirstOrNew();
                return null;
            }
        }

        /// <summary>
        /// Mirror of fCurrentBenhNhan for the last-sent snapshot; null in every state other than
        /// Edit.
        /// </summary>
        private Benh_nhan fLastSyncBenhNhan
        {
            get
            {
                if (this.VBenhNhanSync == v_BenhNhanSync.Edit)
                    return this.lastSync.Du_lieu_ban_dau.Ds_benh_nhan.Benh_nhan.FirstOrNew();
                return null;
            }
        }

        /// <summary>
        /// đánh dấu giá trị khác biệt giữa lần importX gần nhất và lần hiện tại.
        /// <para></para>
        /// <para>IsDiff_BenhNhan</para>
        /// <para>IsDiff_BenhAn</para>
        /// <para>IsDiff_Ds_dot_dieu_tri</para>
        /// <para>IsDiff_Ds_xu_tri</para>
        /// </summary>
        public void GetDiffCurrentVsLastSync()
        {
            // Outputs are cleared first, so an early return or a run with no change leaves no
            // result from an earlier call; the public Lst lists are not cleared here and keep what
            // an earlier call set.
            DiffJson_BenhNhan = "";
            DiffJson_BenhAn = "";
            DiffJson_DS_Dot_dieu_tri_Edit = "";
            DiffJson_DS_Dot_dieu_tri_Delete = "";
            DiffJson_DS_Xu_tri_Edit = "";
            DiffJson_DS_Xu_tri_Delete = "";
            IsDelete_DSDotdieutri = false;
            IsEdit_DSDotdieutri = false;
            IsDelete_DSDotdieutri = false;
            IsDelete_DSLankham = false;
            IsDelete_DSTiensubenhgd = false;
            IsDelete_DSXutri = false;
            IsDiff = false;
            IsDiff_BenhAn = false;
            IsDiff_BenhNhan = false;
            IsEdit_DSDotdieutri = false;
            IsEdit_DSLankham = false;
            IsEdit_DSTiensubenhgd = false;
            IsEdit_DSXutri = false;
            // In any state other than Edit fLastSyncBenhNhan is null, so the method stops here
            // with every flag false.
            if (this.fLastSyncBenhNhan.IsNull() || this.fLastSyncBenhNhan.IsNull()) return;
            // The two patients are compared as whole serialized strings; any text difference marks
            // the patient as changed and keeps the current JSON.
            string DiffCurrentBenhNhan = this.fCurrentBenhNhan.ToJsonNewtonSerializeWithIgnoreNotSystemProperty();
            string DiffLastBenhNhan = this.fLastSyncBenhNhan.ToJsonNewtonSerializeWithIgnoreNotSystemProperty();
            if (DiffCurrentBenhNhan != DiffLastBenhNhan)
            {
                DiffJson_BenhNhan = DiffCurrentBenhNhan;
                IsDiff_BenhNhan = true;
                // The pair is stored in order: current patient first, last-sent patient second.
                LstDiffBenhNhan = new List<Benh_nhan>();
                LstDiffBenhNhan.Add(this.fCurrentBenhNhan);
                LstDiffBenhNhan.Add(this.fLastSyncBenhNhan);
            }
            var DiffCurrentBenhAn = this.fCurrentBenhNhan.Benh_an.ToJsonNewtonSerializeWithIgnoreNotSystemProperty();
            var DiffLastBenhAn = this.fLastSyncBenhNhan.Benh_an.ToJsonNewtonSerializeWithIgnoreNotSystemProperty();
            // Benh_an is compared through forceEqualNullDateJson rather than the plain string
            // inequality used for the patient itself.
            if (DiffCurrentBenhAn.forceEqualNullDateJson(DiffLastBenhAn).IsFasle())
            {
                DiffJson_BenhAn = DiffCurrentBenhAn;
                IsDiff_BenhAn = true;
                // Same order as LstDiffBenhNhan: current record first, last-sent record second.
                LstDiffBenhAn = new List<Benh_an>();
                LstDiffBenhAn.Add(this.fCurrentBenhNhan.Benh_an);
                LstDiffBenhAn.Add(this.fLastSyncBenhNhan.Benh_an);
            }
            #region diff DS_Dot_dieu_tri
            // Dot_dieu_tri items are keyed by Ma_dot_dieu_tri; last-sent items whose key is
            // missing now are deletions, and getValueDiffDS_Edit then gathers new and changed
            // current items.
            var _DS_Dot_dieu_tri_Current = this.fCurrentBenhNhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri;
            var _DS_Dot_dieu_tri_LastSync = this.fLastSyncBenhNhan.Benh_an.Ds_dot_dieu_tri.Dot_dieu_tri;
            DiffJson_DS_Dot_dieu_tri_Delete = this.getValueDiffDS_Del(_DS_Dot_dieu_tri_Current, _DS_Dot_dieu_tri_LastSync, _DS_Dot_dieu_tri_Current.FirstOrNew().OfName(x => x.Ma_dot_dieu_tri));
            if (DiffJson_DS_Dot_dieu_tri_Delete.IsNotEmpty())
            {
                IsDelete_DSDotdieutri = true;
                // The JSON is parsed back so callers get typed Dot_dieu_tri objects instead of
                // text.
                LstDeleteDotdieutri =
                    DiffJson_DS_Dot_dieu_tri_Delete.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<
                        List<Dot_dieu_tri>>();
            }

            DiffJson_DS_Dot_dieu_tri_Edit = this.getValueDiffDS_Edit(_DS_Dot_dieu_tri_Current, _DS_Dot_dieu_tri_LastSync, _DS_Dot_dieu_tri_Current.FirstOrNew().OfName(x => x.Ma_dot_dieu_tri), true);
            if (DiffJson_DS_Dot_dieu_tri_Edit.IsNotEmpty())
            {
                IsEdit_DSDotdieutri = true;
                LstEditDotdieutri = DiffJson_DS_Dot_dieu_tri_Edit.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<List<Dot_dieu_tri>>();
            }
            #endregion

            #region diff Ds_xu_tri
            // Xu_tri items are keyed by Id and go through the same delete-then-edit steps.
            var _Ds_xu_tri_Current = this.fCurrentBenhNhan.Benh_an.Ds_xu_tri.Xu_tri;
            var _Ds_xu_tri_LastSync = this.fLastSyncBenhNhan.Benh_an.Ds_xu_tri.Xu_tri;
            DiffJson_DS_Xu_tri_Delete = this.getValueDiffDS_Del(_Ds_xu_tri_Current, _Ds_xu_tri_LastSync, _Ds_xu_tri_Current.FirstOrNew().OfName(x => x.Id));
            if (DiffJson_DS_Xu_tri_Delete.IsNotEmpty())
            {
                IsDelete_DSXutri = true;
                LstDeleteXutri =
                    DiffJson_DS_Xu_tri_Delete.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<
                        List<Xu_tri>>();
            }

            DiffJson_DS_Xu_tri_Edit = this.getValueDiffDS_Edit(_Ds_xu_tri_Current, _Ds_xu_tri_LastSync, _Ds_xu_tri_Current.FirstOrNew().OfName(x => x.Id), true);
            if (DiffJson_DS_Xu_tri_Edit.IsNotEmpty())
            {
                IsEdit_DSXutri = true;
                LstEditXutri = DiffJson_DS_Xu_tri_Edit.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<List<Xu_tri>>();
            }
            #endregion
            #region diff Ds_tien_su_benh_gd
            // Tien_su_benh_gd items are keyed by Id; here the key expression is applied to the
            // first last-sent item.
            var _Ds_tien_su_benh_gd_Current = this.fCurrentBenhNhan.Benh_an.Ds_tien_su_benh_gd.Tien_su_benh_gd;
            var _Ds_tien_su_benh_gd_LastSync = this.fLastSyncBenhNhan.Benh_an.Ds_tien_su_benh_gd.Tien_su_benh_gd;
            DiffJson_Ds_tien_su_benh_gd_Delete = this.getValueDiffDS_Del(_Ds_tien_su_benh_gd_Current, _Ds_tien_su_benh_gd_LastSync, _Ds_tien_su_benh_gd_LastSync.FirstOrNew().OfName(x => x.Id));
            if (DiffJson_Ds_tien_su_benh_gd_Delete.IsNotEmpty())
            {
                IsDelete_DSTiensubenhgd = true;
                LstDeleteTiensubenhgd =
                    DiffJson_Ds_tien_su_benh_gd_Delete.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<
                        List<Tien_su_benh_gd>>();
            }

            DiffJson_Ds_tien_su_benh_gd_Edit = this.getValueDiffDS_Edit(_Ds_tien_su_benh_gd_Current, _Ds_tien_su_benh_gd_LastSync, _Ds_tien_su_benh_gd_LastSync.FirstOrNew().OfName(x => x.Id), true);
            if (DiffJson_Ds_tien_su_benh_gd_Edit.IsNotEmpty())
            {
                IsEdit_DSTiensubenhgd = true;
                LstEditTiensubenhgd = DiffJson_Ds_tien_su_benh_gd_Edit.ToJsonNewtonDeSerializeWithIgnoreNotSystemProperty<List<Tien_su_benh_gd>>();
            }
            #endregion
            #region diff Ds_lan_kham

            // Lan_kham lists hang off the patient rather than Benh_an, are keyed by Ma_lk, and are
            // compared and parsed with the plain serializers instead of the
            // IgnoreNotSystemProperty variants used for the other lists.
            var _Ds_lan_kham_Current = this.fCurrentBenhNhan.Ds_lan_kham.Lan_kham;
            var _Ds_lan_kham_LastSync = this.fLastSyncBenhNhan.Ds_lan_kham.Lan_kham;
            DiffJson_Ds_Lan_kham_Delete = this.getValueDiffDS_Del(_Ds_lan_kham_Current, _Ds_lan_kham_LastSync, _Ds_lan_kham_Current.FirstOrNew().OfName(x => x.Ma_lk));
            if (DiffJson_Ds_Lan_kham_Delete.IsNotEmpty())
            {
                IsDelete_DSLankham = true;
                LstDeleteLankham =
                    DiffJson_Ds_Lan_kham_Delete.ToJsonNewtonDeSerialize<
                        List<Lan_kham>>();
            }

            DiffJson_Ds_Lan_kham_Edit = this.getValueDiffDS_Edit(_Ds_lan_kham_Current, _Ds_lan_kham_LastSync, _Ds_lan_kham_Current.FirstOrNew().OfName(x => x.Ma_lk), false);
            if (DiffJson_Ds_Lan_kham_Edit.IsNotEmpty())
            {
                IsEdit_DSLankham = true;
                LstEditLankham = DiffJson_Ds_Lan_kham_Edit.ToJsonNewtonDeSerialize<List<Lan_kham>>();
            }
            #endregion
            // IsDiff combines the ten change flags through IsOR.
            IsDiff = IsDiff_BenhAn.IsOR(IsDiff_BenhNhan, IsDelete_DSDotdieutri, IsDelete_DSLankham, IsDelete_DSTiensubenhgd, IsDelete_DSXutri, IsEdit_DSDotdieutri, IsEdit_DSLankham, IsEdit_DSTiensubenhgd, IsEdit_DSXutri);
        }


        /// <summary>
        /// Finds items present at the last send but gone now: current key strings are gathered, and
        /// each last-sent item whose key string is not among them is kept. Example: current keys A
        /// and B, last-sent keys A, B and C give the JSON of item C alone; no such item gives an
        /// empty string.
        /// </summary>
        private string getValueDiffDS_Del(object lstCurrent, object lstLastSync, string keyFindDiff)
        {
            List<object> _Current = lstCurrent.CastToList<object>();
            List<object> _LastSync = lstLastSync.CastToList<object>();
            var lstkeyCurrent = _Current.Select(x => O.GetValueProperty(x, keyFindDiff).toVString()).Distinct();
            var DiffValue = _LastSync.Where(x => lstkeyCurrent.Contains(O.GetValueProperty(x, keyFindDiff).toVString()).IsFasle());
            if (DiffValue.IsNotNullAndAny())
                return DiffValue.ToJsonNewtonSerialize();
            else return "";
        }
        /// <summary>
        /// Collects current items that are new (check1: key not among last-sent keys) and current
        /// items whose serialized form matches no last-sent item (check2). Example: last sent A:x
        /// and B:y, current A:x, B:z and C:w give check1 = C and check2 = B:z, returned as C then
        /// B. Matching in check2 is by whole content, not by key.
        /// </summary>
        private string getValueDiffDS_Edit(object lstCurrent, object lstLastSync, string keyFindDiff, bool bIngoreNotSystemProperty)
        {
            List<object> _Current = lstCurrent.CastToList<object>();
            List<object> _LastSync = lstLastSync.CastToList<object>();
            List<object> DiffValue = new List<object>();
            var lstkeyLastSync = _LastSync.Select(x => O.GetValueProperty(x, keyFindDiff).toVString()).Distinct().ToList();
            List<string> lstallLastSync = new List<string>();
            // The same two timestamp strings are removed from current items in check2; both sides
            // must change together or every item will look edited.
            if (bIngoreNotSystemProperty)
                lstallLastSync = _LastSync
                    .Select(x => x.ToJsonNewtonSerializeWithIgnoreNotSystemProperty().Replace("0001-01-01T00:00:00+07:00","").Replace("0001-01-01T07:00:00+07:00","")).ToList();
                else lstallLastSync = _LastSync
                    .Select(x => x.ToJsonNewtonSerialize()).ToList();
            var check1 = _Current.Where(x => lstkeyLastSync.Contains(O.GetValueProperty(x, keyFindDiff).toVString()).IsFasle());
            // Keys of new items, used to keep them out of check2 so no item is listed twice.
            var lstKeyDel = check1.newListIfNull().Select(x => O.GetValueProperty(x, keyFindDiff).toVString()).ToList();
            List<object> check2 = new List<object>();
            // When no new keys exist, lstKeyDel.Any().IsFasle() lets every current item reach the
            // content check; otherwise items with a new key are skipped.
            if (bIngoreNotSystemProperty)
                check2 = _Current.Where(x => lstKeyDel.Any().IsFasle().IsOR(lstKeyDel.Contains(O.GetValueProperty(x, keyFindDiff).toVString()).IsFasle()) 
                && lstallLastSync.Contains(x.ToJsonNewtonSerializeWithIgnoreNotSystemProperty().Replace("0001-01-01T00:00:00+07:00","").Replace("0001-01-01T07:00:00+07:00","")).IsFasle())
                .ToList();
                else check2 = _Current.Where(x => lstKeyDel.Any().IsFasle().IsOR(lstKeyDel.Contains(O.GetValueProperty(x, keyFindDiff).toVString()).IsFasle())
                 && lstallLastSync.Contains(x.ToJsonNewtonSerialize()).IsFasle())
                .ToList();
            // New items are placed before changed ones in the result.
            DiffValue.forceAddRange(check1);
            DiffValue.forceAddRange(check2);
            // An empty string means no difference, which the caller tests with IsNotEmpty.
            if (DiffValue.IsNotNullAndAny())
                return DiffValue.ToJsonNewtonSerialize();
            else return "";
        }
        /// <summary>
        /// The DiffJson strings hold the JSON found by the latest GetDiffCurrentVsLastSync call and
        /// are reset to empty at its start; the public Lst lists are their parsed forms.
        /// </summary>
        private string DiffJson_BenhNhan { get; set; }
        public List<Benh_nhan> LstDiffBenhNhan { get; set; }

        private string DiffJson_BenhAn { get; set; }
        public List<Benh_an> LstDiffBenhAn { get; set; }
        private string DiffJson_DS_Dot_dieu_tri_Delete { get; set; }

        /// <summary>
        /// Last-sent Dot_dieu_tri items whose Ma_dot_dieu_tri no longer appears in the current
        /// list.
        /// </summary>
        public List<Dot_dieu_tri> LstDeleteDotdieutri { get; set; }

        private string DiffJson_DS_Dot_dieu_tri_Edit { get; set; }
        /// <summary>
        /// Current Dot_dieu_tri items that are new or whose content differs from every last-sent
        /// item.
        /// </summary>
        public List<Dot_dieu_tri> LstEditDotdieutri { get; set; }

        private string DiffJson_DS_Xu_tri_Delete { get; set; }
        public List<Xu_tri> LstDeleteXutri { get; set; }

        private string DiffJson_DS_Xu_tri_Edit { get; set; }
        public List<Xu_tri> LstEditXutri { get; set; }

        private string DiffJson_Ds_tien_su_benh_gd_Delete { get; set; }
        public List<Tien_su_benh_gd> LstDeleteTiensubenhgd { get; set; }

        private string DiffJson_Ds_tien_su_benh_gd_Edit { get; set; }
        public List<Tien_su_benh_gd> LstEditTiensubenhgd { get; set; }

        private string DiffJson_Ds_Lan_kham_Delete { get; set; }
        /// <summary>
        /// Parsed with the plain deserializer, unlike the other Delete lists.
        /// </summary>
        public List<Lan_kham> LstDeleteLankham { get; set; }

        private string DiffJson_Ds_Lan_kham_Edit { get; set; }
        public List<Lan_kham> LstEditLankham { get; set; }

        /// <summary>
        /// Update property Diff giữa lần sync gần nhất và lần import excel lần sau với nhau.
        /// </summary>
        public bool IsDiff { get; set; } = false;

        /// <summary>
        /// Set only by GetDiffCurrentVsLastSync; each flag stays false until that method runs and
        /// finds a change.
        /// </summary>
        public bool IsDiff_BenhNhan { get; set; } = false;

        public bool IsDiff_BenhAn { get; set; } = false;

        public bool IsDelete_DSDotdieutri { get; set; } = false;

        public bool IsEdit_DSDotdieutri { get; set; } = false;

        public bool IsDelete_DSXutri { get; set; } = false;

        public bool IsEdit_DSXutri { get; set; } = false;

        public bool IsDelete_DSTiensubenhgd { get; set; } = false;

        public bool IsEdit_DSTiensubenhgd { get; set; } = false;

        public bool IsDelete_DSLankham { get; set; } = false;

        public bool IsEdit_DSLankham { get; set; } = false;
    }
}
