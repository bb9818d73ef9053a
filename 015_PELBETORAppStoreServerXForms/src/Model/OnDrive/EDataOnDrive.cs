using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Model.OnDrive.Entity
{
    /// <summary>
    /// One app-store server: where it is hosted (OnWeb), its name and connection, and the app-store
    /// information it keeps (v_AppStore, json) in its table appstore.edataondrive.
    /// </summary>
    [Category("appstore")]
    public class EDataOnDrive
    {
        [Display(AutoGenerateField = true, Name = "Name", Description = "Máy chủ", GroupName = "varchar(255)")]
        public string Name { get; set; }

        [Display(AutoGenerateField = true, Name = "OnWeb", Description = "Nơi lưu trữ", GroupName = "varchar(50)")]
        public string OnWeb { get; set; }

        [Display(AutoGenerateField = true, Name = "Connection", Description = "Kết nối", GroupName = "text")]
        public string Connection { get; set; }

        [Display(AutoGenerateField = true, Name = "v_AppStore", Description = "Kho ứng dụng", GroupName = "text")]
        public string v_AppStore { get; set; }

        [Display(AutoGenerateField = true, Name = "json", Description = "Thông tin", GroupName = "text")]
        public string json { get; set; }
    }
}
