/*
 * Drives a set of DevExpress editors that pick a report period: a combo listing every v_LoaiBC
 * value, two date editors holding a range, and a check box. Callers pass namlv, thanglv, ngaylv
 * and optionally a DtThangkt table through SetXRptTime. SetValueBC then turns the selected kind
 * into a display format and a min/max pair, reformats and bounds both date editors, and sets their
 * values. Handlers wired in InitPrivateEvent keep the range ordered, rerun SetValueBC when the
 * combo changes, and keep layout items and table column widths in step with the design-time
 * property objects. CreateTimeBCOfLogin copies the resulting values onto an object obtained from a
 * caller-supplied object.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl.XBase
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an instance into its public
    /// properties. The class owns no controls: every editor and layout item is passed in, and the
    /// class only wires events to them and sets their values.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class BaseRptTime
    {
        /// <summary>
        /// The form's controls are held in public fields, and the XX* properties near the end wrap
        /// them. Handlers are attached to the instances present when the constructor runs.
        /// </summary>
        public LayoutControl layoutControl;
        public LayoutControlGroup layoutControlGroup;
        public LayoutControlGroup layoutControlGroupTitle;
        public ComboBoxEdit loaibcComboBoxEdit;
        public DateEdit tungayDateEdit;
        public DateEdit denngayDateEdit;
        public CheckEdit cathangCheckEdit;
        public LayoutControlItem loaibcLayoutControlItem;
        public LayoutControlItem tungayLayoutControlItem;
        public LayoutControlItem denngayLayoutControlItem;
        public LayoutControlItem cathangLayoutControlItem;
        public TableLayoutPanel tableLayoutPanel;
        #region==============================propertylieu==================================
        /// <summary>
        /// Optional table looked up by RowOfThangkt; it is used only when it has the six columns
        /// that CheckDtThangKt requires and at least one row.
        /// </summary>
        private DataTable fDtThangkt = null;
        /// <summary>
        /// Backing strings for XNamlv and XThanglv; an empty or null value makes the getter fill in
        /// the current year or zero-padded month.
        /// </summary>
        private string fNamlv = "";
        private string fThanglv = "";
        private DateTime? fNgaylv = null;
        /// <summary>
        /// Written by the XVLoaiBC setter, but the getter reads the combo's SelectedIndex, so the
        /// combo is where the current kind really lives.
        /// </summary>
        private v_LoaiBC fVLoaiBC = v_LoaiBC.Thang;
        /// <summary>
        /// Chooses, for the month kinds, between calendar month bounds and the bounds from the
        /// matching DtThangkt row.
        /// </summary>
        private v_OnMonth fVOnMonth = v_OnMonth.DateStandard;
        /// <summary>
        /// Chooses between a day-level format and "MM/yyyy" for the month and span kinds.
        /// </summary>
        private v_SpanDate fVSpanDate = v_SpanDate.OnDateMonthYear;
        private bool fShowButtonFirstEndDateOfMonth = false;
        private string fTextTitle = "";
        private bool fTextTitleVisible = true;
        /// <summary>
        /// These instances are replaced in InitPrivateEvent by ones bound to the layout items, and
        /// those replacements are the ones its PropertyChanged handlers watch.
        /// </summary>
        private BaseRptTimePropertyControl fXControlLoaibc = new BaseRptTimePropertyControl();
        private BaseRptTimePropertyControl fXControlCathang = new BaseRptTimePropertyControl();
        private BaseRptTimePropertyControl fXControlTungay = new BaseRptTimePropertyControl();
        private BaseRptTimePropertyControl fXControlDenngay = new BaseRptTimePropertyControl();
        private BaseRptTimeTblDesign fXBaseRptTimeTblDesign = new BaseRptTimeTblDesign();
        #endregion
        /// <summary>
        /// Uses an existing LayoutControl layout. InitPrivateEvent runs before InitLoaiBC, so its
        /// handlers are already attached when InitLoaiBC sets the combo index and the editor dates.
        /// </summary>
        public BaseRptTime(LayoutControl layoutControl, LayoutControlGroup layoutControlGroup, LayoutControlGroup layoutControlGroupTitle,
                                ComboBoxEdit loaibcComboBoxEdit, DateEdit tungayDateEdit, DateEdit denngayDateEdit, CheckEdit cathangCheckEdit,
                                LayoutControlItem loaibcLayoutControlItem,LayoutControlItem tungayLayoutControlItem,
                                LayoutControlItem denngayLayoutControlItem,LayoutControlItem cathangLayoutControlItem)
        {
            this.layoutControl = layoutControl;
            this.layoutControlGroup = layoutControlGroup;
            this.layoutControlGroupTitle = layoutControlGroupTitle;
            this.loaibcComboBoxEdit = loaibcComboBoxEdit;
            this.tungayDateEdit = tungayDateEdit;
            this.denngayDateEdit = denngayDateEdit;
            this.cathangCheckEdit = cathangCheckEdit;
            this.loaibcLayoutControlItem = loaibcLayoutControlItem;
            this.tungayLayoutControlItem = tungayLayoutControlItem;
            this.denngayLayoutControlItem = denngayLayoutControlItem;
            this.cathangLayoutControlItem = cathangLayoutControlItem;
            InitPrivateEvent();
            InitLoaiBC();
        }
        /// <summary>
        /// Uses a TableLayoutPanel layout. Empty LayoutControl and group objects are created so
        /// that XTextTitle, XTextTitleVisible and the XX* properties still have objects to write
        /// to.
        /// </summary>
        public BaseRptTime(TableLayoutPanel _tableLayoutPanel,
                                ComboBoxEdit loaibcComboBoxEdit, DateEdit tungayDateEdit, DateEdit denngayDateEdit, CheckEdit cathangCheckEdit,
                                LayoutControlItem loaibcLayoutControlItem, LayoutControlItem tungayLayoutControlItem,
                                LayoutControlItem denngayLayoutControlItem, LayoutControlItem cathangLayoutControlItem)
        {
            this.tableLayoutPanel = _tableLayoutPanel;
            this.layoutControl = new LayoutControl();
            this.layoutControlGroup = new LayoutControlGroup();
            this.layoutControlGroupTitle = new LayoutControlGroup();
            this.loaibcComboBoxEdit = loaibcComboBoxEdit;
            this.tungayDateEdit = tungayDateEdit;
            this.denngayDateEdit = denngayDateEdit;
            this.cathangCheckEdit = cathangCheckEdit;
            this.loaibcLayoutControlItem = loaibcLayoutControlItem;
            this.tungayLayoutControlItem = tungayLayoutControlItem;
            this.denngayLayoutControlItem = denngayLayoutControlItem;
            this.cathangLayoutControlItem = cathangLayoutControlItem;
            InitPrivateEvent();
            InitLoaiBC();
        }
        #region==========sukien==============
        /// <summary>
        /// Fills the combo, selects the first entry and sets both date editors to the current time.
        /// </summary>
        private void InitLoaiBC()
        {
            var items = loaibcComboBoxEdit.Properties.Items;
            items.BeginUpdate();
            try
            {
                // Enum.GetValues returns the values sorted by their numeric value. So the item at
                // index i matches the i-th enum value, and XVLoaiBC depends on that when it casts
                // SelectedIndex back to v_LoaiBC.
                foreach (v_LoaiBC en in Enum.GetValues(typeof(v_LoaiBC))) items.Add(Common.GetLoaiBC(en));
            }
            finally
            {
                items.EndUpdate();
            }
            // The loaibc EditValueChanged handler is already attached, so this selection runs
            // through the same handler as a user change would.
            loaibcComboBoxEdit.SelectedIndex = 0;
            tungayDateEdit.DateTime = DateTime.Now;
            denngayDateEdit.DateTime = DateTime.Now;
        }
        /// <summary>
        /// Always clears the check box. It can be re-checked only for the two day-level formats;
        /// for "MM/yyyy" or "yyyy" it stays disabled and unchecked.
        /// </summary>
        private void SetFormatCheckEdit(string formatDate)
        {
            cathangCheckEdit.Checked = false;
            if (formatDate == "dd/MM/yyyy" || formatDate == "dd/MM/yyyy HH:mm:ss")
                cathangCheckEdit.Enabled = true;
            else cathangCheckEdit.Enabled = false;
        }
        /// <summary>
        /// Sets the display format, edit format and mask to the same string, so typed input and
        /// shown text follow one pattern.
        /// </summary>
        private void SetFormatDateEdit(DateEdit dateEditControl, string formatDate)
        {
            dateEditControl.Properties.DisplayFormat.FormatString = formatDate;
            dateEditControl.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dateEditControl.Properties.EditFormat.FormatString = formatDate;
            dateEditControl.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dateEditControl.Properties.EditMask = formatDate;
            dateEditControl.Properties.Mask.EditMask = formatDate;
            dateEditControl.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            dateEditControl.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.False;
            // Day-only format shows every calendar view with time editing off. The format with
            // time also turns on the Vista time display and editing. "MM/yyyy" and "yyyy" open
            // straight into year view.
            if (formatDate == "dd/MM/yyyy")
            {
                dateEditControl.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.All;
            }
            else if (formatDate == "dd/MM/yyyy HH:mm:ss")
            {
                dateEditControl.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.All;
                dateEditControl.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
                dateEditControl.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                dateEditControl.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
            }
        }
        #endregion
        /// <summary>
        /// Starts a month at 00:00:01 on day 1, not at midnight. A year string that does not parse
        /// as Int16 makes Convert.ToInt16 throw, and a month outside 1–12 makes the DateTime
        /// constructor throw.
        /// </summary>
        private DateTime CreateFirstDateOfMonth(string year, short month)
        {
            DateTime dt = new DateTime(Convert.ToInt16(year), month, 1, 0, 0, 1);
            return dt;
        }
        /// <summary>
        /// DaysInMonth makes the last day follow the calendar: month 2 of a leap year gives day 29,
        /// other years give day 28, and the time is always 23:59:59.
        /// </summary>
        private DateTime CreateEndDateOfMonth(string year, short month)
        {
            DateTime dt = new DateTime(Convert.ToInt16(year), month, DateTime.DaysInMonth(Convert.ToInt16(year), month), 23, 59, 59);
            return dt;
        }
        /// <summary>
        /// Works in two passes over XVLoaiBC. The first pass picks formatDate and the [timeFrom,
        /// timeTo] bounds. The second pass sets the editor values. Bounds start at
        /// DateTime.MinValue and MaxValue, so a kind that computes no range leaves the editors
        /// unbounded.
        /// </summary>
        internal void SetValueBC(string namlv, string thanglv, DateTime ngaylv)
        {
            DateTime timeFrom = DateTime.MinValue;
            DateTime timeTo = DateTime.MaxValue;
            string formatDate = "dd/MM/yyyy";
            #region ====tinh fromdate vs todate va formatdate=============
            switch (XVLoaiBC)
            {
                case v_LoaiBC.Thang: //area thang
                    // The month bounds and the format are chosen separately here: XVSpanDate only
                    // changes the display format, while XVOnMonth decides where the bounds come
                    // from.
                    formatDate = XVSpanDate == v_SpanDate.OnDateMonthYear ? "dd/MM/yyyy" : "MM/yyyy";
                    if (XVOnMonth == v_OnMonth.DateStandard)
                    {
                        timeFrom = CreateFirstDateOfMonth(namlv, Convert.ToInt16(thanglv));
                        timeTo = CreateEndDateOfMonth(namlv, Convert.ToInt16(thanglv));
                    }
                    else
                    {
                        // The lookup uses the stored XThanglv and XNamlv rather than the
                        // parameters. The callers shown pass exactly those stored values.
                        DataRow row = RowOfThangkt;
                        if (row != null)
                        {
                            var bd = Convert.ToDateTime(row["ngaybd"]);
                            DateTime? bdgio = null;
                            // A DBNull or unconvertible ngaygiobd makes Convert.ToDateTime throw.
                            // The exception is swallowed and bdgio stays null, so the start falls
                            // back to the ngaybd day at 00:00:01.
                            try
                            { bdgio = Convert.ToDateTime(row["ngaygiobd"]); }
                            catch { }
                            var kt = Convert.ToDateTime(row["ngaykt"]);
                            DateTime? ktgio = null;
                            try
                            { ktgio = Convert.ToDateTime(row["ngaygiokt"]); }
                            catch { }
                            // A row with full timestamps uses them as they are; otherwise its day
                            // columns are widened to 00:00:01 and 23:59:59, the same times the
                            // calendar-month helpers use.
                            timeFrom = bdgio != null ? bdgio.toDateTime() : new DateTime(bd.Year, bd.Month, bd.Day, 0, 0, 1);
                            timeTo = ktgio != null ? ktgio.toDateTime() : new DateTime(kt.Year, kt.Month, kt.Day, 23, 59, 59);
                        }
                        else
                        {
                            timeFrom = CreateFirstDateOfMonth(namlv, Convert.ToInt16(thanglv));
                            timeTo = CreateEndDateOfMonth(namlv, Convert.ToInt16(thanglv));
                        }
                    }
                    break;
                // Same bounds logic as Thang; the only difference is that the day-level format
                // includes HH:mm:ss, which also turns on time editing in SetFormatDateEdit.
                case v_LoaiBC.ThangTheoGio: //area thang
                    formatDate = XVSpanDate == v_SpanDate.OnDateMonthYear ? "dd/MM/yyyy HH:mm:ss" : "MM/yyyy";
                    if (XVOnMonth == v_OnMonth.DateStandard)
                    {
                        timeFrom = CreateFirstDateOfMonth(namlv, Convert.ToInt16(thanglv));
                        timeTo = CreateEndDateOfMonth(namlv, Convert.ToInt16(thanglv));
                    }
                    else
                    {
                        DataRow row = RowOfThangkt;
                        if (row != null)
                        {
                            var bd = Convert.ToDateTime(row["ngaybd"]);
                            DateTime? bdgio = null;
                            try
                            { bdgio = Convert.ToDateTime(row["ngaygiobd"]); }
                            catch { }
                            var kt = Convert.ToDateTime(row["ngaykt"]);
                            DateTime? ktgio = null;
                            try
                            { ktgio = Convert.ToDateTime(row["ngaygiokt"]); }
                            catch { }
                            timeFrom = bdgio != null ? bdgio.toDateTime() : new DateTime(bd.Year, bd.Month, bd.Day, 0, 0, 1);
                            timeTo = ktgio != null ? ktgio.toDateTime() : new DateTime(kt.Year, kt.Month, kt.Day, 23, 59, 59);
                        }
                        else
                        {
                            timeFrom = CreateFirstDateOfMonth(namlv, Convert.ToInt16(thanglv));
                            timeTo = CreateEndDateOfMonth(namlv, Convert.ToInt16(thanglv));
                        }
                    }
                    break;
                // The fixed-span kinds all read namlv only and ignore thanglv. For example, QuiII
                // runs from day 1 of month 4 at 00:00:01 to day 30 of month 6 at 23:59:59.
                case v_LoaiBC.QuiI:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)1);
                    timeTo = CreateEndDateOfMonth(namlv, (short)3);
                    break;
                case v_LoaiBC.QuiII:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)4);
                    timeTo = CreateEndDateOfMonth(namlv, (short)6);
                    break;
                case v_LoaiBC.QuiIII:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)7);
                    timeTo = CreateEndDateOfMonth(namlv, (short)9);
                    break;
                case v_LoaiBC.QuiIV:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)10);
                    timeTo = CreateEndDateOfMonth(namlv, (short)12);
                    break;
                case v_LoaiBC.SauThangDau:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)1);
                    timeTo = CreateEndDateOfMonth(namlv, (short)6);
                    break;
                case v_LoaiBC.SauThangCuoi:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)7);
                    timeTo = CreateEndDateOfMonth(namlv, (short)12);
                    break;
                case v_LoaiBC.ChinThang:
                    formatDate = "MM/yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)1);
                    timeTo = CreateEndDateOfMonth(namlv, (short)9);
                    break;
                // Covers months 1 through 12 of namlv, shown with a year-only format.
                case v_LoaiBC.Nam:
                    formatDate = "yyyy";
                    timeFrom = CreateFirstDateOfMonth(namlv, (short)1);
                    timeTo = CreateEndDateOfMonth(namlv, (short)12);
                    break;
                // The two span kinds set only a format, so the editors keep the MinValue and
                // MaxValue bounds and accept any date.
                case v_LoaiBC.KhoangThoiGian:
                    formatDate = XVSpanDate == v_SpanDate.OnDateMonthYear ? "dd/MM/yyyy" : "MM/yyyy";
                    break;
                case v_LoaiBC.KhoangThoiGianTheoGio:
                    formatDate = XVSpanDate == v_SpanDate.OnDateMonthYear ? "dd/MM/yyyy HH:mm:ss" : "MM/yyyy";
                    break;
            }
            #endregion
            // Formatting runs before the bounds and values are set, so new values are shown in the
            // new pattern.
            SetFormatCheckEdit(formatDate);
            SetFormatDateEdit(tungayDateEdit, formatDate);
            SetFormatDateEdit(denngayDateEdit, formatDate);
            // Both editors are first widened to the full range and then narrowed, so the new
            // bounds are applied from an unrestricted range rather than on top of the previous
            // kind's limits.
            tungayDateEdit.Properties.MinValue = DateTime.MinValue;
            tungayDateEdit.Properties.MaxValue = DateTime.MaxValue;
            denngayDateEdit.Properties.MinValue = DateTime.MinValue;
            denngayDateEdit.Properties.MaxValue = DateTime.MaxValue;
            tungayDateEdit.Properties.MinValue = timeFrom;
            tungayDateEdit.Properties.MaxValue = timeTo;
            denngayDateEdit.Properties.MinValue = timeFrom;
            denngayDateEdit.Properties.MaxValue = timeTo;
            // The month and span kinds put both editors on ngaylv, a single day. The fixed-span
            // kinds fill the whole computed range.
            switch (XVLoaiBC)
            {
                case v_LoaiBC.Thang:
                case v_LoaiBC.ThangTheoGio:
                case v_LoaiBC.KhoangThoiGian:
                case v_LoaiBC.KhoangThoiGianTheoGio:
                    tungayDateEdit.EditValue = ngaylv;
                    denngayDateEdit.EditValue = ngaylv;
                    break;
                case v_LoaiBC.QuiI:
                case v_LoaiBC.QuiII:
                case v_LoaiBC.QuiIII:
                case v_LoaiBC.QuiIV:
                case v_LoaiBC.SauThangDau:
                case v_LoaiBC.SauThangCuoi:
                case v_LoaiBC.ChinThang:
                case v_LoaiBC.Nam:
                    tungayDateEdit.EditValue = timeFrom;
                    denngayDateEdit.EditValue = timeTo;
                    break;
            }
        }
        /// <summary>
        /// True only when DtThangkt is set, has all six columns thangkt, namkt, ngaybd, ngaykt,
        /// ngaygiobd and ngaygiokt, and holds at least one row.
        /// </summary>
        private bool CheckDtThangKt
        {
            get
            {
                if (fDtThangkt != null && fDtThangkt.Columns != null && fDtThangkt.Columns.Contains("thangkt")
                    && fDtThangkt.Columns.Contains("namkt") && fDtThangkt.Columns.Contains("ngaybd") && fDtThangkt.Columns.Contains("ngaykt")
                    && fDtThangkt.Columns.Contains("ngaygiobd") && fDtThangkt.Columns.Contains("ngaygiokt") && fDtThangkt.Rows.Count > 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Returns the first row whose thangkt and namkt, turned to text, exactly equal XThanglv
        /// and XNamlv. Returns null when there is no match or CheckDtThangKt fails.
        /// </summary>
        private DataRow RowOfThangkt
        {
            get
            {
                if (CheckDtThangKt)
                {
                    // The comparison is plain string equality, so a thangkt stored as the number 3
                    // gives "3" and does not match the zero-padded "03" that XThanglv defaults to.
                    var rs = fDtThangkt.AsEnumerable().Where(r => string.Concat(r["thangkt"]) == XThanglv && string.Concat(r["namkt"]) == XNamlv);
                    if (rs != null && rs.Any())
                    {
                        return rs.First();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Copies one property object onto a layout item. A null TextVisible counts as visible;
        /// Text, Size and Visibility are copied as they are.
        /// </summary>
        internal void DisplayToLayout(LayoutControlItem layoutControlItem, BaseRptTimePropertyControl value)
        {
            layoutControlItem.TextVisible = !value.TextVisible.HasValue || Convert.ToBoolean(value.TextVisible);
            layoutControlItem.Visibility = value.Visibility;
            layoutControlItem.Size = value.Size;
            layoutControlItem.Text = value.Text;
        }

        /// <summary>
        /// Returns a new design object whose WidthLoaibc is the first column's current width, or
        /// 150 when the panel has no column styles.
        /// </summary>
        internal BaseRptTimeTblDesign GetControlOnRptTimeByLayoutControlItem(TableLayoutPanel _tableLayoutPanel)
        {
            if(tableLayoutPanel!=null && tableLayoutPanel.ColumnStyles.Count > 0)
            {
                return new BaseRptTimeTblDesign()
                {
                    WidthLoaibc = _tableLayoutPanel.ColumnStyles[0].Width
                };
            }
            return new BaseRptTimeTblDesign()
            {
                 WidthLoaibc=150f
            };
        }

        /// <summary>
        /// Needs at least four column styles. Column 0 takes WidthLoaibc, column 3 keeps its own
        /// width, and columns 1 and 2 share what is left equally.
        /// </summary>
        internal void DisplayToTableLayout(TableLayoutPanel _tableLayoutPanel, BaseRptTimeTblDesign value)
        {
            if(_tableLayoutPanel != null && _tableLayoutPanel.ColumnStyles.Count >= 4) //chi co 4 column
            {
                float widthCol1 = value.WidthLoaibc;
                float widthCol4 = _tableLayoutPanel.ColumnStyles[3].Width;
                _tableLayoutPanel.ColumnStyles[0].Width = widthCol1;
                // Example: a panel 600 wide with WidthLoaibc 150 and a column 3 width of 100
                // leaves 350, so columns 1 and 2 get 175 each.
                _tableLayoutPanel.ColumnStyles[1].Width = (tableLayoutPanel.Width - (widthCol1 + widthCol4)) / 2.0f; 
                _tableLayoutPanel.ColumnStyles[2].Width = (tableLayoutPanel.Width - (widthCol1 + widthCol4)) / 2.0f;
            }
        }

        /// <summary>
        /// Wires every handler the class relies on and builds the property objects bound to the
        /// layout items. The constructors call it once, before InitLoaiBC.
        /// </summary>
        private void InitPrivateEvent()
        {
            // Keeps denngay at or after tungay. The assignment fires the other editor's handler,
            // which then finds them in order and stops, so the pair cannot loop. Exceptions thrown
            // while assigning are swallowed.
            tungayDateEdit.EditValueChanged += (sender, e) =>
            {
                try
                {
                    if (denngayDateEdit.DateTime < tungayDateEdit.DateTime) denngayDateEdit.EditValue = tungayDateEdit.DateTime;
                }
                catch { }
            };
            // Mirror of the handler above: an end before the start pulls the start back to the
            // end.
            denngayDateEdit.EditValueChanged += (sender, e) =>
            {
                try
                {
                    if (tungayDateEdit.DateTime > denngayDateEdit.DateTime) tungayDateEdit.EditValue = denngayDateEdit.DateTime;
                }
                catch { }
            };
            // Acts only for the two month kinds. Checked spans the whole range by copying the
            // bounds SetValueBC set; unchecked puts both editors back on XNgaylv.
            cathangCheckEdit.EditValueChanged += (sender, e) =>
            {
                if (XVLoaiBC == v_LoaiBC.Thang || XVLoaiBC == v_LoaiBC.ThangTheoGio)
                {
                    if (cathangCheckEdit.Checked)
                    {
                        // The start is set before the end, so the ordering handlers see the start
                        // move down first and do not need to adjust the other editor.
                        tungayDateEdit.DateTime = tungayDateEdit.Properties.MinValue;
                        denngayDateEdit.DateTime = denngayDateEdit.Properties.MaxValue;
                    }
                    else
                    {
                        tungayDateEdit.DateTime = Convert.ToDateTime(XNgaylv);
                        denngayDateEdit.DateTime = Convert.ToDateTime(XNgaylv);
                    }
                }
            };
            // A button click puts the start at the matching DtThangkt row's start, or at the first
            // second of the stored calendar month. This holds whatever kind is selected.
            tungayDateEdit.ButtonClick += (sender, e) =>
            {
                System.DateTime mindate = DateTime.MinValue;
                DataRow row = RowOfThangkt;
                if (row != null)
                {
                    var bd = Convert.ToDateTime(row["ngaybd"]);
                    DateTime? bdgio = null;
                    try
                    { bdgio = Convert.ToDateTime(row["ngaygiobd"]); }
                    catch { }
                    mindate = bdgio != null ? bdgio.toDateTime() : new DateTime(bd.Year, bd.Month, bd.Day, 0, 0, 1);
                }
                else
                {
                    mindate = CreateFirstDateOfMonth(XNamlv, Convert.ToInt16(XThanglv));
                }
                tungayDateEdit.DateTime = mindate;
            };
            // A button click puts the end at the matching row's end, or at 23:59:59 on the last
            // day of the stored month.
            denngayDateEdit.ButtonClick += (sender, e) =>
            {
                System.DateTime maxdate = DateTime.MaxValue;
                DataRow row = RowOfThangkt;
                if (row != null)
                {
                    var kt = Convert.ToDateTime(row["ngaykt"]);
                    DateTime? ktgio = null;
                    try
                    { ktgio = Convert.ToDateTime(row["ngaygiokt"]); }
                    catch { }
                    maxdate = ktgio != null ? ktgio.toDateTime() : new DateTime(kt.Year, kt.Month, kt.Day, 23, 59, 59);
                }
                else
                {
                    maxdate = CreateEndDateOfMonth(XNamlv, Convert.ToInt16(XThanglv));
                }
                denngayDateEdit.DateTime = maxdate;
            };
            // Any change of kind recomputes format, bounds and values from the stored namlv,
            // thanglv and ngaylv.
            loaibcComboBoxEdit.EditValueChanged += (sender, e) => {
                SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
            };
            #region =========create source data visible for runtime and design===========
            // The property objects are built from the current layout items, and the table design
            // object from tableLayoutPanel, which is null when the LayoutControl constructor was
            // used.
            fXControlLoaibc = new BaseRptTimePropertyControl(loaibcLayoutControlItem);
            fXControlCathang = new BaseRptTimePropertyControl(cathangLayoutControlItem);
            fXControlTungay = new BaseRptTimePropertyControl(tungayLayoutControlItem);
            fXControlDenngay = new BaseRptTimePropertyControl(denngayLayoutControlItem);
            fXBaseRptTimeTblDesign = new BaseRptTimeTblDesign(tableLayoutPanel);
            #endregion
            #region =============event when fXControl property change => display to layout and table layout=============
            // An edit to a property object, for example in a property grid, is pushed to its
            // layout item right away.
            fXControlLoaibc.PropertyChanged += (name) =>
            {
                DisplayToLayout(loaibcLayoutControlItem, fXControlLoaibc);
            };
            fXControlCathang.PropertyChanged += (name) =>
            {
                DisplayToLayout(cathangLayoutControlItem, fXControlCathang);
            };
            fXControlTungay.PropertyChanged += (name) =>
            {
                DisplayToLayout(tungayLayoutControlItem, fXControlTungay);
            };
            fXControlDenngay.PropertyChanged += (name) =>
            {
                DisplayToLayout(denngayLayoutControlItem, fXControlDenngay);
            };
            #endregion
            #region =================event TextChanged LayoutControlItem=====================
            // The reverse direction: text changed on a layout item is copied back into the
            // property object the field currently holds, so both sides show the same caption.
            loaibcLayoutControlItem.TextChanged += (sender, e) =>
            {
                fXControlLoaibc.Text = loaibcLayoutControlItem.Text;
            };
            cathangLayoutControlItem.TextChanged += (sender, e) =>
            {
                fXControlCathang.Text = cathangLayoutControlItem.Text;
            };
            tungayLayoutControlItem.TextChanged += (sender, e) =>
            {
                fXControlTungay.Text = tungayLayoutControlItem.Text;
            };
            denngayLayoutControlItem.TextChanged += (sender, e) =>
            {
                fXControlDenngay.Text = denngayLayoutControlItem.Text;
            };
            #endregion
            // A change to the table design object reapplies the column widths.
            fXBaseRptTimeTblDesign.PropertyChanged += (name) =>
            {
                DisplayToTableLayout(tableLayoutPanel, fXBaseRptTimeTblDesign);
            };
        }
        #region==========phuongthuc============
        /// <summary>
        /// Stores the inputs and then recomputes. SetValueBC reads XNamlv and XThanglv back, so
        /// storing them first matters.
        /// </summary>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv)
        {
            XNamlv = namlv;
            XThanglv = thanglv;
            XNgaylv = ngaylv;
            SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }
        /// <summary>
        /// Year and zero-padded month come from tuNgay: a tuNgay in month 7 gives "07". tuNgay also
        /// becomes XNgaylv.
        /// </summary>
        public void SetXRptTime(DateTime tuNgay, DateTime denNgay)
        {
            XNamlv = tuNgay.Year.ToString();
            XThanglv = tuNgay.Month.ToString().PadLeft(2, '0');
            XNgaylv = tuNgay;
            SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }
        /// <summary>
        /// Same as the three-argument overload, but also replaces DtThangkt before recomputing, so
        /// non-standard month bounds can use the new table.
        /// </summary>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, DataTable dtThangkt)
        {
            XNamlv = namlv;
            XThanglv = thanglv;
            XNgaylv = ngaylv;
            DtThangkt = dtThangkt;
            SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }
        /// <summary>
        /// Throws if objLogin is null or the lookup for "timeBC" returns null. Otherwise it passes
        /// each stored and edited value to ForceSetValueProperty under the names shown and returns
        /// that same object.
        /// </summary>
        public object CreateTimeBCOfLogin(object objLogin)
        {
            if (objLogin == null) throw new Exception("Chưa khởi tạo đối tượng ELogin.");
            var o = objLogin.GetValueProperty("timeBC");
            if (o == null) throw new Exception("Chưa khởi tạo đối tượng ETimeBC.");
            if (o != null)
            {
                o.ForceSetValueProperty("nambc", XNamlv);
                o.ForceSetValueProperty("thangbc", XThanglv);
                o.ForceSetValueProperty("ngaybc", XNgaylv);
                o.ForceSetValueProperty("tungay", XTuNgay);
                o.ForceSetValueProperty("denngay", XDenNgay);
                // The kind is passed as its enum member name, not its index.
                o.ForceSetValueProperty("loaibc_string", XVLoaiBC.ToString());
                return o;
            }
            else return null;
        }
        #endregion
        #region==============properties=============
        
        /// <summary>
        /// The first read of an empty value stores the current month as two digits, so later reads
        /// keep that month even after the calendar moves on.
        /// </summary>
        public string XThanglv 
        { 
            get
            {
                if (fThanglv == "" || fThanglv == null) fThanglv = DateTime.Now.Month.ToString().PadLeft(2, '0');
                return fThanglv;
            }
            set
            {
                fThanglv = value;
            }
        }
        /// <summary>
        /// The default is the current year, padded to four digits, and stored on the first read.
        /// </summary>
        public string XNamlv
        {
            get
            {
                if (fNamlv == "" || fNamlv == null) fNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0');
                return fNamlv;
            }
            set
            {
                fNamlv = value;
            }
        }
        /// <summary>
        /// The first read stores DateTime.Now, so the getter never returns null.
        /// </summary>
        public DateTime? XNgaylv
        {
            get
            {
                if (fNgaylv == null) fNgaylv = DateTime.Now;
                return fNgaylv;
            }
            set
            {
                fNgaylv = value;
            }
        }
        /// <summary>
        /// The getter casts the combo index straight to v_LoaiBC. The setter changes SelectedIndex,
        /// which fires the combo handler and reruns SetValueBC.
        /// </summary>
        public v_LoaiBC XVLoaiBC 
        { 
            get
            {
                return (v_LoaiBC)loaibcComboBoxEdit.SelectedIndex;
            }
            set
            {
                fVLoaiBC = value;
                loaibcComboBoxEdit.SelectedIndex = (int)fVLoaiBC;
            }
        } //bientam
        /// <summary>
        /// Changing this does not recompute anything; it applies the next time SetValueBC runs.
        /// </summary>
        public v_OnMonth XVOnMonth 
        { 
            get { return fVOnMonth; }
            set { fVOnMonth = value; } 
        } //bientam
        /// <summary>
        /// As with XVOnMonth, a new value takes effect only on the next SetValueBC call.
        /// </summary>
        public v_SpanDate XVSpanDate
        {
            get { return fVSpanDate; } 
            set { fVSpanDate = value; }
        } //bientam
        /// <summary>
        /// Reads and writes the editor directly. Writing fires the ordering handler, so a value
        /// after XDenNgay also moves XDenNgay.
        /// </summary>
        public DateTime XTuNgay 
        { 
            get { return tungayDateEdit.DateTime; } 
            set { tungayDateEdit.DateTime = value; } 
        }
        public DateTime XDenNgay
        {
            get { return denngayDateEdit.DateTime; } 
            set { denngayDateEdit.DateTime = value; } 
        }
        /// <summary>
        /// Casts the editor properties to RepositoryItemButtonEdit and toggles the button at index
        /// 1, so both date editors must have at least two buttons.
        /// </summary>
        public bool XShowButtonFirstEndDateOfMonth
        {
            get
            {
                return fShowButtonFirstEndDateOfMonth;
            }
            set
            {
                fShowButtonFirstEndDateOfMonth = value;
                ((RepositoryItemButtonEdit)tungayDateEdit.Properties).Buttons[1].Visible = fShowButtonFirstEndDateOfMonth;
                ((RepositoryItemButtonEdit)denngayDateEdit.Properties).Buttons[1].Visible = fShowButtonFirstEndDateOfMonth;
            }
        }
        /// <summary>
        /// Only stored here; it is read later by RowOfThangkt, and nothing is recomputed when it is
        /// set.
        /// </summary>
        public DataTable DtThangkt
        {
            get { return fDtThangkt; }
            set { fDtThangkt = value; }
        }
        /// <summary>
        /// A null value is ignored, leaving both the field and the group caption unchanged.
        /// </summary>
        public string XTextTitle 
        { 
            get { return fTextTitle; }
            set
            {
                    if (value != null)
                    {
                        fTextTitle = value;
                        layoutControlGroupTitle.Text = value;
                    }
            }
        }
        /// <summary>
        /// Stored and pushed to the title group's TextVisible at once.
        /// </summary>
        public bool XTextTitleVisible
        { 
            get { return fTextTitleVisible; }
            set
            {
                 fTextTitleVisible = value;
                 layoutControlGroupTitle.TextVisible = value;
            }
        }
        //-------------bientaambocuc
        #region===============todifine===================
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlLoaiBC
        {
            // DesignerSerializationVisibility.Content on these properties makes the designer write
            // out the inner properties rather than a new object. The setter ignores null and
            // applies the new object to its layout item once.
            get { return fXControlLoaibc; }
            set
            {
                if (value != null)
                {
                    fXControlLoaibc = value;
                    DisplayToLayout(loaibcLayoutControlItem, value);
                }
            }
        }
        /// <summary>
        /// Same pattern for the tungay item. The PropertyChanged handler attached in
        /// InitPrivateEvent stays on the instance created there.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlTuNgay
        {
            get { return fXControlTungay; }
            set
            {
                if (value != null)
                {
                    fXControlTungay = value;
                    DisplayToLayout(tungayLayoutControlItem, value);
                }
            }
        }
        /// <summary>
        /// Same pattern for the denngay layout item.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlDenNgay
        {
            get { return fXControlDenngay; }
            set
            {
                if (value != null)
                {
                    fXControlDenngay = value;
                    DisplayToLayout(denngayLayoutControlItem, value);
                }
            }
        }
        /// <summary>
        /// Same pattern for the cathang layout item.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseRptTimePropertyControl XControlCaThang
        {
            get { return fXControlCathang; }
            set
            {
                if (value != null)
                {
                    fXControlCathang = value;
                    DisplayToLayout(cathangLayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// A non-null value is stored and its WidthLoaibc is applied at once through
        /// DisplayToTableLayout.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseRptTimeTblDesign XTablelayout
        {
            get { return fXBaseRptTimeTblDesign; }
            set
            {
                if (value != null)
                {
                    fXBaseRptTimeTblDesign = value;
                    DisplayToTableLayout(tableLayoutPanel, value);
                }
            }
        }
        #endregion

        #region ================fori else==========================
        /// <summary>
        /// Plain access to the wrapped controls. Replacing one here does not move the handlers
        /// attached in InitPrivateEvent, which stay on the earlier instance.
        /// </summary>
        public LayoutControl XXLayoutControl
        {
            get
            {
                return layoutControl;
            }
            set
            {
                layoutControl = value;
            }
        }
        public LayoutControlGroup XXLayoutControlGroup
        {
            get
            {
                return layoutControlGroup;
            }
            set
            {
                layoutControlGroup = value;
            }
        }
        public LayoutControlGroup XXLayoutControlGroupTitle
        {
            get
            {
                return layoutControlGroupTitle;
            }
            set
            {
                layoutControlGroupTitle = value;
            }
        }
        public ComboBoxEdit XXLoaibcComboBoxEdit
        {
            get
            {
                return loaibcComboBoxEdit;
            }
            set
            {
                loaibcComboBoxEdit = value;
            }
        }
        public DateEdit XXTungayDateEdit
        {
            get
            {
                return tungayDateEdit;
            }
            set
            {
                tungayDateEdit = value;
            }
        }
        public DateEdit XXDenngayDateEdit
        {
            get
            {
                return denngayDateEdit;
            }
            set
            {
                denngayDateEdit = value;
            }
        }
        public CheckEdit XXCathangCheckEdit
        {
            get
            {
                return cathangCheckEdit;
            }
            set
            {
                cathangCheckEdit = value;
            }
        }
        public LayoutControlItem XXLoaibcLayoutControlItem
        {
            get
            {
                return loaibcLayoutControlItem;
            }
            set
            {
                loaibcLayoutControlItem = value;
            }
        }
        public LayoutControlItem XXTungayLayoutControlItem
        {
            get
            {
                return tungayLayoutControlItem;
            }
            set
            {
                tungayLayoutControlItem = value;
            }
        }
        public LayoutControlItem XXDenngayLayoutControlItem
        {
            get
            {
                return denngayLayoutControlItem;
            }
            set
            {
                denngayLayoutControlItem = value;
            }
        }
        public LayoutControlItem XXCathangLayoutControlItem
        {
            get
            {
                return cathangLayoutControlItem;
            }
            set
            {
                cathangLayoutControlItem = value;
            }
        }
        #endregion
        #endregion
    }
}
