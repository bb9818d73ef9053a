using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;

namespace PELBETOR.CtrlDev
{
    /// <summary>Chữ tiếng Việt cho các control (001 gọi setVietNam qua reflection trên PELBETOR.dll).</summary>
    public static class LanguageDev
    {
        public static void setVietNam()
        {
            Localizer.Active = new VietnameEditorsLocalizer();
            GridLocalizer.Active = new VnGridLocalizer();
        }
    }

    public class VietnameEditorsLocalizer : Localizer { }

    public class VnGridLocalizer : GridLocalizer { }
}
