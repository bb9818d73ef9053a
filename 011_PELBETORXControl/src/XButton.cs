/*
 * Hosts fourteen DevExpress drop-down buttons in one user control. It exposes their visibility,
 * text, image and arrow style as designer properties and reports every click to the host form
 * through one event. Each visibility change, resize, state change and click ends in autoSize,
 * which shows save and cancel only in the Sua state and splits the control's width evenly over the
 * visible buttons. Setting XButtonState to Sua hides or disables the other buttons, and setting it
 * back to Xem restores them from a visibility snapshot. A click first takes that snapshot if none
 * exists and re-splits the widths, then records the pressed button and the matching save and
 * cancel modes, and only then raises xAllButton_EvtClick, so handlers can read CurrentBtnClicked,
 * XSaveEnum and XCancelEnum.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using PELBETOR.XControl.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace PELBETOR.XControl
{
    /// <summary>
    /// The attributes let the control auto-dock when dropped on a form, use XButtonDesigner as its
    /// designer and take its toolbox bitmap from its own type.
    /// </summary>
    [Docking(DockingBehavior.AutoDock)]
    [Designer(typeof(XButtonDesigner))]
    [ToolboxBitmap(typeof(XButton))]
    public class XButton : XtraUserControl
    {
        /// <summary>
        /// The fields are public, so the host form can reach each button directly; the xBtn...
        /// DropDownButton properties below read and write these same fields.
        /// </summary>
        public DropDownButton btnThem;
        /// <summary>
        /// Save and cancel have no Visible property of their own, because autoSize sets their
        /// visibility from the state on every call.
        /// </summary>
        public DropDownButton btnLuu;
        public DropDownButton btnBoQua;
        public DropDownButton btnSua;
        public DropDownButton btnChon;
        public DropDownButton btnXoa;
        public DropDownButton btnInChiTiet;
        public DropDownButton btnInan;
        public DropDownButton btnXem;
        public DropDownButton btnLap;
        public DropDownButton btnInBTC;
        public DropDownButton btnThoat;
        public DropDownButton btnExcel;
        public DropDownButton btnWord;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Maps each button to its recorded Visible value. It stays null until the first click, or
        /// until the first switch to Sua while the control is shown, and resetButton and the
        /// snapshot code use null to mean no snapshot exists yet.
        /// </summary>
        private Dictionary<SimpleButton, bool> DicButton = null;
        /// <summary>
        /// Backing field for LstButton, filled on first access. SetAllButtonFocusBold reads this
        /// field rather than the property, so it finds buttons only after something has gone
        /// through LstButton.
        /// </summary>
        private List<SimpleButton> m_LstButton = null;
        public XButton()
        {
            // Must run first: the buttons are created here, and LstButton captures whatever the
            // fields hold when it is first read.
            InitializeComponent();
            // Besides sizing, this first call builds m_LstButton through LstButton, which
            // SetAllButtonFocusBold needs; with these two calls swapped, no focus handlers would
            // be attached.
            autoSize();
            SetAllButtonFocusBold();
            // Buttons count as visible only once the host form shows, so the widths are spread
            // again then; a resize before that finds no visible button.
            this.VisibleChanged += new System.EventHandler(this.ControlButton_Resize);
        }

        #region " Button State "
        /// <summary>
        /// Starts in Xem, so save and cancel are hidden from the first autoSize on.
        /// </summary>
        private BtnStateEnum m_XButtonState = BtnStateEnum.Xem;
        public BtnStateEnum XButtonState
        {
            get
            {
                return m_XButtonState;
            }
            set
            {
                // Stored before changeState and autoSize run, because autoSize decides the
                // visibility of save and cancel from this field.
                m_XButtonState = value;
                // Order matters: changeState hides and disables first, then autoSize spreads the
                // widths over what is left visible. On a return to Xem, autoSize also hides save
                // and cancel again, whatever visibility resetButton gave back to them.
                changeState(value);
                autoSize();
            }
        }

        /// <summary>
        /// Save and cancel modes are plain stored values. btnClick rewrites both on every click
        /// except save and cancel themselves, so a value a host sets directly lasts only until the
        /// next click on any other button.
        /// </summary>
        BtnSaveEnum fSaveEnum = BtnSaveEnum.None;
        public BtnSaveEnum XSaveEnum
        {
            get
            {
                return fSaveEnum;
            }
            set
            {
                fSaveEnum = value;
            }
        }

        BtnCancelEnum fCancelEnum = BtnCancelEnum.None;
        public BtnCancelEnum XCancelEnum
        {
            get
            {
                return fCancelEnum;
            }
            set
            {
                fCancelEnum = value;
            }
        }

        #endregion

        #region " Properties "
        /// <summary>
        /// Holds the last clicked button's name parsed into v_xBtnClicked; it keeps its previous
        /// value when a name fails to parse.
        /// </summary>
        v_xBtnClicked fCurrentBtnClicked = v_xBtnClicked.btnWord;
        public v_xBtnClicked CurrentBtnClicked
        {
            get
            {
                return fCurrentBtnClicked;
            }
            set
            {
                this.fCurrentBtnClicked = value;
            }
        }
        #region " Visible "
        /// <summary>
        /// Each Visible property pairs a field with one button. The setter writes both and
        /// re-splits the widths, but the getter returns the field, so after changeState hides a
        /// button for Sua the getter still reports the value last assigned here.
        /// </summary>
        private bool m_xBtnThemVisible = true;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnThemVisible
        {
            get
            {
                return m_xBtnThemVisible;
            }
            set
            {
                m_xBtnThemVisible = value;
                this.btnThem.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnSuaVisible = true;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnSuaVisible
        {
            get
            {
                return m_xBtnSuaVisible;
            }
            set
            {
                m_xBtnSuaVisible = value;
                this.btnSua.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnXoaVisible = true;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnXoaVisible
        {
            get
            {
                return m_xBtnXoaVisible;
            }
            set
            {
                m_xBtnXoaVisible = value;
                this.btnXoa.Visible = value;
                autoSize();
            }
        }

        /// <summary>
        /// These initial field values are not pushed to the buttons; until a setter runs, a button
        /// keeps whatever visibility InitializeComponent gave it.
        /// </summary>
        private bool m_xBtnXemVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnXemVisible
        {
            get
            {
                return m_xBtnXemVisible;
            }
            set
            {
                m_xBtnXemVisible = value;
                this.btnXem.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnChonVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnChonVisible
        {
            get
            {
                return m_xBtnChonVisible;
            }
            set
            {
                m_xBtnChonVisible = value;
                this.btnChon.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnLapVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnLapVisible
        {
            get
            {
                return m_xBtnLapVisible;
            }
            set
            {
                m_xBtnLapVisible = value;
                this.btnLap.Visible = value;
                autoSize();
            }
        }

        /// <summary>
        /// xBtnInVisible drives btnInan.
        /// </summary>
        private bool m_xBtnInVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnInVisible
        {
            get
            {
                return m_xBtnInVisible;
            }
            set
            {
                m_xBtnInVisible = value;
                this.btnInan.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnExcelVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnExcelVisible
        {
            get
            {
                return m_xBtnExcelVisible;
            }
            set
            {
                m_xBtnExcelVisible = value;
                this.btnExcel.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnWordVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnWordVisible
        {
            get
            {
                return m_xBtnWordVisible;
            }
            set
            {
                m_xBtnWordVisible = value;
                this.btnWord.Visible = value;
                autoSize();
            }
        }

        private bool m_xBTnInBTCVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBTnInBTCVisible
        {
            get
            {
                return m_xBTnInBTCVisible;
            }
            set
            {
                m_xBTnInBTCVisible = value;
                this.btnInBTC.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnInChiTietVisible = false;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnInChiTietVisible
        {
            get
            {
                return m_xBtnInChiTietVisible;
            }
            set
            {
                m_xBtnInChiTietVisible = value;
                this.btnInChiTiet.Visible = value;
                autoSize();
            }
        }

        private bool m_xBtnThoatVisible = true;
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool xBtnThoatVisible
        {
            get
            {
                return m_xBtnThoatVisible;
            }
            set
            {
                m_xBtnThoatVisible = value;
                this.btnThoat.Visible = value;
                autoSize();
            }
        }
        #endregion

        #region " Text, Image, DropDown Arrow Style, Visible "
        #region " Properties Button "
        /// <summary>
        /// Setting one of these only repoints the field. The old button stays in Controls, keeps
        /// its Click handler and stays in LstButton and in any snapshot, and this setter adds the
        /// new button to none of them.
        /// </summary>
        public DropDownButton xBtnThem { get { return btnThem; } set { this.btnThem = value; } }

        public DropDownButton xBtnLap { get { return btnLap; } set { this.btnLap = value; } }

        public DropDownButton xBtnSua { get { return btnSua; } set { this.btnSua = value; } }

        public DropDownButton xBtnXoa { get { return btnXoa; } set { this.btnXoa = value; } }

        public DropDownButton xBtnIn { get { return btnInan; } set { this.btnInan = value; } }

        public DropDownButton xBtnInBTC { get { return btnInBTC; } set { this.btnInBTC = value; } }

        public DropDownButton xBtnInChiTiet { get { return btnInChiTiet; } set { this.btnInChiTiet = value; } }

        public DropDownButton xBtnXem { get { return btnXem; } set { this.btnXem = value; } }

        public DropDownButton xBtnChon { get { return btnChon; } set { this.btnChon = value; } }

        public DropDownButton xBtnExcel { get { return btnExcel; } set { this.btnExcel = value; } }

        public DropDownButton xBtnWord { get { return btnWord; } set { this.btnWord = value; } }

        public DropDownButton xBtnThoat { get { return btnThoat; } set { this.btnThoat = value; } }
        #endregion
        #region " Properties Text "
        /// <summary>
        /// Text, image and arrow-style properties pass straight through to whichever button the
        /// field currently holds and store nothing of their own. Unlike the Visible setters, they
        /// do not call autoSize.
        /// </summary>
        public String xBtnThemText
        {
            get { return this.btnThem.Text; }
            set { this.btnThem.Text = value; }
        }
        public String xBtnLapText
        {
            get { return this.btnLap.Text; }
            set { this.btnLap.Text = value; }
        }
        public String xBtnSuaText
        {
            get { return this.btnSua.Text; }
            set { this.btnSua.Text = value; }
        }
        public String xBtnXoaText
        {
            get { return this.btnXoa.Text; }
            set { this.btnXoa.Text = value; }
        }
        public String xBtnInText
        {
            get { return this.btnInan.Text; }
            set { this.btnInan.Text = value; }
        }
        public String xBtnInBTCText
        {
            get { return this.btnInBTC.Text; }
            set { this.btnInBTC.Text = value; }
        }
        public String xBtnInChiTietText
        {
            get { return this.btnInChiTiet.Text; }
            set { this.btnInChiTiet.Text = value; }
        }
        public String xBtnXemText
        {
            get { return this.btnXem.Text; }
            set { this.btnXem.Text = value; }
        }
        public String xBtnChonText
        {
            get { return this.btnChon.Text; }
            set { this.btnChon.Text = value; }
        }
        public String xBtnExcelText
        {
            get { return this.btnExcel.Text; }
            set { this.btnExcel.Text = value; }
        }
        public String xBtnWordText
        {
            get { return this.btnWord.Text; }
            set { this.btnWord.Text = value; }
        }
        public String xBtnThoatText
        {
            get { return this.btnThoat.Text; }
            set { this.btnThoat.Text = value; }
        }
        public String xBtnLuuText
        {
            get { return this.btnLuu.Text; }
            set { this.btnLuu.Text = value; }
        }
        public String xBtnBoQuaText
        {
            get { return this.btnBoQua.Text; }
            set { this.btnBoQua.Text = value; }
        }
        #endregion
        #region " Properties Image "
        /// <summary>
        /// The Editor attribute gives these image properties the DevExpress image picker in the
        /// property grid.
        /// </summary>
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnThemImage
        {
            get { return this.btnThem.Image; }
            set { this.btnThem.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnThoatImage
        {
            get { return this.btnThoat.Image; }
            set { this.btnThoat.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnXoaImage
        {
            get { return this.btnXoa.Image; }
            set { this.btnXoa.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnInImage
        {
            get { return this.btnInan.Image; }
            set { this.btnInan.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnExcelImage
        {
            get { return this.btnExcel.Image; }
            set { this.btnExcel.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnWordImage
        {
            get { return this.btnWord.Image; }
            set { this.btnWord.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnInChiTietImage
        {
            get { return this.btnInChiTiet.Image; }
            set { this.btnInChiTiet.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnInBTCImage
        {
            get { return this.btnInBTC.Image; }
            set { this.btnInBTC.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnLapImage
        {
            get { return this.btnLap.Image; }
            set { this.btnLap.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnXemImage
        {
            get { return this.btnXem.Image; }
            set { this.btnXem.Image = value; }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnChonImage
        {
            get { return this.btnChon.Image; }
            set { this.btnChon.Image = value; }
        }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnBoQuaImage
        {
            get { return this.btnBoQua.Image; }
            set { this.btnBoQua.Image = value; }
        }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnLuuImage
        {
            get { return this.btnLuu.Image; }
            set { this.btnLuu.Image = value; }
        }

        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xBtnSuaImage
        {
            get { return this.btnSua.Image; }
            set { this.btnSua.Image = value; }
        }

        #endregion
        #region " Properties DropDown Arrow Style "
        public DropDownArrowStyle xBtnThemDropDownArrowStyle
        {
            get { return this.btnThem.DropDownArrowStyle; }
            set { this.btnThem.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnLapDropDownArrowStyle
        {
            get { return this.btnLap.DropDownArrowStyle; }
            set { this.btnLap.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnSuaDropDownArrowStyle
        {
            get { return this.btnSua.DropDownArrowStyle; }
            set { this.btnSua.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnXoaDropDownArrowStyle
        {
            get { return this.btnXoa.DropDownArrowStyle; }
            set { this.btnXoa.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnInDropDownArrowStyle
        {
            get { return this.btnInan.DropDownArrowStyle; }
            set { this.btnInan.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnInBTCDropDownArrowStyle
        {
            get { return this.btnInBTC.DropDownArrowStyle; }
            set { this.btnInBTC.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnInChiTietDropDownArrowStyle
        {
            get { return this.btnInChiTiet.DropDownArrowStyle; }
            set { this.btnInChiTiet.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnXemDropDownArrowStyle
        {
            get { return this.btnXem.DropDownArrowStyle; }
            set { this.btnXem.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnChonDropDownArrowStyle
        {
            get { return this.btnChon.DropDownArrowStyle; }
            set { this.btnChon.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnExcelDropDownArrowStyle
        {
            get { return this.btnExcel.DropDownArrowStyle; }
            set { this.btnExcel.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnWordDropDownArrowStyle
        {
            get { return this.btnWord.DropDownArrowStyle; }
            set { this.btnWord.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnThoatDropDownArrowStyle
        {
            get { return this.btnThoat.DropDownArrowStyle; }
            set { this.btnThoat.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnLuuDropDownArrowStyle
        {
            get { return this.btnLuu.DropDownArrowStyle; }
            set { this.btnLuu.DropDownArrowStyle = value; }
        }
        public DropDownArrowStyle xBtnBoQuaDropDownArrowStyle
        {
            get { return this.btnBoQua.DropDownArrowStyle; }
            set { btnBoQua.DropDownArrowStyle = value; }
        }
        #endregion
        #endregion
        #endregion

        #region Control
        /// <summary>
        /// Creates the dictionary on first use and records each button's current Visible value.
        /// Dictionary.Add throws on a key already present, so each button may be passed only once
        /// per dictionary.
        /// </summary>
        private void addDicButton(params SimpleButton[] inputArrayButton)
        {
            if (this.DicButton == null)
                this.DicButton = new Dictionary<SimpleButton, bool>();
            foreach (SimpleButton item in inputArrayButton)
                this.DicButton.Add(item, (item as SimpleButton).Visible);
        }

        /// <summary>
        /// Does nothing until the first click or the first switch to Sua has recorded a snapshot. After that it puts back each
        /// button's recorded Visible value and re-enables it, undoing both the hiding and the
        /// disabling done for Sua.
        /// </summary>
        private void resetButton()
        {
            if (this.DicButton == null)
                return;
            foreach (var item in this.DicButton)
            {
                item.Key.Visible = item.Value;
                item.Key.Enabled = true;
            }
        }

        /// <summary>
        /// The snapshot is taken only once, on the first click of any button or the first switch to Sua, and it records each
        /// button's Visible value at that moment. Later changes to the xBtn...Visible properties do
        /// not update it, so returning to Xem restores the first-click values. Adding a button
        /// twice would throw, which is why this runs only while the dictionary is null.
        /// </summary>
        private void click_Button(object sender)
        {
            if (this.DicButton == null)
            {
                this.addDicButton(
            btnThem,
            btnLuu,
            btnBoQua,
            btnSua,
            btnChon,
            btnXoa,
            btnInChiTiet,
            btnInan,
            btnXem,
            btnLap,
            btnInBTC,
            btnThoat,
            btnExcel,
            btnWord
                );
            }


            // Runs on every click, not only the first, so the widths follow any visibility change
            // made since the last resize.
            this.autoSize();
        }

        /// <summary>
        /// Save and cancel are set here on every call, so they cannot stay shown outside Sua.
        /// Widths use integer division: a 700-pixel control with 3 visible buttons gives each 233
        /// pixels, leaving 1 pixel unused. With no visible button the loop never runs, so the
        /// division by a zero count never happens.
        /// </summary>
        public void autoSize()
        {
            this.btnLuu.Visible = this.m_XButtonState == BtnStateEnum.Sua;
            this.btnBoQua.Visible = this.m_XButtonState == BtnStateEnum.Sua;
            // Copied into a list before the loop, so the count used for every width is fixed for
            // the whole pass.
            var list = this.LstButton.Where(x => x.Visible).ToList();
            foreach (var item in list)
                item.Width = this.Size.Width / list.Count;
        }
        /// <summary>
        /// Không thể lấy được khi khởi tạo XButton.
        /// Chỉ sinh thuộc tính khi gọi phương thức
        /// </summary>
        private List<SimpleButton> LstButton
        {
            get
            {
                // Built once from the current field values. The order here is the order
                // changeState walks, with save and cancel first so they are passed over before any
                // counting.
                if (this.m_LstButton == null)
                    this.m_LstButton = new List<SimpleButton>()
                    {
                        btnLuu,
                        btnBoQua,
                        btnThem,
                        btnSua,
                        btnXoa,
                        btnChon,
                        btnLap,
                        btnXem,
                        btnInan,
                        btnInChiTiet,
                        btnInBTC,
                        btnWord,
                        btnExcel,
                        btnThoat
                    };
                return this.m_LstButton;
            }
        }

        /// <summary>
        /// Xem restores the visibility snapshot taken on the first click or first switch to Sua. Sua
        /// takes that snapshot if none exists yet and the bar is shown (while hidden every button
        /// reads as not visible, so Sua hides nothing), then shows save and
        /// cancel, then walks LstButton in its fixed order. The first two other buttons that are
        /// visible get hidden, and every later visible one stays shown but disabled. For example,
        /// with Them, Sua, Xoa and Thoat visible, Them and Sua are hidden while Xoa and Thoat are
        /// disabled. Any other state changes nothing here.
        /// </summary>
        private void changeState(BtnStateEnum inputState)
        {
            if (inputState == BtnStateEnum.Xem)
                resetButton();
            else if (inputState == BtnStateEnum.Sua)
            {
                // The snapshot is taken before save and cancel are forced visible below, so it
                // records them as autoSize last left them.
                if (this.DicButton == null && this.Visible)
                    this.addDicButton(btnThem, btnLuu, btnBoQua, btnSua, btnChon, btnXoa, btnInChiTiet,
                        btnInan, btnXem, btnLap, btnInBTC, btnThoat, btnExcel, btnWord);
                this.btnLuu.Visible = true;
                this.btnBoQua.Visible = true;
                int SoLuongHienThiKhiSua = 0;
                foreach (SimpleButton item in this.LstButton)
                {
                    // Save and cancel were just made visible and come first in LstButton, so
                    // without this skip they would be the two buttons hidden. The test is a
                    // substring match of the button name against the dotted string.
                    if (".btnLuu.btnBoQua.".Contains(item.Name))
                        continue;
                    else if (!item.Visible)
                        continue;
                    else if (SoLuongHienThiKhiSua > 1)
                    {
                        item.Enabled = false;
                        continue;
                    }
                    item.Visible = false;
                    ++SoLuongHienThiKhiSua;
                }
            }
        }

        /// <summary>
        /// Only DropDownButton instances get handlers; anything else is ignored. Each change builds
        /// a new Font from the current one with only the style replaced, so family and size stay.
        /// Calling this twice on the same button adds a second pair of handlers.
        /// </summary>
        private void SetFocusBold(object senderButton)
        {
            if (senderButton != null && senderButton is DropDownButton)
            {
                var dropdownButton = (senderButton as DropDownButton);
                dropdownButton.GotFocus += (object sender, EventArgs e) =>
                {
                    dropdownButton.Appearance.Font = new Font(dropdownButton.Appearance.Font, FontStyle.Bold);
                };
                dropdownButton.LostFocus += (object sender, EventArgs e) =>
                {
                    dropdownButton.Appearance.Font = new Font(dropdownButton.Appearance.Font, FontStyle.Regular);
                };
            }
        }

        /// <summary>
        /// Does nothing while m_LstButton is null or empty. Because it bypasses LstButton, it
        /// relies on the constructor having called autoSize first.
        /// </summary>
        private void SetAllButtonFocusBold()
        {
            if (this.m_LstButton != null && this.m_LstButton.Count > 0)
            {
                this.m_LstButton.ForEach(x =>
                {
                    SetFocusBold(x);
                });
            }
        }
        #endregion

        #region Event Button
        /// <summary>
        /// Raised at the end of btnClick with an XButtonClick built from the clicked button, so the
        /// host form gets one event for all fourteen buttons.
        /// </summary>
        public event delegateControlButtonEventClick xAllButton_EvtClick;
        event delegateControlButtonEventClick xAllButton_EvtLeave;
        /// <summary>
        /// Every button's Click is wired here in InitializeComponent. The steps run in a fixed
        /// order: snapshot and resize, then record the button, then set the save and cancel modes,
        /// then notify the host. Clicking does not change XButtonState; only the property setter
        /// does that.
        /// </summary>
        private void btnClick(object sender, EventArgs e)
        {
            this.click_Button(sender);
            String btnName = "";
            // A sender that is not a Control leaves the name empty instead of throwing.
            try { btnName = ((Control)sender).Name; }
            catch { }
            try
            {
                // Parses the name case-insensitively into the enum. An empty name gives the enum's
                // default value, and a name matching no member throws; the exception is swallowed,
                // leaving the previous value.
                this.fCurrentBtnClicked = ToEnum<v_xBtnClicked>(btnName);
            }
            catch { }
            // Sua and Them each set both modes. Save and cancel leave the modes untouched, so a
            // save handler still sees whether it follows an edit or an add. Any other button
            // clears both to None.
            switch (btnName)
            {
                case "btnSua":
                    this.fSaveEnum = BtnSaveEnum.SaveAsEdit;
                    this.fCancelEnum = BtnCancelEnum.CancelByEdit;
                    break;
                case "btnThem":
                    this.fSaveEnum = BtnSaveEnum.SaveAsNew;
                    this.fCancelEnum = BtnCancelEnum.CancelByNew;
                    break;
                case "btnLuu":
                case "btnBoQua":
                    break;
                default:
                    this.fSaveEnum = BtnSaveEnum.None;
                    this.fCancelEnum = BtnCancelEnum.None;
                    break;
            }
            // Event cho phép control truyền data thông qua XButtonClick đến Form nơi XButton được thêm vào
            if (this.xAllButton_EvtClick != null)
            {
                // Passes the XButtonClick in the sender position and the original EventArgs
                // unchanged.
                this.xAllButton_EvtClick(new XButtonClick(sender), e);
            }
        }
        private void btnLeave(object sender, EventArgs e)
        {
            if (this.xAllButton_EvtLeave != null)
            {

            }
        }
        #endregion
        #region " Event Khác "
        /// <summary>
        /// Handles both Resize and VisibleChanged; in either case it only re-runs autoSize.
        /// </summary>
        private void ControlButton_Resize(object sender, EventArgs e)
        {
            autoSize();
        }
        /// <summary>
        /// Null and empty are treated alike and return default(T), which for an enum is the value
        /// 0. Enum.Parse with ignoreCase true accepts any casing of a member name and throws
        /// ArgumentException for a name that matches none.
        /// </summary>
        private T ToEnum<T>(String value)
        {
            if ((value ?? "") == "") return default(T);
            return (T)Enum.Parse(typeof(T), value, true);
        }
        #endregion

        /// <summary>
        /// Hàm public từ UserControl XButton nhằm thêm mới popup menu (popMenu) vào Dropdown (btn) của các button
        /// </summary>
        public void SetDropdownControl(DropDownButton btn, PopupMenu popMenu)
        {
            // A null menu leaves any drop-down already attached in place. MinWidth is copied from
            // the button's width at call time, so a later autoSize that changes the width does not
            // update it.
            if (popMenu != null)
            {
                popMenu.MinWidth = btn.Width;
                btn.DropDownControl = popMenu;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child buttons are not disposed here; base.Dispose releases them as members of
            // Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the buttons are configured and added, and ResumeLayout(false)
        /// resumes without forcing an immediate layout pass. ApplyResources runs before the arrow
        /// style, image and name are set in code, so those code values win over the resources.
        /// Every button's Click goes to btnClick, save and cancel also get a Tag, and the control's
        /// Resize goes to ControlButton_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XButton));
            this.btnThoat = new DevExpress.XtraEditors.DropDownButton();
            this.btnExcel = new DevExpress.XtraEditors.DropDownButton();
            this.btnWord = new DevExpress.XtraEditors.DropDownButton();
            this.btnInBTC = new DevExpress.XtraEditors.DropDownButton();
            this.btnInChiTiet = new DevExpress.XtraEditors.DropDownButton();
            this.btnInan = new DevExpress.XtraEditors.DropDownButton();
            this.btnXem = new DevExpress.XtraEditors.DropDownButton();
            this.btnLap = new DevExpress.XtraEditors.DropDownButton();
            this.btnChon = new DevExpress.XtraEditors.DropDownButton();
            this.btnXoa = new DevExpress.XtraEditors.DropDownButton();
            this.btnBoQua = new DevExpress.XtraEditors.DropDownButton();
            this.btnLuu = new DevExpress.XtraEditors.DropDownButton();
            this.btnSua = new DevExpress.XtraEditors.DropDownButton();
            this.btnThem = new DevExpress.XtraEditors.DropDownButton();
            this.SuspendLayout();
            // 
            // btnThoat
            // 
            this.btnThoat.Appearance.Options.UseTextOptions = true;
            this.btnThoat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnThoat, "btnThoat");
            this.btnThoat.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnThoat.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.close_16x16;
            this.btnThoat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Click += new System.EventHandler(this.btnClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Appearance.Options.UseTextOptions = true;
            this.btnExcel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnExcel.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.exporttocsv_16x16;
            this.btnExcel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Click += new System.EventHandler(this.btnClick);
            // 
            // btnWord
            // 
            this.btnWord.Appearance.Options.UseTextOptions = true;
            this.btnWord.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnWord, "btnWord");
            this.btnWord.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnWord.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.exporttodoc_16x16;
            this.btnWord.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnWord.Name = "btnWord";
            this.btnWord.Click += new System.EventHandler(this.btnClick);
            // 
            // btnInBTC
            // 
            this.btnInBTC.Appearance.Options.UseTextOptions = true;
            this.btnInBTC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnInBTC, "btnInBTC");
            this.btnInBTC.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnInBTC.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.printlayoutview_16x16;
            this.btnInBTC.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnInBTC.Name = "btnInBTC";
            this.btnInBTC.Click += new System.EventHandler(this.btnClick);
            // 
            // btnInChiTiet
            // 
            this.btnInChiTiet.Appearance.Options.UseTextOptions = true;
            this.btnInChiTiet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnInChiTiet, "btnInChiTiet");
            this.btnInChiTiet.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnInChiTiet.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.printtitles_16x16;
            this.btnInChiTiet.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnInChiTiet.Name = "btnInChiTiet";
            this.btnInChiTiet.Click += new System.EventHandler(this.btnClick);
            // 
            // btnInan
            // 
            this.btnInan.Appearance.Options.UseTextOptions = true;
            this.btnInan.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnInan, "btnInan");
            this.btnInan.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnInan.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.printer_16x16;
            this.btnInan.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnInan.Name = "btnInan";
            this.btnInan.Click += new System.EventHandler(this.btnClick);
            // 
            // btnXem
            // 
            this.btnXem.Appearance.Options.UseTextOptions = true;
            this.btnXem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnXem, "btnXem");
            this.btnXem.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnXem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnXem.ImageOptions.Image")));
            this.btnXem.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnXem.Name = "btnXem";
            this.btnXem.Click += new System.EventHandler(this.btnClick);
            // 
            // btnLap
            // 
            this.btnLap.Appearance.Options.UseTextOptions = true;
            this.btnLap.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnLap, "btnLap");
            this.btnLap.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnLap.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.addheader_16x16;
            this.btnLap.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnLap.Name = "btnLap";
            this.btnLap.Click += new System.EventHandler(this.btnClick);
            // 
            // btnChon
            // 
            this.btnChon.Appearance.Options.UseTextOptions = true;
            this.btnChon.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnChon, "btnChon");
            this.btnChon.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnChon.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.handtool_16x16;
            this.btnChon.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnChon.Name = "btnChon";
            this.btnChon.Click += new System.EventHandler(this.btnClick);
            // 
            // btnXoa
            // 
            this.btnXoa.Appearance.Options.UseTextOptions = true;
            this.btnXoa.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnXoa, "btnXoa");
            this.btnXoa.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnXoa.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.cancel_16x16;
            this.btnXoa.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Click += new System.EventHandler(this.btnClick);
            // 
            // btnBoQua
            // 
            this.btnBoQua.Appearance.Options.UseTextOptions = true;
            this.btnBoQua.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnBoQua, "btnBoQua");
            this.btnBoQua.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnBoQua.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.cancel_16x161;
            this.btnBoQua.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.Tag = "BoQua";
            this.btnBoQua.Click += new System.EventHandler(this.btnClick);
            // 
            // btnLuu
            // 
            this.btnLuu.Appearance.Options.UseTextOptions = true;
            this.btnLuu.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnLuu, "btnLuu");
            this.btnLuu.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnLuu.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.save_16x16;
            this.btnLuu.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Tag = "Luu";
            this.btnLuu.Click += new System.EventHandler(this.btnClick);
            // 
            // btnSua
            // 
            this.btnSua.Appearance.Options.UseTextOptions = true;
            this.btnSua.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnSua, "btnSua");
            this.btnSua.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnSua.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.edit_16x16;
            this.btnSua.ImageOptions.ImageIndex = 1;
            this.btnSua.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnSua.Name = "btnSua";
            this.btnSua.Click += new System.EventHandler(this.btnClick);
            // 
            // btnThem
            // 
            this.btnThem.Appearance.Options.UseTextOptions = true;
            this.btnThem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnThem, "btnThem");
            this.btnThem.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnThem.ImageOptions.Image = global::PELBETOR.XControl.Properties.Resources.additem_16x16;
            this.btnThem.ImageOptions.ImageIndex = 0;
            this.btnThem.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnThem.Name = "btnThem";
            this.btnThem.Click += new System.EventHandler(this.btnClick);
            // 
            // XButton
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnInChiTiet);
            this.Controls.Add(this.btnInBTC);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnInan);
            this.Controls.Add(this.btnLap);
            this.Controls.Add(this.btnChon);
            this.Controls.Add(this.btnXem);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.btnThem);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnLuu);
            this.Name = "XButton";
            this.Resize += new System.EventHandler(this.ControlButton_Resize);
            this.ResumeLayout(false);
        }
    }
}
