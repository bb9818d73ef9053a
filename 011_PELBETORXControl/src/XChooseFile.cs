/*
 * A WinForms user control that holds a file or folder path in a read-only DevExpress ButtonEdit,
 * with side buttons to pick a file, pick a folder, open the folder in Explorer, delete the path on
 * disk, and choose from a popup list of preset paths. The xChoosen setter decides which pick
 * buttons show, and xOpenDirVisible and xDeleteDirVisible toggle the buttons at positions 2 and 3.
 * XLines rebuilds the popup menu. Every button goes through one ButtonClick handler that
 * dispatches on the button's Tag string, and each change of the edit value is re-raised through
 * xEditValueChanged.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public class XChooseFile : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.ButtonEdit btnChooseFile;

        private System.ComponentModel.IContainer components = null;

        public XChooseFile()
        {
            InitializeComponent();
            // The bar manager and popup menu are created here so that any later XLines assignment
            // has both objects to clear and refill.
            barManager = new DevExpress.XtraBars.BarManager();
            barManager.Form = ParentForm;
            popupMenu = new DevExpress.XtraBars.PopupMenu(barManager);
        }

        #region Properties
        /// <summary>
        /// A field initializer does not run the xChoosen setter, so until xChoosen is assigned, all
        /// five buttons keep the visibility set in InitializeComponent.
        /// </summary>
        private v_Choosen _xChoosen = v_Choosen.FILE;

        private bool fxOpenDirVisible = false;

        private bool fxDeleteDirVisible = false;

        public object EditValue
        {
            get
            {
                return btnChooseFile.EditValue;
            }
            set
            {
                btnChooseFile.EditValue = value;
            }
        }

        public string xPath
        {
            get
            {
                // Concatenating with an empty string turns a null EditValue into "" instead of
                // null.
                return EditValue + "";
            }
        }

        public DevExpress.XtraEditors.ButtonEdit XBtnChooseFile { get => btnChooseFile; set => btnChooseFile = value; }

        public v_Choosen xChoosen
        {
            get
            {
                return _xChoosen;
            }
            set
            {
                _xChoosen = value;
                // Every button is hidden first, including open, delete and select. Only the pick
                // buttons are shown again below, so the other buttons stay hidden until their own
                // setters run again.
                foreach (var item in btnChooseFile.Properties.Buttons)
                {
                    if (IsTypeOf2<DevExpress.XtraEditors.Controls.EditorButton>(item))
                    {
                        ((DevExpress.XtraEditors.Controls.EditorButton)item).Visible = false;
                    }
                }
                switch (_xChoosen)
                {
                    case v_Choosen.FILE:
                        // First throws if no button carries this Tag, so the Tag strings here must
                        // match those in InitializeComponent.
                        btnChooseFile.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Where(x => (x.Tag + "") == "btnChonFile").First().Visible = true;
                        // _xChoosen is already FILE at this point, so the xOpenDirVisible setter
                        // forces the open-folder button off.
                        xOpenDirVisible = false;
                        break;
                    case v_Choosen.FOLDER:
                        btnChooseFile.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Where(x => (x.Tag + "") == "btnChonThuMuc").First().Visible = true;
                        break;
                    case v_Choosen.FILE_OR_FOLDER:
                        btnChooseFile.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Where(x => (x.Tag + "") == "btnChonFile").First().Visible = true;
                        btnChooseFile.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Where(x => (x.Tag + "") == "btnChonThuMuc").First().Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        public bool xOpenDirVisible
        {

            get
            {
                return fxOpenDirVisible;
            }
            set
            {
                fxOpenDirVisible = value;
                // In FILE mode the flag is coerced, so setting true while xChoosen is FILE stores
                // false and the getter also returns false.
                if (xChoosen == v_Choosen.FILE)
                {
                    fxOpenDirVisible = false;
                }
                try
                {
                    // Position 2 is the btnMoThuMuc button in the order added by
                    // InitializeComponent. An out-of-range index is swallowed by the empty catch.
                    btnChooseFile.Properties.Buttons[2].Visible = fxOpenDirVisible;
                }
                catch
                {

                }
            }
        }

        public bool xDeleteDirVisible
        {

            get
            {
                return fxDeleteDirVisible;
            }
            set
            {
                fxDeleteDirVisible = value;
                try
                {
                    // Position 3 is the btnXoa button, so reordering the designer buttons changes
                    // what this setter toggles.
                    btnChooseFile.Properties.Buttons[3].Visible = fxDeleteDirVisible;
                }
                catch
                {

                }
            }
        }

        #endregion


        #region Event
        private void btnChooseFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            // Each branch matches the Tag string given to the button in InitializeComponent.
            if (e.Button.Tag.ToString() == "btnChonFile")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Tất cả tập tin (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Multiselect = false;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                // The dialog starts in the current value's folder only when that folder exists.
                // Errors from GetDirectoryName leave directoryName empty, so no start folder is
                // set.
                if (btnChooseFile.EditValue + "" != "")
                {
                    string directoryName = "";
                    try
                    {
                        directoryName = Path.GetDirectoryName(btnChooseFile.EditValue + "");
                    }
                    catch { }
                    if ((directoryName ?? "") != "")
                        if (Directory.Exists(directoryName))
                            openFileDialog.InitialDirectory = directoryName;
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    btnChooseFile.EditValue = openFileDialog.FileName;
                }
            }
            else if (e.Button.Tag + "" == "btnChonThuMuc")
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (btnChooseFile.EditValue + "" != "")
                {
                    // This local variable shadows the xPath property inside this branch.
                    string xPath = "";
                    try
                    {
                        xPath = btnChooseFile.EditValue + "";
                    }
                    catch { }
                    if ((xPath ?? "") != "")
                        if (Directory.Exists(xPath))
                            fbd.SelectedPath = xPath;
                }
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    btnChooseFile.EditValue = fbd.SelectedPath;
                }
            }
            else if (e.Button.Tag + "" == "btnMoThuMuc")
            {
                // Explorer is started only when the current value passes the directory check.
                if (btnChooseFile.EditValue.toVString().IsTrueExistDir())
                {
                    System.Diagnostics.Process.Start("explorer.exe", btnChooseFile.EditValue.toVString());
                }
            }
            else if (e.Button.Tag + "" == "btnXoa")
            {

                // The directory check comes before the file check. The edit value is left
                // unchanged after deletion.
                if (btnChooseFile.EditValue.toVString().IsTrueExistDir())
                    ClsAppRun.deleteDirForce(btnChooseFile.EditValue.toVString());
                else if (btnChooseFile.EditValue.toVString().IsTrueExistFile())
                    ClsAppRun.deleteFileForce(btnChooseFile.EditValue.toVString());
            }
            else if (e.Button.Tag + "" == "btnSelect")
            {
                // The menu opens at the current cursor position.
                if(popupMenu.IsNotNull())
                    popupMenu.ShowPopup(Control.MousePosition);
            }
        }

        public event EventHandler xEditValueChanged;
        private void btnChooseFile_EditValueChanged(object sender, EventArgs e)
        {
            // The inner ButtonEdit is passed on as the sender, not this control.
            xEditValueChanged?.Invoke(sender, e);
        }

        #endregion

        /// <summary>
        /// This compares type names as strings, checking the object's own ToString and then its
        /// runtime type. A null object gives false.
        /// </summary>
        public bool IsTypeOf2<T>(object sender)
        {
            if (sender == null) return false;
            return sender.ToString() == typeof(T).ToString()
                || sender.GetType().ToString() == typeof(T).ToString()
                || sender.GetType().UnderlyingSystemType.ToString() == typeof(T).ToString();
        }



        /// <summary>
        /// The button is looked up by Tag again each time this property is read.
        /// </summary>
        DevExpress.XtraEditors.Controls.EditorButton dropdownSelect => 
            btnChooseFile.Properties.Buttons.Where(x=>x.Tag.toVString() == "btnSelect").FirstOrNew();

        DevExpress.XtraBars.PopupMenu popupMenu = null;
        DevExpress.XtraBars.BarManager barManager = null;
        string[] xLines = null;
        public string[] XLines { get => xLines;
            set
            {
                xLines = value;
                // The select button is shown only when the list passes the IsNotNullAndAny check.
                // All existing items and links are cleared before the rebuild, so a new assignment
                // replaces the menu rather than adding to it.
                dropdownSelect.Visible = xLines.IsNotNullAndAny();
                barManager.Items.Clear();
                popupMenu.ItemLinks.Clear();
                if (dropdownSelect.Visible)
                {
                    foreach (var item in xLines)
                    {
                        // Entries that fail the IsNotEmpty check are skipped.
                        if (item.IsNotEmpty())
                            AddMenuLines(item);
                    }
                    // A trailing item with a blank caption is always added. Clicking it sets the
                    // edit value to "", which clears the path.
                    AddMenuLines("");
                }
            }
        }

        private void AddMenuLines(string caption)
        {
            DevExpress.XtraBars.BarButtonItem btnItemLines = new DevExpress.XtraBars.BarButtonItem();
            btnItemLines.Caption = caption;
            // A random 10-character suffix keeps names distinct, for example when two captions
            // reduce to the same unaccented text. This matters because the link below looks the
            // item up by Name.
            btnItemLines.Name = caption.RemoveSign4VietnameseString() + ClsExtensionMethods.RandomString(10);
            btnItemLines.Glyph = Bitmaps.ListBullets_16x16;

            btnItemLines.ItemClick += (sender, e) =>
            {
                // A caption starting with "http" prefills an OpenFileDialog, and only the chosen
                // file is stored. Any other caption is stored as the path directly.
                if (e.Item.Caption.startsWith("http"))
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.FileName = e.Item.Caption;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        btnChooseFile.EditValue = openFileDialog.FileName;
                    }
                }
                else
                {
                    btnChooseFile.EditValue = e.Item.Caption;
                }
            }
            ;
            barManager.Items.Add(btnItemLines);
            // The link is resolved through the manager's Items by Name, so the item must be added
            // before this line.
            popupMenu.ItemLinks.Add(barManager.Items[btnItemLines.Name]);
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five buttons are added in the order 0 to 4: file, folder, open, delete, select.
        /// Those positions are what the open and delete setters depend on. The editor is ReadOnly,
        /// so the path changes only through the buttons, the menu or EditValue.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XChooseFile));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.btnChooseFile = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChooseFile.EditValue = "";
            this.btnChooseFile.Location = new System.Drawing.Point(0, 0);
            this.btnChooseFile.Name = "btnChooseFile";
            editorButtonImageOptions2.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnChooseFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Chọn tập tin", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "btnChonFile"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Chọn thư mục", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "", "btnChonThuMuc"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Mở thư mục", "btnMoThuMuc"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Xóa", "btnXoa"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Chọn đường dẫn mặc định", "btnSelect")});
            this.btnChooseFile.Properties.ReadOnly = true;
            this.btnChooseFile.Size = new System.Drawing.Size(422, 22);
            this.btnChooseFile.TabIndex = 0;
            this.btnChooseFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnChooseFile_ButtonClick);
            this.btnChooseFile.EditValueChanged += new System.EventHandler(this.btnChooseFile_EditValueChanged);
            // 
            // XChooseFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChooseFile);
            this.Name = "XChooseFile";
            this.Size = new System.Drawing.Size(422, 20);
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
