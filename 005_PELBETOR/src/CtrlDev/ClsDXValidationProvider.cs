using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.CtrlDev
{
    /// <summary>Bắt buộc nhập: GetValidate đánh dấu lỗi trên control chưa có giá trị và trả false khi có control như vậy.</summary>
    public class ClsDXValidationProvider
    {
        readonly Control[] controls;
        readonly DXErrorProvider errorProvider = new DXErrorProvider();

        public ClsDXValidationProvider(Control[] controls)
        {
            this.controls = controls ?? new Control[0];
        }

        public bool GetValidate()
        {
            bool ok = true;
            foreach (var control in controls)
            {
                object value = control is BaseEdit edit ? edit.EditValue : control.Text;
                bool empty = value == null || value == System.DBNull.Value || value.ToString().Trim().Length == 0;
                errorProvider.SetError(control, empty ? "Chưa nhập giá trị." : "");
                ok &= !empty;
            }
            return ok;
        }
    }
}
