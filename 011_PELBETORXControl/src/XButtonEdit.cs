/*
 * Wraps a DevExpress ButtonEdit with three glyph buttons (edit, save, cancel) so it acts as an
 * inline edit-then-commit field. xStyle picks the resting mode. visibleButton shows either the
 * edit button alone, with the text read-only, or save and cancel, with the text writable. Clicking
 * a button moves between those views, and cancel first restores OldEditValue. Every button click
 * is then passed on through xAllButton_EvtClick. The other properties forward captions, images,
 * formats, fonts and alignment to the inner editor, and all per-button access indexes Buttons by
 * casting a v_ButtonEditClicked value, so it relies on those values matching the order in which
 * the buttons were added.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using PELBETOR.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public partial class XButtonEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Resting mode that save and cancel clicks return to. It starts as Edit, but the buttons
        /// are only rearranged when xStyle is assigned or a button is clicked.
        /// </summary>
        v_ButtonEditShow m_State = v_ButtonEditShow.Edit;

        /// <summary>
        /// Remembered per-button image display choices, kept so the getters can return what was
        /// last assigned.
        /// </summary>
        v_ButtonEditShowImage m_ImageShow_BtnEdit = v_ButtonEditShowImage.Image;
        v_ButtonEditShowImage m_ImageShow_BtnSave = v_ButtonEditShowImage.Image;
        v_ButtonEditShowImage m_ImageShow_BtnCancel = v_ButtonEditShowImage.Image;

        /// <summary>
        /// Cached format settings returned by the getters; the setters also push them onto the
        /// inner editor.
        /// </summary>
        FormatType m_FormatType = FormatType.None;
        string m_FormatString = "";

        public XButtonEdit()
        {
            InitializeComponent();

            // Turns on UseFont and UseTextOptions so the font and horizontal alignment set through
            // xFont and xHorzAlignment take effect on the default appearance.
            mButtonEdit.Properties.Appearance.Options.UseFont = true;
            mButtonEdit.Properties.Appearance.Options.UseTextOptions = true;
        }

        #region Define

        /// <summary>
        /// Assigning this both stores the resting mode and applies its button layout at once.
        /// </summary>
        public v_ButtonEditShow xStyle
        {
            get
            {
                return m_State;
            }
            set
            {
                m_State = value;
                visibleButton(m_State);
            }
        }

        /// <summary>
        /// Switches the visible buttons and read-only state for a given mode. Edit shows only the
        /// edit button and locks the text; SaveCancel hides the edit button, shows save and cancel,
        /// and unlocks the text. Other enum values change nothing.
        /// </summary>
        void visibleButton(v_ButtonEditShow v_ButtonEditShow)
        {
            // BeginUpdate and EndUpdate wrap the changes so the editor refreshes once instead of
            // after each Visible or ReadOnly change.
            mButtonEdit.Properties.BeginUpdate();

            switch (v_ButtonEditShow)
            {
                case v_ButtonEditShow.Edit:
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].Visible = true;
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].Visible = false;
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].Visible = false;
                    ((RepositoryItemButtonEdit)mButtonEdit.Properties).ReadOnly = true;
                    break;

                case v_ButtonEditShow.SaveCancel:
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].Visible = false;
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].Visible = true;
                    mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].Visible = true;
                    ((RepositoryItemButtonEdit)mButtonEdit.Properties).ReadOnly = false;
                    break;
            }

            mButtonEdit.Properties.EndUpdate();
        }

        #endregion

        #region Image

        /// <summary>
        /// Exposes the inner ButtonEdit so callers can reach settings this wrapper does not
        /// forward.
        /// </summary>
        public ButtonEdit xButtonEdit
        {
            get
            {
                return mButtonEdit;
            }
            set
            {
                mButtonEdit = value;
            }
        }

        /// <summary>
        /// Image properties read and write the glyph of one button directly, with no cached copy,
        /// so whatever is set on the button itself is returned.
        /// </summary>
        [Editor(@"DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnEdit
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].ImageOptions.Image;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].ImageOptions.Image = value;
            }
        }

        [Editor(@"DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnSave
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].ImageOptions.Image;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].ImageOptions.Image = value;
            }
        }

        [Editor(@"DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v17.1", typeof(System.Drawing.Design.UITypeEditor))]
        public Image xImage_BtnCancel
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].ImageOptions.Image;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].ImageOptions.Image = value;
            }
        }

        /// <summary>
        /// Storing the choice and then calling changeImageOption keeps the cached value and the
        /// button's image alignment in step; the save and cancel versions below work the same way.
        /// </summary>
        public v_ButtonEditShowImage xImageShow_BtnEdit
        {
            get
            {
                return m_ImageShow_BtnEdit;
            }
            set
            {
                m_ImageShow_BtnEdit = value;
                changeImageOption((int)v_ButtonEditClicked.btnEdit, m_ImageShow_BtnEdit);
            }
        }

        public v_ButtonEditShowImage xImageShow_BtnSave
        {
            get
            {
                return m_ImageShow_BtnSave;
            }
            set
            {
                m_ImageShow_BtnSave = value;
                changeImageOption((int)v_ButtonEditClicked.btnSave, m_ImageShow_BtnSave);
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
                changeImageOption((int)v_ButtonEditClicked.btnCancel, m_ImageShow_BtnCancel);
            }
        }

        /// <summary>
        /// Maps the display choice to ImageToTextAlignment: Image uses None so the button shows its
        /// image alone, and ImageAndText uses LeftCenter so the image sits left of the caption.
        /// Other values leave the alignment unchanged.
        /// </summary>
        void changeImageOption(int indexButton, v_ButtonEditShowImage state)
        {
            switch (state)
            {
                case v_ButtonEditShowImage.Image:
                    mButtonEdit.Properties.Buttons[indexButton].ImageOptions.ImageToTextAlignment = ImageAlignToText.None;
                    break;

                case v_ButtonEditShowImage.ImageAndText:
                    mButtonEdit.Properties.Buttons[indexButton].ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                    break;
            }
        }

        #endregion

        #region Caption
        /// <summary>
        /// Captions are forwarded straight to the button, like the image properties.
        /// </summary>
        public string xCaption_BtnEdit
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].Caption;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnEdit].Caption = value;
            }
        }

        public string xCaption_BtnSave
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].Caption;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnSave].Caption = value;
            }
        }

        public string xCaption_BtnCancel
        {
            get
            {
                return mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].Caption;
            }
            set
            {
                mButtonEdit.Properties.Buttons[(int)v_ButtonEditClicked.btnCancel].Caption = value;
            }
        }
        #endregion

        #region Format
        /// <summary>
        /// Applies the same format type to DisplayFormat and EditFormat, so the value is formatted
        /// alike while focused and unfocused.
        /// </summary>
        public FormatType xFormatType
        {
            get
            {
                return m_FormatType;
            }
            set
            {
                m_FormatType = value;
                mButtonEdit.Properties.DisplayFormat.FormatType = m_FormatType;
                mButtonEdit.Properties.EditFormat.FormatType = m_FormatType;
            }
        }

        /// <summary>
        /// The format string also goes to both DisplayFormat and EditFormat, and works together
        /// with xFormatType.
        /// </summary>
        public string xFormatString
        {
            get
            {
                return m_FormatString;
            }
            set
            {
                m_FormatString = value;
                mButtonEdit.Properties.DisplayFormat.FormatString = m_FormatString;
                mButtonEdit.Properties.EditFormat.FormatString = m_FormatString;
            }
        }
        #endregion

        #region EditValue

        public object xEditValue
        {
            get
            {
                return mButtonEdit.EditValue;
            }
            set
            {
                mButtonEdit.EditValue = value;
            }
        }

        /// <summary>
        /// Cancel clicks copy this value back into EditValue.
        /// </summary>
        public object xOldEditValue
        {
            get
            {
                //mô tả: giá trị trước khi chỉnh
                return mButtonEdit.OldEditValue;
            }
        }
        #endregion

        #region TextStyles

        // Summary:
        //     Gets or sets the text font.
        //
        // Returns:
        //     A System.Drawing.Font which is the text font.
        public Font xFont
        {
            get
            {
                return mButtonEdit.Properties.Appearance.Font;
            }
            set
            {
                // The font is copied into the disabled, focused and read-only appearances as well,
                // so it does not change when the editor switches to read-only in Edit mode.
                mButtonEdit.Properties.Appearance.Font = value;
                mButtonEdit.Properties.AppearanceDisabled.Font = value;
                mButtonEdit.Properties.AppearanceFocused.Font = value;
                mButtonEdit.Properties.AppearanceReadOnly.Font = value;
            }
        }

        // Summary:
        //     Gets or sets the horizontal alignment of text in a text object.
        //
        // Returns:
        //     A DevExpress.Utils.HorzAlignment enumeration value representing the horizontal
        //     alignment of text in a text object.
        public HorzAlignment xHorzAlignment
        {
            get
            {
                return mButtonEdit.Properties.Appearance.TextOptions.HAlignment;
            }
            set
            {

                // As with xFont, each appearance state receives the alignment so the text does not
                // shift between states.
                mButtonEdit.Properties.Appearance.TextOptions.HAlignment = value;
                mButtonEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = value;
                mButtonEdit.Properties.AppearanceFocused.TextOptions.HAlignment = value;
                mButtonEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = value;
            }
        }

        #endregion

        #region Tag

        public string xTag
        {
            get
            {
                // Concatenating with an empty string turns a null Tag into "" and other objects
                // into their ToString text.
                return mButtonEdit.Tag + "";
            }
            set
            {
                mButtonEdit.Tag = value;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Raised after the internal mode handling for every button, so subscribers see EditValue
        /// already restored on cancel.
        /// </summary>
        public event ButtonPressedEventHandler xAllButton_EvtClick;
        private void mButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button Tag names the button, and toEnum turns it into v_ButtonEditClicked. A
            // null Tag becomes "" before conversion.
            switch (Common.toEnum<v_ButtonEditClicked>(e.Button.Tag + ""))
            {
                case v_ButtonEditClicked.btnEdit:
                    // Edit only changes the visible layout; m_State stays unchanged, so the
                    // resting mode is still known when save or cancel is clicked.
                    visibleButton(v_ButtonEditShow.SaveCancel);
                    break;

                case v_ButtonEditClicked.btnSave:
                case v_ButtonEditClicked.btnCancel:

                    // Save and cancel share this branch; only cancel rolls the text back. For
                    // example, if the value was 10 and the user typed 12, cancel puts 10 back and
                    // save keeps 12.
                    if (Common.toEnum<v_ButtonEditClicked>(e.Button.Tag + "") == v_ButtonEditClicked.btnCancel)
                        mButtonEdit.EditValue = mButtonEdit.OldEditValue;

                    // Returning to the edit-only layout happens only when the resting mode is
                    // Edit. When xStyle is SaveCancel, save and cancel stay visible and the text
                    // stays writable after the click.
                    if (m_State == v_ButtonEditShow.Edit)
                        visibleButton(v_ButtonEditShow.Edit);

                    break;
            }

            if (xAllButton_EvtClick != null)
            {
                xAllButton_EvtClick(sender, e);
            }
        }

        public event KeyEventHandler xKeyDown_Evt;
        /// <summary>
        /// Forwards the inner editor's KeyDown unchanged, with the inner editor as sender.
        /// </summary>
        private void mButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (xKeyDown_Evt != null)
            {
                xKeyDown_Evt(sender, e);
            }
        }
        #endregion
    }
}
