/*
 * Provides a report-period picker: a report-type combo box, a whole-month check box and from/to
 * date editors, laid out as two side-by-side columns (groupVer1 at x 0 holds type and whole-month,
 * groupVer2 at x 209 holds the two dates). The constructor hands every designer-created editor and
 * layout item to one BaseRptTime helper. Nearly every public member forwards to that helper, so
 * the helper, not this control, holds the shared state. Year, month and date properties fill in
 * the current clock value when they are unset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public partial class XRptTimeHorAndVer2 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The single helper that owns the period state and editor references; created once in the
        /// constructor and never reassigned here.
        /// </summary>
        private PELBETOR.XControl.XBase.BaseRptTime fBaseRptTime;

        public XRptTimeHorAndVer2()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the editors and layout items are created
            // there; before that call every field passed here is still null.
            fBaseRptTime = new PELBETOR.XControl.XBase.BaseRptTime(layoutControl, layoutControlGroup, layoutControlGroupTitle, loaibcComboBoxEdit, tungayDateEdit, denngayDateEdit, cathangCheckEdit, loaibcLayoutControlItem, tungayLayoutControlItem, denngayLayoutControlItem, cathangLayoutControlItem);
        }

        /// <summary>
        /// Stores the three values on the helper, then calls SetValueBC with them read back through
        /// this control's getters. Those getters replace an empty year or month, or a null date,
        /// with the current clock value, so Convert.ToDateTime always receives a non-null date.
        /// </summary>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv)
        {
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }
        public void SetXRptTime(DateTime tuNgay, DateTime denNgay)
        {
            fBaseRptTime.SetXRptTime(tuNgay, denNgay);
        }
        /// <summary>
        /// Same as the three-argument overload, but DtThangkt is assigned before SetValueBC, so the
        /// table is already in place when that call runs.
        /// </summary>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, DataTable dtThangkt)
        {
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;
            fBaseRptTime.DtThangkt = dtThangkt;
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }
        /// <summary>
        /// Passes the login object straight to the helper and returns its result unchanged.
        /// </summary>
        public object CreateTimeBCOfLogin(object objLogin)
        {
            return fBaseRptTime.CreateTimeBCOfLogin(objLogin);
        }

        public String XThanglv
        {
            get
            {
                // Null and "" both count as unset. The getter writes the current month back to the
                // helper, zero-padded: month 3 becomes "03". A later read returns that stored
                // value even if the clock has moved on.
                if ((fBaseRptTime.XThanglv ?? "") == "") fBaseRptTime.XThanglv = DateTime.Now.Month.ToString().PadLeft(2, '0');
                return fBaseRptTime.XThanglv;
            }
            set { fBaseRptTime.XThanglv = value; }
        }

        public String XNamlv
        {
            get
            {
                // Same lazy default for the year, padded to four digits; for any current year the
                // padding changes nothing.
                if ((fBaseRptTime.XNamlv ?? "") == "") fBaseRptTime.XNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0');
                return fBaseRptTime.XNamlv;
            }
            set { fBaseRptTime.XNamlv = value; }
        }

        public DateTime? XNgaylv
        {
            get
            {
                // A null date is replaced by DateTime.Now, including the time of day, and kept on
                // the helper.
                if (fBaseRptTime.XNgaylv == null) fBaseRptTime.XNgaylv = DateTime.Now;
                return fBaseRptTime.XNgaylv;
            }
            set { fBaseRptTime.XNgaylv = value; }
        }

        public v_LoaiBC XVLoaiBC
        {
            // Reads the combo box's SelectedIndex cast straight to the enum, not the helper's
            // XVLoaiBC. With no selection, SelectedIndex is -1, which gives an enum value of -1.
            get { return (v_LoaiBC)(loaibcComboBoxEdit).SelectedIndex; }
            set
            {
                fBaseRptTime.XVLoaiBC = value;
                // Selects the combo entry whose index equals the enum's integer value, so the
                // combo items must be in enum order.
                fBaseRptTime.loaibcComboBoxEdit.SelectedIndex = (int)fBaseRptTime.XVLoaiBC;
            }
        }

        public v_OnMonth XVOnMonth
        {
            get { return fBaseRptTime.XVOnMonth; }
            set { fBaseRptTime.XVOnMonth = value; }
        }

        public v_SpanDate XVSpanDate
        {
            get { return fBaseRptTime.XVSpanDate; }
            set { fBaseRptTime.XVSpanDate = value; }
        }

        public DateTime XTuNgay
        {
            // Reads and writes the editor's DateTime directly; nothing is cached on the helper.
            get { return fBaseRptTime.tungayDateEdit.DateTime; }
            set { fBaseRptTime.tungayDateEdit.DateTime = value; }
        }

        public DateTime XDenNgay
        {
            get { return fBaseRptTime.denngayDateEdit.DateTime; }
            set { fBaseRptTime.denngayDateEdit.DateTime = value; }
        }

        public bool XShowButtonFirstEndDateOfMonth
        {
            get { return fBaseRptTime.XShowButtonFirstEndDateOfMonth; }
            set
            {
                fBaseRptTime.XShowButtonFirstEndDateOfMonth = value;
                // Buttons[1] is the second button the designer adds to each date editor, the
                // OK-style button tagged setFirstEndOfMonth. Changing the designer's button order
                // changes which button this toggles.
                fBaseRptTime.tungayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
                fBaseRptTime.denngayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
            }
        }

        public DataTable DtThangkt
        {
            get { return fBaseRptTime.DtThangkt; }
            set
            {
                fBaseRptTime.DtThangkt = value;
            }
        }

        public String XTextTitle
        {
            get { return fBaseRptTime.XTextTitle; }
            set
            {
                fBaseRptTime.XTextTitle = value;
                // Keeps the helper's copy and the visible group caption in step.
                fBaseRptTime.layoutControlGroupTitle.Text = value;
            }
        }

        public bool XTextTitleVisible
        {
            get { return fBaseRptTime.XTextTitleVisible; }
            set
            {
                fBaseRptTime.XTextTitleVisible = value;
                fBaseRptTime.layoutControlGroupTitle.TextVisible = value;
            }
        }

        /// <summary>
        /// Exposes the helper so callers can reach members this control does not forward.
        /// </summary>
        public XBase.BaseRptTime BaseRptTime => fBaseRptTime;

        /// <summary>
        /// Content serialization makes the designer save this object's inner properties rather than
        /// a new instance. A null value is ignored, so the current settings stay. A non-null value
        /// is stored and applied to the report-type layout item through DisplayToLayout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlLoaiBC
        {
            get { return fBaseRptTime.XControlLoaiBC; }
            set
            {
                if (value != null)
                {
                    fBaseRptTime.XControlLoaiBC = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.loaibcLayoutControlItem, value);
                }
            }
        }
        /// <summary>
        /// Same pattern as XControlLoaiBC, applied to the from-date layout item; the two properties
        /// below do the same for the to-date and whole-month items.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlTuNgay
        {
            get { return fBaseRptTime.XControlTuNgay; }
            set
            {
                if (value != null)
                {
                    fBaseRptTime.XControlTuNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.tungayLayoutControlItem, value);
                }

            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlDenNgay
        {
            get { return fBaseRptTime.XControlDenNgay; }
            set
            {
                if (value != null)
                {
                    fBaseRptTime.XControlDenNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.denngayLayoutControlItem, value);
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PELBETOR.XControl.XBase.BaseRptTimePropertyControl XControlCaThang
        {
            get { return fBaseRptTime.XControlCaThang; }
            set
            {
                if (value != null)
                {
                    fBaseRptTime.XControlCaThang = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.cathangLayoutControlItem, value);
                }
            }
        }
        /// <summary>
        /// These XX setters only replace the helper's reference. This control's own fields and its
        /// layout tree keep pointing at the original objects.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControl XXLayoutControl
        {
            get { return fBaseRptTime.layoutControl; }
            set { fBaseRptTime.layoutControl = value; }
        }
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroup
        {
            get { return fBaseRptTime.layoutControlGroup; }
            set { fBaseRptTime.layoutControlGroup = value; }
        }
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroupTitle
        {
            get { return fBaseRptTime.layoutControlGroupTitle; }
            set { fBaseRptTime.layoutControlGroupTitle = value; }
        }
        public DevExpress.XtraEditors.ComboBoxEdit XXLoaibcComboBoxEdit
        {
            get { return fBaseRptTime.loaibcComboBoxEdit; }
            set { fBaseRptTime.loaibcComboBoxEdit = value; }
        }
        public DevExpress.XtraEditors.DateEdit XXTungayDateEdit
        {
            get { return fBaseRptTime.tungayDateEdit; }
            set { fBaseRptTime.tungayDateEdit = value; }
        }
        public DevExpress.XtraEditors.DateEdit XXDenngayDateEdit
        {
            get { return fBaseRptTime.denngayDateEdit; }
            set { fBaseRptTime.denngayDateEdit = value; }
        }
        public DevExpress.XtraEditors.CheckEdit XXCathangCheckEdit
        {
            get { return fBaseRptTime.cathangCheckEdit; }
            set { fBaseRptTime.cathangCheckEdit = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXLoaibcLayoutControlItem
        {
            get { return fBaseRptTime.loaibcLayoutControlItem; }
            set { fBaseRptTime.loaibcLayoutControlItem = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXTungayLayoutControlItem
        {
            get { return fBaseRptTime.tungayLayoutControlItem; }
            set { fBaseRptTime.tungayLayoutControlItem = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXDenngayLayoutControlItem
        {
            get { return fBaseRptTime.denngayLayoutControlItem; }
            set { fBaseRptTime.denngayLayoutControlItem = value; }
        }
        public DevExpress.XtraLayout.LayoutControlItem XXCathangLayoutControlItem
        {
            get { return fBaseRptTime.cathangLayoutControlItem; }
            set { fBaseRptTime.cathangLayoutControlItem = value; }
        }

        /// <summary>
        /// Unlike the XX properties above, the two column groups are this control's own fields and
        /// are never passed to the helper.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroupVer1
        {
            get { return layoutControlGroupVer1; }
            set { layoutControlGroupVer1 = value; }
        }

        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroupVer2
        {
            get { return layoutControlGroupVer2; }
            set { layoutControlGroupVer2 = value; }
        }
    }
}
