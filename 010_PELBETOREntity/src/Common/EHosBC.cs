/*
 * Holds the facility and report-header text printed on reports: name, address, contacts, tax code,
 * locality names, parent report headings for levels 0 to 5, and an amount-in-words line.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Common
{
	public class EHosBC
	{
		public EHosBC()
		{
		}
		public string tensyt { get; set; }
		public string tenbv { get; set; }
		/// <summary>
		/// This is worked out again on every read from tenbv through toVString, so it has no setter
		/// and always follows the current tenbv.
		/// </summary>
		public string tenbv_UPPER { get
			{
				return tenbv.toVString().ToUpper();
			}
		}
		public string diachi { get; set; }
		public string dienthoai { get; set; }
		public string sofax { get; set; }
		public string email { get; set; }
		public string website { get; set; }
		public string msthue { get; set; }
		public string ghichubc { get; set; }
		public string sys_diaphuong { get; set; }
		public string sys_tentinh { get; set; }
		public string sys_tenhuyen { get; set; }

		//Danh chỉ tiêu cha dùng nhiều báo cáo
		public string tenbc_cap0 { get; set; }
		public string tenbc_cap1 { get; set; }
		public string tenbc_cap2 { get; set; }
		public string tenbc_cap3 { get; set; }
		public string tenbc_cap4 { get; set; }
		public string tenbc_cap5 { get; set; }

		public string xINBangChu { get; set; }
	}
}
