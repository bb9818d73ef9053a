using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.IO;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev.UserControls
{
    public enum v_Choosen
    {
        File,
        FileAndFolder
    }

    /// <summary>Ô đường dẫn với nút chọn tập tin (và nút chọn thư mục khi xChoosen = FileAndFolder); EditValue là đường dẫn đã chọn.</summary>
    public class CtrlChooseFile : XtraUserControl
    {
        readonly ButtonEdit pathEdit = new ButtonEdit { Dock = DockStyle.Fill };
        readonly EditorButton folderButton = new EditorButton(ButtonPredefines.Glyph) { Caption = "Thư mục", Visible = false, Tag = "folder" };
        v_Choosen choosen;

        public CtrlChooseFile()
        {
            Size = new System.Drawing.Size(300, 20);
            pathEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Ellipsis) { Tag = "file" }, folderButton });
            pathEdit.ButtonClick += (sender, e) => Choose(e.Button.Tag as string == "folder");
            pathEdit.EditValueChanged += (sender, e) => EditValueChanged?.Invoke(this, e);
            Controls.Add(pathEdit);
        }

        public new event EventHandler EditValueChanged;
        public object EditValue { get => pathEdit.EditValue; set => pathEdit.EditValue = value; }
        public v_Choosen xChoosen { get => choosen; set { choosen = value; folderButton.Visible = value == v_Choosen.FileAndFolder; } }

        void Choose(bool folder)
        {
            string current = EditValue + "";
            if (folder)
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = Directory.Exists(current) ? current : "" })
                    if (dialog.ShowDialog() == DialogResult.OK) EditValue = dialog.SelectedPath;
            }
            else
            {
                using (var dialog = new OpenFileDialog { FileName = File.Exists(current) ? current : "" })
                    if (dialog.ShowDialog() == DialogResult.OK) EditValue = dialog.FileName;
            }
        }
    }
}
