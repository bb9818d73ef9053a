/*
 * Wraps a DevExpress DateEdit in a user control with a dropdown button and Edit, Save and Cancel
 * buttons, toggled between a read-only view and an editable view. The click handler reads each
 * button's Tag to choose the transition and then forwards the click to xAllButton_EvtClick.
 * m_State is the resting layout that Save and Cancel return to, while visibleButton only changes
 * what is shown. The remaining properties expose captions, images, fonts, formats and values of
 * the inner editor, addressing buttons by their fixed index: 0 dropdown, 1 Edit, 2 Save, 3 Cancel.
 */
using System.ComponentModel;
using PELBETOR.Common;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using PELBETOR.XControl.Properties;
using DevExpress.Utils;

namespace PELBETOR.XControl
{
    public partial class XButtonDateEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.DateEdit mButtonDateEdit;

        /// <summary>
        /// Resting layout. The constructor does not apply it, so the designer layout with all four
        /// buttons visible stays until xStyle is assigned.
        /// </summary>
        private v_ButtonEditShow m_State = v_ButtonEditShow.Edit;
        private v_ButtonEditShowImage m_ImageShow_BtnEdit = v_ButtonEditShowImage.Image;
        private v_ButtonEditShowImage m_ImageShow_BtnSave = v_ButtonEditShowImage.Image;
        private v_ButtonEditShowImage m_ImageShow_BtnCancel = v_ButtonEditShowImage.Image;


        /// <summary>
        /// These start as None and "", so their getters return these values until assigned, even
        /// though the designer sets a custom "dd/MM/yyyy HH:mm:ss" format on the editor.
        /// </summary>
        private DevExpress.Utils.FormatType m_FormatType = FormatType.None;
        private string m_FormatString = "";

        public XButtonDateEdit()
        {
            InitializeComponent();
            // These appearance flags make the fonts and alignments assigned through xFont and
            // xHorzAlignment take effect.
            this.mButtonDateEdit.Properties.Appearance.Options.UseFont = true;
            this.mButtonDateEdit.Properties.Appearance.Options.UseTextOptions = true;
        }
        public v_ButtonEditShow xStyle
        {
            get
            {
                return m_State ;
            }
            set
            {
                // Storing the state and applying it at once means a caller that sets SaveCancel
                // keeps the editor open after Save or Cancel.
                m_State = value;
                visibleButton(m_State);
            }
        }
        /// <summary>
        /// Shows only the Edit button and locks the text in the Edit layout. The SaveCancel layout
        /// shows the dropdown, Save and Cancel and unlocks the text. Other enum values change
        /// nothing.
        /// </summary>
        private void visibleButton(v_ButtonEditShow v_ButtonEditShow)
        {
            // BeginUpdate and EndUpdate group the visibility and ReadOnly changes into one refresh
            // of the editor.
            this.mButtonDateEdit.Properties.BeginUpdate();
            switch (v_ButtonEditShow)
            {
                case PELBETOR.XControl.v_ButtonEditShow.Edit:
                    this.mButtonDateEdit.Properties.Buttons[0].Visible = false;
                    this.mButtonDateEdit.Properties.Buttons[1].Visible = true;
                    this.mButtonDateEdit.Properties.Buttons[2].Visible = false;
                    this.mButtonDateEdit.Properties.Buttons[3].Visible = false;
                    this.mButtonDateEdit.Properties.ReadOnly = true;
                    break;

                case PELBETOR.XControl.v_ButtonEditShow.SaveCancel:
                    this.mButtonDateEdit.Properties.Buttons[0].Visible = true;
                    this.mButtonDateEdit.Properties.Buttons[1].Visible = false;
                    this.mButtonDateEdit.Properties.Buttons[2].Visible = true;
                    this.mButtonDateEdit.Properties.Buttons[3].Visible = true;
                    this.mButtonDateEdit.Properties.ReadOnly = false;
                    break;
            }
            this.mButtonDateEdit.Properties.EndUpdate();
        }

/// <summary>
/// Gives direct access to the inner DateEdit for settings this wrapper does not expose.
/// </summary>
public DevExpress.XtraEditors.DateEdit xButtonEdit
        {
            get { return mButtonDateEdit; }
            set { mButtonDateEdit = value; }
        }
        /// <summary>
        /// Lets the image of button 1 be picked in the designer with the DevExpress image editor.
        /// </summary>
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnEdit
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[1].ImageOptions.Image;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[1].ImageOptions.Image = value;
            }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnSave
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[2].ImageOptions.Image;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[2].ImageOptions.Image = value;
            }
        }
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnCancel
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[3].ImageOptions.Image;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[3].ImageOptions.Image = value;
            }
        }
        public v_ButtonEditShowImage   xImageShow_BtnEdit
        {
            get
            {
                return m_ImageShow_BtnEdit;
            }
            set
            {
                m_ImageShow_BtnEdit = value;
                changeImageOption(1, m_ImageShow_BtnEdit);
            }
        }
        public v_ButtonEditShowImage  xImageShow_BtnSave
        {
            get
            {
                return m_ImageShow_BtnSave;
            }
            set
            {
                m_ImageShow_BtnSave = value;
                changeImageOption(2, m_ImageShow_BtnSave);
            }
        }
        public v_ButtonEditShowImage xImageShow_BtnCancel
        {
            get
            {
                return m_ImageShow_BtnCancel;
            }
            set
            {
                m_ImageShow_BtnCancel = value;
                changeImageOption(3, m_ImageShow_BtnCancel);
            }
        }
        /// <summary>
        /// Casts the button's image options to SimpleButtonImageOptions. Image shows the glyph
        /// without text alignment, and ImageAndText places the glyph left of the caption.
        /// </summary>
        private void changeImageOption(int indexButton, v_ButtonEditShowImage  state)
        {
            switch (state)
            {
                case v_ButtonEditShowImage.Image :
                    ((DevExpress.XtraEditors.SimpleButtonImageOptions)this.mButtonDateEdit.Properties.Buttons[indexButton].ImageOptions).ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.None;
                    break;
                case v_ButtonEditShowImage.ImageAndText:
                    ((DevExpress.XtraEditors.SimpleButtonImageOptions)this.mButtonDateEdit.Properties.Buttons[indexButton].ImageOptions).ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
                    break;
            }
        }
        public string xCaption_BtnEdit
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[1].Caption;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[1].Caption = value;
            }
        }
        public string xCaption_BtnSave
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[2].Caption;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[2].Caption = value;
            }
        }
        public string xCaption_BtnCancel
        {
            get
            {
                return mButtonDateEdit.Properties.Buttons[3].Caption;
            }
            set
            {
                mButtonDateEdit.Properties.Buttons[3].Caption = value;
            }
        }
        /// <summary>
        /// Writes the same format type to both display and edit formats, so the shown text and the
        /// typed text use one pattern.
        /// </summary>
        public FormatType   xFormatType
        {
            get { return m_FormatType; }
            set { 
                m_FormatType = value;
                mButtonDateEdit.Properties.DisplayFormat.FormatType = m_FormatType;
                mButtonDateEdit.Properties.EditFormat.FormatType = m_FormatType;
            }
        }
        /// <summary>
        /// xEditValue parses Text with EditFormat.FormatString, so this pattern must match what the
        /// editor shows.
        /// </summary>
        public string xFormatString
        {
            get{ return m_FormatString;}
            set { 
                m_FormatString = value;
                mButtonDateEdit.Properties.DisplayFormat.FormatString = m_FormatString;
                mButtonDateEdit.Properties.EditFormat.FormatString = m_FormatString;
            }
        }
        public object xEditValue
        {
            get
            {
                // Reads the value back by parsing the displayed text with the edit pattern rather
                // than returning EditValue, so get and set go through different routes.
                return mButtonDateEdit.Text.toDateTime(mButtonDateEdit.Properties.EditFormat.FormatString);
            }
            set
            {
                mButtonDateEdit.EditValue = value;
            }
        }
        public string xText
        {
            get
            {
                return mButtonDateEdit.Text;
            }
            set
            {
                mButtonDateEdit.Text = value;
            }

        }
        public object xOldEditValue
        {
            get
            {
                return mButtonDateEdit.OldEditValue;
            }

        }
        /// <summary>
        /// The same font goes to the normal, disabled, focused and read-only appearances, so the
        /// text does not change look when the Edit layout makes the editor read-only.
        /// </summary>
        public Font xFont
        {
            get
            {
                return mButtonDateEdit.Properties.Appearance.Font;
            }
            set
            {
                mButtonDateEdit.Properties.Appearance.Font = value;
                mButtonDateEdit.Properties.AppearanceDisabled.Font = value;
                mButtonDateEdit.Properties.AppearanceFocused.Font = value;
                mButtonDateEdit.Properties.AppearanceReadOnly.Font = value;

            }
        }
        /// <summary>
        /// Alignment is copied to all four appearance states for the same reason as xFont.
        /// </summary>
        public DevExpress.Utils.HorzAlignment  xHorzAlignment
        {
            get
            {
                return mButtonDateEdit.Properties.Appearance.TextOptions.HAlignment;
            }
            set
            {
                mButtonDateEdit.Properties.Appearance.TextOptions.HAlignment = value;
                mButtonDateEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = value;
                mButtonDateEdit.Properties.AppearanceFocused.TextOptions.HAlignment = value;
                mButtonDateEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = value;
            }
        }
        public string xTag
        {
            get
            {
                // Appending "" turns a null Tag into an empty string.
                return mButtonDateEdit.Tag + "";
            }
            set
            {
                mButtonDateEdit.Tag = value;
            }
        }
        /// <summary>
        /// Raised after the control's own layout change for each click on a button that has a Tag.
        /// The dropdown button has no Tag and never raises it.
        /// </summary>
        public event ButtonPressedEventHandler xAllButton_EvtClick;

        private void mButtonEdit_ButtonClick(object sender , ButtonPressedEventArgs e)
        {
            // Skips the untagged dropdown button. Only buttons 1 to 3 carry the btnEdit, btnSave
            // and btnCancel tags.
            if (e.Button.Tag + "" != "")
            {
                v_ButtonEditClicked b = Common.toEnum<v_ButtonEditClicked>(e.Button.Tag + "");
                switch (b)
               {
                    case v_ButtonEditClicked.btnEdit:
                        // Opens the editor without changing m_State. The Save and Cancel branch
                        // relies on that to know which layout to return to.
                        this.visibleButton(v_ButtonEditShow.SaveCancel);
                        break;
                    case v_ButtonEditClicked.btnSave:
                    case v_ButtonEditClicked.btnCancel:
                        {
                            // Cancel restores the value held before editing. Save keeps the
                            // current value as typed.
                            if (b == v_ButtonEditClicked.btnCancel)
                                this.mButtonDateEdit.EditValue = this.mButtonDateEdit.OldEditValue;
                            // Returns to the read-only layout only when the resting state is Edit.
                            // With SaveCancel as the resting state, the buttons stay as they are.
                            if (this.m_State == v_ButtonEditShow.Edit)
                                this.visibleButton(v_ButtonEditShow.Edit);
                        }
                        break;
                }
                // Subscribers get the original sender and arguments after the layout and value
                // have already changed, so they see the restored value on Cancel.
                if (this.xAllButton_EvtClick != null)
                {
                    xAllButton_EvtClick(sender, e);
                }
            }
        }


    }
}
