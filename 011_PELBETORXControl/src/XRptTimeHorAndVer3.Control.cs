/*
 * Turns a report time-range panel into one reusable control by handing its layout, the report-type
 * combo, the two date editors and the check box to a BaseRptTime helper and then forwarding almost
 * every member to that helper. Callers normally pick a working year, month and date through a
 * SetXRptTime overload, or a date range directly, and read the result back through XTuNgay and
 * XDenNgay. The year, month and date getters fill in current-time defaults lazily. The XControl
 * properties push layout settings into the helper, and the XX properties expose or replace the
 * helper's references to the individual editors and layout items.
 */
using DevExpress.XtraEditors;
using PELBETOR.XControl.XBase;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace PELBETOR.XControl
{
    public partial class XRptTimeHorAndVer3 : DevExpress.XtraEditors.XtraUserControl
    {
        public XRptTimeHorAndVer3()
        {
            // InitializeComponent has to run before the helper is built, because the helper
            // receives the editors and layout items that it creates, and these fields are null
            // until it has run.
            InitializeComponent();

            fBaseRptTime = new PELBETOR.XControl.XBase.BaseRptTime(layoutControl, layoutControlGroup, layoutControlGroupTitle, loaibcComboBoxEdit, tungayDateEdit, denngayDateEdit, cathangCheckEdit, loaibcLayoutControlItem, tungayLayoutControlItem, denngayLayoutControlItem, cathangLayoutControlItem);
        }

        /// <summary>
        /// Stores the working year, month and date on the helper, then calls SetValueBC with values
        /// read back through this control's own getters. An empty or null year or month therefore
        /// arrives already replaced by the current one: with thanglv "" in March, SetValueBC
        /// receives "03".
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
        /// Works like the three-argument overload but also gives the helper dtThangkt before
        /// SetValueBC runs, so that call can already see the table.
        /// </summary>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, DataTable dtThangkt)
        {
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;
            fBaseRptTime.DtThangkt = dtThangkt;
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }

        public object CreateTimeBCOfLogin(object objLogin)
        {
            return fBaseRptTime.CreateTimeBCOfLogin(objLogin);
        }
        #region propertys
        public string XThanglv
        {
            // An empty or null month is replaced by the current month padded to two digits (3
            // becomes "03"), and the default is written back to the helper so later reads return
            // the same value.
            get { if ((fBaseRptTime.XThanglv ?? "") == "") fBaseRptTime.XThanglv =DateTime.Now.Month.ToString().PadLeft(2, '0'); return fBaseRptTime.XThanglv; }
            set { fBaseRptTime.XThanglv = value; }
        }
        public string XNamlv
        {
            // Same lazy default as XThanglv, using the current year padded to four digits and
            // stored on the helper.
            get { if ((fBaseRptTime.XNamlv ?? "") == "") fBaseRptTime.XNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0'); return fBaseRptTime.XNamlv; }
            set { fBaseRptTime.XNamlv = value; }
        }
        public DateTime? XNgaylv
        {
            // A null date is replaced by the current date and time and stored on the helper, so
            // the value returned here is never null.
            get { if (fBaseRptTime.XNgaylv == null) fBaseRptTime.XNgaylv = DateTime.Now; return fBaseRptTime.XNgaylv; }
            set { fBaseRptTime.XNgaylv = value; }
        }
        public v_LoaiBC XVLoaiBC
        {
            // Reads this control's own combo field, not the helper's reference, and casts the
            // index straight to v_LoaiBC, so no selection (-1) gives an enum value of -1.
            get { return (v_LoaiBC)loaibcComboBoxEdit.SelectedIndex; }
            // The value is stored on the helper first, then the matching index is selected through
            // the helper's combo reference.
            set { fBaseRptTime.XVLoaiBC = value; fBaseRptTime.loaibcComboBoxEdit.SelectedIndex = (int)fBaseRptTime.XVLoaiBC; }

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
                // Buttons[1] is the second button that InitializeComponent adds to each date
                // editor, and index 0 is the drop-down button. Both editors take the flag just
                // stored, read back through the getter.
                fBaseRptTime.tungayDateEdit.Properties.Buttons[1].Visible = fBaseRptTime.denngayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
            } 
        }
        public DataTable DtThangkt
        {
            get { return fBaseRptTime.DtThangkt; }
            set { fBaseRptTime.DtThangkt = value; }
        }

        public string XTextTitle
        {
            get { return fBaseRptTime.XTextTitle; }
            // Keeps the stored title and the caption shown on the title group in step.
            set { fBaseRptTime.XTextTitle = value; fBaseRptTime.layoutControlGroupTitle.Text = value; }
        }
        public bool XTextTitleVisible
        {
            get { return fBaseRptTime.XTextTitleVisible; }
            // Also shows or hides the title group's caption text itself, not just the stored flag.
            set { fBaseRptTime.XTextTitleVisible = value; fBaseRptTime.layoutControlGroupTitle.TextVisible = value; }
        }
        public BaseRptTime BaseRptTime
        {
            get { return fBaseRptTime; }
        }

        /// <summary>
        /// Content makes the designer serialize the properties of the object instead of assigning a
        /// new instance.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlLoaiBC
        {
            get { return fBaseRptTime.XControlLoaiBC; }
            set
            {
                // A null value is ignored, leaving the previous settings and layout untouched. A
                // non-null one is stored and then applied to the loaibc layout item through
                // DisplayToLayout.
                if (value != null)
                {
                    fBaseRptTime.XControlLoaiBC = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.loaibcLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlTuNgay
        {
            get { return fBaseRptTime.XControlTuNgay; }
            set
            {
                // Same null rule as XControlLoaiBC, applied to the tungay layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlTuNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.tungayLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlDenNgay
        {
            get { return fBaseRptTime.XControlDenNgay; }
            set
            {
                // Same null rule, applied to the denngay layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlDenNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.denngayLayoutControlItem, value);
                }
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlCaThang
        {
            get { return fBaseRptTime.XControlCaThang; }
            set
            {
                // Same null rule, applied to the cathang layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlCaThang = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.cathangLayoutControlItem, value);
                }
            }
        }
        //LayoutControl
        public DevExpress.XtraLayout.LayoutControl XXLayoutControl
        {
            // The XX properties hand out the helper's own references. A setter changes only which
            // object the helper works with, not this control's fields or what InitializeComponent
            // placed in the layout.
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
        #endregion

    }
}
