/*
 * Holds a log record for one SMS-related operation, mapped to a table in the smscenter schema
 * through the PELBETOR attributes on the class and its properties. A caller creates it, optionally
 * filling client details from ClsAppRun, then calls SetMethodInfo at the start of the operation to
 * stamp startTime and capture the method and its argument values. The caller fills phone,
 * contentSms, ngay, result, exception and endTime itself, because nothing here sets them.
 * GdriveName builds a name from the phone number and ngay.
 */
using System;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System.Reflection;

namespace PELBETOR.Entity.Smscenter.RooDb
{
    [PELBETORAttributeOfClass(SchemaName = "smscenter")]
    public class activity
    {
        /// <summary>
        /// Copies the application name, version, external and local IP and machine name from the
        /// static ClsAppRun values of the running process. clientlocalIp is assigned twice, and the
        /// second assignment leaves it holding LocalIP.
        /// </summary>
        public void SetClientInfo()
        {
            clientname = PELBETOR.Common.ClsAppRun.NamespaceMainExe;
            clientversion = PELBETOR.Common.ClsAppRun.VersionMainExe;
            clientexternalIp = PELBETOR.Common.ClsAppRun.ExternalIP;
            clientlocalIp = PELBETOR.Common.ClsAppRun.addressIp;
            clientlocalIp = PELBETOR.Common.ClsAppRun.LocalIP;
            machineName = PELBETOR.Common.ClsAppRun.machineName;
        }
        /// <summary>
        /// Call this at the start of the operation: startTime takes DateTime.Now at this moment,
        /// and paraValue is built from method together with the argument values the caller passes.
        /// </summary>
        public void SetMethodInfo(MethodBase method, params object[] agrsParaValue)
        {
            startTime = DateTime.Now;
            methodInfo = method.GetMethodInfo();
            paraValue = method.GetAllValueMethod(agrsParaValue);
        }
        private void SetDbbase()
        {
        }
        public activity()
        {
            // SetDbbase has an empty body, so this constructor leaves every property null.
            this.SetDbbase();
        }
        public activity(bool isSetClientInfo)
        {
            this.SetDbbase();
            // Client details are filled only when asked; with false the object is the same as one
            // from the parameterless constructor.
            if (isSetClientInfo) this.SetClientInfo();
        }
        /// <summary>
        /// Each PELBETORAttribute describes one column: its data type, a maximum length for
        /// nvarchar, whether it may be empty, and a Vietnamese label. None of this record's columns
        /// is marked as a primary key.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Số điện thoại nhận")]
        public string phone { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Nội dung tin nhắn")]
        public string contentSms { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Ngày hệ thống")]
        public DateTime? ngay { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 30, field_description = "Tài khoản thực hiện")]
        public string taikhoan { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Máy tính thực hiện")]
        public string machineName { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Tên ứng dụng")]
        public string clientname { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 20, field_description = "Phiên bản")]
        public string clientversion { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Ip nội bộ")]
        public string clientlocalIp { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Ip ngoài")]
        public string clientexternalIp { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Tên hàm")]
        public string methodInfo { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Tham số truyền")]
        public string paraValue { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Kết quả")]
        public string result { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.ntext, field_description = "Lỗi thực thi")]
        public string exception { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Thời gian bắt đầu hàm")]
        public DateTime? startTime { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.datetime, field_description = "Thời gian kết thúc hàm")]
        public DateTime? endTime { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "IdG")]
        public string idG { get; set; }
        /// <summary>
        /// PgMabvbh and GdriveName carry no column attribute.
        /// </summary>
        public string PgMabvbh { get; set; }
        /// <summary>
        /// The name is the phone, a dash, then ngay in the pattern yyyy-MM-dd-HHmmss. For example,
        /// phone 0900000000 gives a name that starts 0900000000- and then has the year, month and
        /// day joined by dashes, followed by six digits for hour, minute and second.
        /// </summary>
        public string GdriveName => phone + "-" + ngay.toStringChuan( "yyyy-MM-dd-HHmmss");
    }
}
