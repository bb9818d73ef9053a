/*
 * Maps and dispatches small UI helpers for the control library: case-insensitive enum parsing from
 * text, a caption lookup for report-period values, and a way to run an action on a control's UI
 * thread.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Popup;
using PELBETOR.Adapter;
using DevExpress.XtraLayout;
using System.Security.Cryptography.X509Certificates;
using PELBETOR.Common;
using System.Management.Instrumentation;
using System.Collections.Concurrent;

namespace PELBETOR.XControl
{
    public static class Common
    {
        /// <summary>
        /// Parses ignoring letter case, so "nam" and "Nam" give the same member; text that matches
        /// no member makes Enum.Parse throw rather than return a default.
        /// </summary>
        public static T toEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
        /// <summary>
        /// Returns the display caption for a report-period value; any value without a case, such as
        /// a future enum member, falls to the default and yields an empty string.
        /// </summary>
        public static string GetLoaiBC(v_LoaiBC vLoaiBC)
        {
            switch (vLoaiBC)
            {
                case v_LoaiBC.Thang:
                    return "BC Tháng";
                case v_LoaiBC.ThangTheoGio:
                    return "BC Tháng theo giờ";
                case v_LoaiBC.QuiI:
                    return "BC Quí I";
                case v_LoaiBC.QuiII:
                    return "BC Quí II";
                case v_LoaiBC.QuiIII:
                    return "BC Quí III";
                case v_LoaiBC.QuiIV:
                    return "BC Quí IV";
                case v_LoaiBC.SauThangDau:
                    return "BC 6 tháng đầu năm";
                case v_LoaiBC.SauThangCuoi:
                    return "BC 6 tháng cuối năm";
                case v_LoaiBC.ChinThang:
                    return "BC 9 tháng";
                case v_LoaiBC.Nam:
                    return "BC Năm";
                case v_LoaiBC.KhoangThoiGian:
                    return "BC Khoảng thời gian";
                case v_LoaiBC.KhoangThoiGianTheoGio:
                    return "BC Khoảng thời gian theo giờ";
                default:
                    return "";

            }
        }
        /// <summary>
        /// When called off the thread that owns the control, Invoke runs the action on the UI
        /// thread and blocks until it ends; on the UI thread the action runs directly.
        /// </summary>
        public static void SetInvokeAction(this Control baseEditControl, Action actionDoWork)
        {
            if (baseEditControl.InvokeRequired)
            {
                baseEditControl.Invoke(actionDoWork);
            }
            else
            {
                actionDoWork();
            }
        }
    }
}
