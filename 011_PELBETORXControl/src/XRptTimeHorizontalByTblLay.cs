/*
 * Builds a DevExpress user control that places a combo box, two date editors and a check box in
 * one row of a table layout. Most state and behaviour sit in an XBase.BaseRptTime object that the
 * constructor builds over those editors and their layout items. This class passes values to that
 * object and then applies some of them straight to the controls. The year, month and date getters
 * fill in current values when the stored ones are empty. Each SetXRptTime overload that takes
 * strings reads back through those getters before calling SetValueBC.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public partial class XRptTimeHorizontalByTblLay : DevExpress.XtraEditors.XtraUserControl
    {
        #region Members

        /// <summary>
        /// Shared helper that owns the editors' values and layout settings; nearly every member
        /// below reads or writes through it.
        /// </summary>
        private XBase.BaseRptTime fBaseRptTime;

        /// <summary>
        /// Starts true to match the editors' default AutoHeight; the setter is the only place that
        /// pushes this value to the controls.
        /// </summary>
        private bool fXAutoHeight = true;

        #endregion

        public XRptTimeHorizontalByTblLay()
        {
            // Must run first, because the helper is handed the controls that InitializeComponent
            // creates.
            InitializeComponent();

            // The helper receives the table panel, the four editors and their four layout items in
            // this order, so later calls through fBaseRptTime act on these same instances.
            fBaseRptTime = new XBase.BaseRptTime(tableLayoutPanel, loaibcComboBoxEdit, tungayDateEdit, denngayDateEdit, cathangCheckEdit, 
                loaibclayoutControlItem, tungayLayoutControlItem, denngayLayoutControlItem, cathangLayoutControlItem);
        }

        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv)
        {
            // Values are stored first so the getters used on the call below can replace a null or
            // empty value before it reaches SetValueBC.
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;

            // Reading XNamlv and XThanglv instead of the arguments applies their defaults. For
            // example, an empty thanglv in March becomes "03". Convert.ToDateTime unwraps the
            // nullable date, which XNgaylv has already set to now if it was null.
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }

        public void SetXRptTime(DateTime tuNgay, DateTime denNgay)
        {
            // Passes both dates on to the helper; the stored year, month and date are not touched.
            fBaseRptTime.SetXRptTime(tuNgay, denNgay);
        }

        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, DataTable dtThangkt)
        {
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;

            // DtThangkt is set before SetValueBC so that the helper holds the table when
            // SetValueBC runs.
            fBaseRptTime.DtThangkt = dtThangkt;
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }

        public object CreateTimeBCOfLogin(object objLogin)
        {
            return fBaseRptTime.CreateTimeBCOfLogin(objLogin);
        }

        #region Properties

        public string XThanglv
        {
            get
            {
                // The getter writes the default back into the helper, so the first read fixes the
                // month. For example, September gives "09", and later reads return it even after
                // the calendar moves on.
                if (fBaseRptTime.XThanglv == null || fBaseRptTime.XThanglv == "")
                    fBaseRptTime.XThanglv = DateTime.Now.Month.ToString().PadLeft(2, '0');

                return fBaseRptTime.XThanglv;
            }
            set
            {
                fBaseRptTime.XThanglv = value;
            }
        }

        public string XNamlv
        {
            get
            {
                // PadLeft(4, '0') keeps the year four characters long, so 2024 stays "2024".
                if (fBaseRptTime.XNamlv == null || fBaseRptTime.XNamlv == "")
                    fBaseRptTime.XNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0');

                return fBaseRptTime.XNamlv;
            }
            set
            {
                fBaseRptTime.XNamlv = value;
            }
        }

        public DateTime? XNgaylv
        {
            get
            {
                // The default is the full current date and time at the first read, and it is
                // stored, so later reads return that same moment.
                if (!fBaseRptTime.XNgaylv.HasValue)
                    fBaseRptTime.XNgaylv = DateTime.Now;

                return fBaseRptTime.XNgaylv;
            }
            set
            {
                fBaseRptTime.XNgaylv = value;
            }
        }

        public v_LoaiBC XVLoaiBC
        {
            // Reads the combo's position directly rather than the value stored in the helper, so
            // each enum value must match an item index. With nothing selected, SelectedIndex is -1
            // and the cast gives the underlying value -1.
            get { return (v_LoaiBC)loaibcComboBoxEdit.SelectedIndex; }
            set
            {
                fBaseRptTime.XVLoaiBC = value;
                // The index is taken from the value just stored, which keeps the helper and the
                // combo the same.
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
            // Reads the editor itself, so an edit made by the user shows here at once with nothing
            // to sync.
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
                // Index 1 is the second button that the designer adds to each date editor, after
                // the combo button at index 0. Both editors are toggled together.
                fBaseRptTime.tungayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
                fBaseRptTime.denngayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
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
            set
            {
                fBaseRptTime.XTextTitle = value;
                // The title group is reached through the helper; this class does not declare it.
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

        public XBase.BaseRptTime BaseRptTime
        {
            get { return fBaseRptTime; }
        }

        #endregion

        #region AutoSize

        public bool XAutoHeight
        {
            get { return fXAutoHeight; }
            set
            {
                fXAutoHeight = value;
                // AutoHeight is set on all four editors so the row keeps one height rule.
                loaibcComboBoxEdit.Properties.AutoHeight = value;
                tungayDateEdit.Properties.AutoHeight = value;
                denngayDateEdit.Properties.AutoHeight = value;
                cathangCheckEdit.Properties.AutoHeight = value;

                if (value)
                {
                    // With auto height on, the items use default size constraints and the check
                    // box sits top-left.
                    loaibclayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    tungayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    denngayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    cathangLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Default;
                    cathangLayoutControlItem.ControlAlignment = ContentAlignment.TopLeft;
                }
                else
                {
                    // With auto height off, custom constraints let the items keep a set height,
                    // and the check box is centred so it stays aligned with the other editors.
                    loaibclayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    tungayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    denngayLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    cathangLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    cathangLayoutControlItem.ControlAlignment = ContentAlignment.MiddleCenter;
                }


                // Each editor sits in its own layout control, so each one must be refreshed to
                // show the new sizing.
                loaibcLayoutControl.Refresh();
                tungayLayoutControl.Refresh();
                denngayLayoutControl.Refresh();
                cathangLayoutControl.Refresh();
            }
        }

        #endregion

        #region Property Layout

        /// <summary>
        /// Content serialization makes the designer write out the object's own properties rather
        /// than replace the instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlLoaiBC
        {
            get { return fBaseRptTime.XControlLoaiBC; }
            set
            {
                // A null value is ignored, so the previous settings and layout stay in place.
                if (value != null)
                {
                    fBaseRptTime.XControlLoaiBC = value;
                    // Applies the new settings to the combo's layout item right away.
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.loaibcLayoutControlItem, value);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlTuNgay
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
        public XBase.BaseRptTimePropertyControl XControlDenNgay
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
        public XBase.BaseRptTimePropertyControl XControlCaThang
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

        #endregion

        #region Property TableLayout

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimeTblDesign XTableLayout
        {
            get { return fBaseRptTime.XTablelayout; }
            set
            {
                if (value != null)
                {
                    fBaseRptTime.XTablelayout = value;

                    // Stores the design first, then has the helper apply it to the table panel
                    // passed in at construction.
                    fBaseRptTime.DisplayToTableLayout(fBaseRptTime.tableLayoutPanel, value);
                }
            }
        }

        #endregion
    }
}
