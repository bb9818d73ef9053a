/*
 * Holds one record as plain settable properties with no logic. Each property carries a Display
 * attribute: Name is the label a generated grid or form shows, and AutoGenerateField=true asks
 * such generators to include the column.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosAdmin.EDMCLS
{
    public class xetnghiemcon
    {
        
		[Display(AutoGenerateField = true, Name = "Đơn vị đo")]
		public string DON_VI_DO {get;set;}=""; 

        public xetnghiemcon() { }
        
		[Display(AutoGenerateField = true, Name = "Mã số cha")]
		public string macha {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Mã số")]
		public string macls {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Tên CLS")]
		public string tencls {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "ĐVT")]
		public string dvt {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Loại Xét nghiệm")]
		public string maloai {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Tên loại Xét nghiệm")]
		public string tenloai {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Mã chỉ số")]
		public string ma_chi_so {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "Tên chỉ số")]
		public string ten_chi_so {get;set;} 
        
		[Display(AutoGenerateField = true, Name = "STT Xét nghiệm")]
		public decimal sttxn {get;set;} 
        }
}
