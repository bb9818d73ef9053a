using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELBETOR.PAY.EvsaVio.Hos;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELBETOR.PAY.EvsaVio.Admin
{
    /// <summary>
    /// Sửa một cách kết nối (OptionKindUse): địa chỉ, khóa khi gửi dữ liệu, và cho ký (SIGN_Use) và
    /// mã hóa (ENC_Use) các session key cùng khóa bí mật (.p12, mật khẩu) và khóa công khai (.der).
    /// </summary>
    public class XControlOptionUse : XtraUserControl
    {
        /// <summary>Ô chọn tệp khóa; Key là khóa đã nạp (từ tệp hay từ tùy chọn đã lưu).</summary>
        class KeyEdit : ButtonEdit
        {
            /// <summary>
            /// Null means no key has been chosen, and GetKey then returns null.
            /// </summary>
            public CryptoKey Key;
            /// <summary>
            /// Set only for the private-key editor. ChooseKey uses it to pick the .p12 filter, and
            /// SetKey and GetKey copy the passphrase only when it is set.
            /// </summary>
            public TextEdit Pass;
        }

        /// <summary>
        /// Use is the object given to SetUse. GetUse writes the editors back into it, so any
        /// CryptoUse fields not shown here survive the round trip.
        /// </summary>
        class UseEdit
        {
            public CryptoUse Use;
            public TextEdit SessionKeyEncrypt, SessionKeyDecrypt;
            public KeyEdit PrivateKey, PublicKey;
        }

        readonly TextEdit urlEdit, urlBVEdit, privateKeyWhenSendDataEdit;
        readonly UseEdit sign, enc;
        readonly List<BaseEdit> lstEdit = new List<BaseEdit>();
        v_Edit fv_Edit = v_Edit.Edit;
        /// <summary>
        /// The y of the next row on the control itself. A row adds 24 and a group adds its height
        /// plus 4.
        /// </summary>
        int top = 4;

        public XControlOptionUse()
        {
            // The designer's size, so that the editors anchored right keep their width.
            Size = new Size(789, 390);
            AutoScroll = true;
            urlEdit = AddRow(this, "Url", new TextEdit());
            urlBVEdit = AddRow(this, "UrlBV", new TextEdit());
            privateKeyWhenSendDataEdit = AddRow(this, "PrivateKeyWhenSendData", new TextEdit());
            sign = AddUse("Chữ ký (SIGN_Use)", v_KindCryptoUse.SIGN);
            enc = AddUse("Mã hóa (ENC_Use)", v_KindCryptoUse.ENC);
            // Fills every editor from an empty option, so both Use objects and all editors hold
            // values before the first GetOptionKindUse.
            SetOptionKindUse(new OptionKindUse());
        }

        T AddRow<T>(Control parent, string caption, T edit) where T : BaseEdit
        {
            // Each row in a group adds a label and an editor, so Count/2 is the row index. For
            // example, the third row sees 4 controls and is placed at 2*24+24 = 72.
            int y = parent == this ? top : parent.Controls.Count / 2 * 24 + 24;
            parent.Controls.Add(new LabelControl { Text = caption, Location = new Point(8, y + 3), AutoSize = false, Size = new Size(150, 18) });
            edit.Location = new Point(160, y);
            // The editor ends 20 px short of the parent's right edge. The right anchor keeps that
            // margin when the parent is resized.
            edit.Size = new Size(parent.ClientSize.Width - 180, 20);
            edit.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            parent.Controls.Add(edit);
            // Every editor is listed here so that v_Edit can switch them all to read-only.
            lstEdit.Add(edit);
            // Rows inside a group do not move top; AddUse moves it by the whole group.
            if (parent == this) top += 24;
            return edit;
        }

        UseEdit AddUse(string caption, v_KindCryptoUse kind)
        {
            // Height 24*6+4 = 148 fits the five rows, the last at y 120, below the caption.
            var group = new GroupControl { Text = caption, Location = new Point(4, top), Size = new Size(ClientSize.Width - 8, 24 * 6 + 4), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            Controls.Add(group);
            top += group.Height + 4;
            var use = new UseEdit
            {
                Use = new CryptoUse { v_KindCryptoUse = kind },
                SessionKeyEncrypt = AddRow(group, "SessionKeyEncrypt", new TextEdit()),
                SessionKeyDecrypt = AddRow(group, "SessionKeyDecrypt", new TextEdit()),
                PrivateKey = AddRow(group, "Khóa bí mật (.p12)", new KeyEdit()),
            };
            // Added right after PrivateKey because AddRow places rows by the count of controls
            // already in the group. The call order is the layout order.
            use.PrivateKey.Pass = AddRow(group, "Mật khẩu khóa bí mật", new TextEdit());
            use.PrivateKey.Pass.Properties.PasswordChar = '*';
            use.PublicKey = AddRow(group, "Khóa công khai (.der)", new KeyEdit());
            foreach (var keyEdit in new[] { use.PrivateKey, use.PublicKey })
            {
                // The path cannot be typed, so a key can only come from the ellipsis button.
                keyEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                keyEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                keyEdit.ButtonClick += (sender, e) => ChooseKey((KeyEdit)sender);
            }
            return use;
        }

        void ChooseKey(KeyEdit keyEdit)
        {
            // In NoEdit mode the button does nothing.
            if (fv_Edit == v_Edit.NoEdit) return;
            using (var dialog = new OpenFileDialog { Filter = keyEdit.Pass != null ? "Khóa bí mật (*.p12)|*.p12|Tất cả|*.*" : "Khóa công khai (*.der)|*.der|Tất cả|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The passphrase typed before choosing the file is passed to CryptoKey. For the
                // public key, Pass is null and the passphrase is "".
                SetKey(keyEdit, new CryptoKey(dialog.FileName, keyEdit.Pass?.EditValue + ""));
            }
        }

        static void SetKey(KeyEdit keyEdit, CryptoKey key)
        {
            keyEdit.Key = key;
            // A null key clears the file name and the passphrase.
            keyEdit.EditValue = key?.NameFile ?? "";
            if (keyEdit.Pass != null) keyEdit.Pass.EditValue = key?.Passpharse ?? "";
        }

        static CryptoKey GetKey(KeyEdit keyEdit)
        {
            if (keyEdit.Key == null) return null;
            // The passphrase is read at this point, so edits made after choosing the file count.
            if (keyEdit.Pass != null) keyEdit.Key.Passpharse = keyEdit.Pass.EditValue + "";
            return keyEdit.Key;
        }

        [System.ComponentModel.Browsable(true)]
        public v_Edit v_Edit
        {
            get { return fv_Edit; }
            set
            {
                fv_Edit = value;
                lstEdit.ForEach(x => x.ReadOnly = fv_Edit == v_Edit.NoEdit);
            }
        }

        public void SetOptionKindUse(OptionKindUse optionKindUse)
        {
            // Null shows empty editors.
            optionKindUse = optionKindUse ?? new OptionKindUse();
            urlEdit.EditValue = optionKindUse.Url;
            urlBVEdit.EditValue = optionKindUse.UrlBV;
            privateKeyWhenSendDataEdit.EditValue = optionKindUse.PrivateKeyWhenSendData;
            SetUse(sign, optionKindUse.SIGN_Use);
            SetUse(enc, optionKindUse.ENC_Use);
        }

        static void SetUse(UseEdit useEdit, CryptoUse use)
        {
            // A null use is replaced by an empty one of the same kind, so the group stays SIGN or
            // ENC.
            useEdit.Use = use ?? new CryptoUse { v_KindCryptoUse = useEdit.Use.v_KindCryptoUse };
            useEdit.SessionKeyEncrypt.EditValue = useEdit.Use.SessionKeyEncrypt;
            useEdit.SessionKeyDecrypt.EditValue = useEdit.Use.SessionKeyDecrypt;
            SetKey(useEdit.PrivateKey, useEdit.Use.PrivateKey);
            SetKey(useEdit.PublicKey, useEdit.Use.PublicKey);
        }

        public OptionKindUse GetOptionKindUse()
        {
            // Empty editors give "" rather than null.
            return new OptionKindUse
            {
                Url = urlEdit.EditValue + "",
                UrlBV = urlBVEdit.EditValue + "",
                PrivateKeyWhenSendData = privateKeyWhenSendDataEdit.EditValue + "",
                SIGN_Use = GetUse(sign),
                ENC_Use = GetUse(enc),
            };
        }

        static CryptoUse GetUse(UseEdit useEdit)
        {
            // Changes and returns the caller's CryptoUse object, not a copy.
            useEdit.Use.SessionKeyEncrypt = useEdit.SessionKeyEncrypt.EditValue + "";
            useEdit.Use.SessionKeyDecrypt = useEdit.SessionKeyDecrypt.EditValue + "";
            useEdit.Use.PrivateKey = GetKey(useEdit.PrivateKey);
            useEdit.Use.PublicKey = GetKey(useEdit.PublicKey);
            return useEdit.Use;
        }
    }
}
