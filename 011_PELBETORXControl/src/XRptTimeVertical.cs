/*
 * A DevExpress WinForms user control that stacks report-period inputs vertically: a report-type
 * combo, from and to date editors, and a whole-month check box. It passes all of its state and
 * most of its logic to one XBase.BaseRptTime object, which the constructor builds from the
 * designer-created controls and layout items. Nearly every public member then reads or writes
 * through that object. The working year, month and day getters put in current-time defaults when
 * the stored values are empty, so the SetXRptTime overloads always give SetValueBC non-empty
 * values. The XX properties expose the control references held by BaseRptTime and can replace
 * them.
 */
using System;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    /// <summary>
    /// Ten: XRptTimeVertical
    /// Muc Dich: Khai bao thanh phan
    /// </summary>
    public partial class XRptTimeVertical : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Helper that owns the period state and keeps references to this control's editors and
        /// layout items; members below forward to it.
        /// </summary>
        private XBase.BaseRptTime fBaseRptTime;

        #endregion
        #region Contructors

        public XRptTimeVertical()
        {
            // InitializeComponent must run before the helper is built, because until then every
            // control and layout field passed to it is still null.
            InitializeComponent();
            fBaseRptTime = new XBase.BaseRptTime(
                layoutControl, layoutControlGroup, 
                layoutControlGroupTitle, 
                loaibcComboBoxEdit, tungayDateEdit, denngayDateEdit, cathangCheckEdit, 
                loaibcLayoutControlItem, tungayLayoutControlItem, denngayLayoutControlItem, cathangLayoutControlItem);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Set giá trị XRptTimez1
        /// </summary>
        /// <param name="namlv"></param>
        /// <param name="thanglv"></param>
        /// <param name="ngaylv"></param>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv)
        {
            // The values are written straight to the helper. The SetValueBC arguments are then
            // read back through this control's getters, so a null or empty namlv or thanglv
            // reaches SetValueBC as the current year or month.
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;
            // XNgaylv was just set from a non-nullable DateTime, and its getter never returns
            // null, so Convert.ToDateTime always gets a value here.
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));

        }

        /// <summary>
        /// Set giá trị XRptTimez2
        /// </summary>
        /// <param name="tuNgay"></param>
        /// <param name="denNgay"></param>
        public void SetXRptTime(DateTime tuNgay, DateTime denNgay)
        {
            // Unlike the other overloads, this one hands the range to the helper directly, with no
            // defaulting of year, month or day.
            fBaseRptTime.SetXRptTime(tuNgay, denNgay);
        }

        /// <summary>
        /// Set giá trị XRptTimez3
        /// </summary>
        /// <param name="namlv"></param>
        /// <param name="thanglv"></param>
        /// <param name="ngaylv"></param>
        /// <param name="dtThangkt"></param>
        public void SetXRptTime(string namlv, string thanglv, DateTime ngaylv, System.Data.DataTable dtThangkt)
        {
            fBaseRptTime.XNamlv = namlv;
            fBaseRptTime.XThanglv = thanglv;
            fBaseRptTime.XNgaylv = ngaylv;
            // The table is assigned before SetValueBC, so that call already sees it.
            fBaseRptTime.DtThangkt = dtThangkt;
            fBaseRptTime.SetValueBC(XNamlv, XThanglv, Convert.ToDateTime(XNgaylv));
        }

        /// <summary>
        /// Phương thức tạo thời gian báo cáo dựa theo tài khoản đăng nhập
        /// </summary>
        /// <param name="objLogin"></param>
        /// <returns></returns>
        public object CreateTimeBCOfLogin(object objLogin)
        {
            // The helper's result is returned unchanged, without any conversion.
            return fBaseRptTime.CreateTimeBCOfLogin(objLogin);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gán giá trị cho cho thang
        /// </summary>
        public string XThanglv
        {
            get
            {
                // Null and "" both count as empty. The default is stored, so later reads return
                // it; for example, in month 3, "3".PadLeft(2, '0') gives "03".
                if ((fBaseRptTime.XThanglv ?? "") == "") fBaseRptTime.XThanglv = DateTime.Now.Month.ToString().PadLeft(2, '0');
                return fBaseRptTime.XThanglv;
            }
            set
            {
                fBaseRptTime.XThanglv = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho năm
        /// </summary>
        public string XNamlv
        {
            get
            {
                // Padding to four digits changes only years below 1000; a four-digit year passes
                // through unchanged. The default is stored in the helper.
                if ((fBaseRptTime.XNamlv ?? "") == "") fBaseRptTime.XNamlv = DateTime.Now.Year.ToString().PadLeft(4, '0');
                return fBaseRptTime.XNamlv;
            }
            set
            {
                fBaseRptTime.XNamlv = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho ngày
        /// </summary>
        public DateTime? XNgaylv
        {
            get
            {
                // The fallback is stored in the helper, so later reads return that same moment
                // rather than a fresh DateTime.Now.
                if (fBaseRptTime.XNgaylv == null) fBaseRptTime.XNgaylv = DateTime.Now;
                return fBaseRptTime.XNgaylv;
            }
            set
            {
                fBaseRptTime.XNgaylv = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Loại báo cáo
        /// </summary>
        public v_LoaiBC XVLoaiBC
        {
            get
            {
                // This casts the SelectedIndex of the designer-created combo to v_LoaiBC. It reads
                // the combo, not the helper's stored XVLoaiBC.
                return (v_LoaiBC)loaibcComboBoxEdit.SelectedIndex;
            }
            set
            {
                // The enum is stored first, then its integer value is used as the combo's item
                // position. The enum values must therefore line up with the order of the combo's
                // items.
                fBaseRptTime.XVLoaiBC = value;
                fBaseRptTime.loaibcComboBoxEdit.SelectedIndex = (int)fBaseRptTime.XVLoaiBC;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho lo
        /// </summary>
        public v_OnMonth XVOnMonth
        {
            get
            {
                return fBaseRptTime.XVOnMonth;
            }
            set
            {
                fBaseRptTime.XVOnMonth = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Mốc thời gian
        /// </summary>
        public v_SpanDate XVSpanDate
        {
            get
            {
                return fBaseRptTime.XVSpanDate;
            }
            set
            {
                fBaseRptTime.XVSpanDate = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Từ ngày
        /// </summary>
        public DateTime XTuNgay
        {
            get
            {
                // This reads through the helper's reference, so after XXTungayDateEdit is
                // replaced, the new editor is read.
                return fBaseRptTime.tungayDateEdit.DateTime;
            }
            set
            {
                fBaseRptTime.tungayDateEdit.DateTime = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Đến ngày
        /// </summary>
        public DateTime XDenNgay
        {
            get
            {
                return fBaseRptTime.denngayDateEdit.DateTime;
            }
            set
            {
                fBaseRptTime.denngayDateEdit.DateTime = value;
            }
        }

        /// <summary>
        /// Hiển thị nút đầu tháng & cuối tháng
        /// </summary>
        public bool XShowButtonFirstEndDateOfMonth
        {
            get
            {
                return fBaseRptTime.XShowButtonFirstEndDateOfMonth;
            }
            set
            {
                fBaseRptTime.XShowButtonFirstEndDateOfMonth = value;
                // Buttons[1] is the Left button added in the designer after the Combo button at
                // index 0. Its visibility comes from the getter, which returns the value just
                // stored.
                fBaseRptTime.tungayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
                fBaseRptTime.denngayDateEdit.Properties.Buttons[1].Visible = XShowButtonFirstEndDateOfMonth;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Thông tin khai thác mặc định
        /// </summary>
        public System.Data.DataTable DtThangkt
        {
            get
            {
                return fBaseRptTime.DtThangkt;
            }
            // Only stores the table. The SetXRptTime overload that takes a table is the one that
            // also applies it through SetValueBC.
            set
            {
                fBaseRptTime.DtThangkt = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho Text tiêu đề
        /// </summary>
        public string XTextTitle
        {
            get
            {
                return fBaseRptTime.XTextTitle;
            }
            set
            {
                // Keeps the helper's copy and the title group's caption the same.
                fBaseRptTime.XTextTitle = value;
                this.fBaseRptTime.layoutControlGroupTitle.Text = value;
            }
        }

        /// <summary>
        /// Gán giá trị cho cho hiển thị title
        /// </summary>
        public bool XTextTitleVisible
        {
            get
            {
                return fBaseRptTime.XTextTitleVisible;
            }
            set
            {
                fBaseRptTime.XTextTitleVisible = value;
                // Shows or hides the title group's caption as well as storing the flag.
                this.fBaseRptTime.layoutControlGroupTitle.TextVisible = value;
            }
        }

        /// <summary>
        /// Gives callers the helper itself, including members this control does not forward.
        /// </summary>
        public XBase.BaseRptTime BaseRptTime => fBaseRptTime;

        /// <summary>
        /// Control Loại báo cáo
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlLoaiBC
        {
            get
            {
                return fBaseRptTime.XControlLoaiBC;
            }
            set
            {
                // A null value is ignored, so earlier settings stay. Otherwise DisplayToLayout
                // applies the settings to the matching layout item. The attribute makes the
                // designer serialize the object's contents.
                if (value != null)
                {
                    fBaseRptTime.XControlLoaiBC = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.loaibcLayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// Control Từ ngày
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlTuNgay
        {
            get
            {
                return fBaseRptTime.XControlTuNgay;
            }
            set
            {
                // Same pattern as XControlLoaiBC, but it applies to the from-date layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlTuNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.tungayLayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// Control đến ngày
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlDenNgay
        {
            get
            {
                return fBaseRptTime.XControlDenNgay;
            }
            set
            {
                // Same pattern, applied to the to-date layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlDenNgay = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.denngayLayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// Control Cả tháng
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public XBase.BaseRptTimePropertyControl XControlCaThang
        {
            get
            {
                return fBaseRptTime.XControlCaThang;
            }
            set
            {
                // Same pattern, applied to the whole-month layout item.
                if (value != null)
                {
                    fBaseRptTime.XControlCaThang = value;
                    fBaseRptTime.DisplayToLayout(fBaseRptTime.cathangLayoutControlItem, value);
                }
            }
        }

        /// <summary>
        /// These XX setters only replace the reference the helper holds. They do not add the new
        /// control to this user control or change its designer fields; for example, the XVLoaiBC
        /// getter still reads the original combo.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControl XXLayoutControl
        {
            get
            {
                return fBaseRptTime.layoutControl;
            }
            set
            {
                fBaseRptTime.layoutControl = value;
            }
        }
        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroup
        {
            get
            {
                return fBaseRptTime.layoutControlGroup;
            }
            set
            {
                fBaseRptTime.layoutControlGroup = value;
            }
        }

        public DevExpress.XtraLayout.LayoutControlGroup XXLayoutControlGroupTitle
        {
            get
            {
                return fBaseRptTime.layoutControlGroupTitle;
            }
            set
            {
                fBaseRptTime.layoutControlGroupTitle = value;
            }
        }

        public DevExpress.XtraEditors.ComboBoxEdit XXLoaibcComboBoxEdit
        {
            get
            {
                return fBaseRptTime.loaibcComboBoxEdit;
            }
            set
            {
                fBaseRptTime.loaibcComboBoxEdit = value;
            }
        }

        public DevExpress.XtraEditors.DateEdit XXTungayDateEdit
        {
            get
            {
                return fBaseRptTime.tungayDateEdit;
            }
            set
            {
                fBaseRptTime.tungayDateEdit = value;
            }
        }

        public DevExpress.XtraEditors.DateEdit XXDenngayDateEdit
        {
            get
            {
                return fBaseRptTime.denngayDateEdit;
            }
            set
            {
                fBaseRptTime.denngayDateEdit = value;
            }
        }

        /// <summary>
        /// Exposes the whole-month check box through the helper's reference; setting it changes
        /// only which editor the helper uses.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit XXCathangCheckEdit
        {
            get
            {
                return fBaseRptTime.cathangCheckEdit;
            }
            set
            {
                fBaseRptTime.cathangCheckEdit = value;
            }
        }

        public DevExpress.XtraLayout.LayoutControlItem XXLoaibcLayoutControlItem
        {
            get
            {
                return fBaseRptTime.loaibcLayoutControlItem;
            }
            set
            {
                fBaseRptTime.loaibcLayoutControlItem = value;
            }
        }

        public DevExpress.XtraLayout.LayoutControlItem XXTungayLayoutControlItem
        {
            get
            {
                return fBaseRptTime.tungayLayoutControlItem;
            }
            set
            {
                fBaseRptTime.tungayLayoutControlItem = value;
            }
        }

        public DevExpress.XtraLayout.LayoutControlItem XXDenngayLayoutControlItem
        {
            get
            {
                return fBaseRptTime.denngayLayoutControlItem;
            }
            set
            {
                fBaseRptTime.denngayLayoutControlItem = value;
            }
        }

        /// <summary>
        /// Exposes the whole-month layout item; XControlCaThang applies its settings through this
        /// same reference.
        /// </summary>
        public DevExpress.XtraLayout.LayoutControlItem XXCathangLayoutControlItem
        {
            get
            {
                return fBaseRptTime.cathangLayoutControlItem;
            }
            set
            {
                fBaseRptTime.cathangLayoutControlItem = value;
            }
        }
        #endregion
    }
}
