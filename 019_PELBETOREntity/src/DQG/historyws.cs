/*
 * Records one call to a web service: the machine, IP, app and versions of the caller, the method
 * and its argument values, the inputs and outputs as text, and the start and end times. Both
 * non-default constructors describe the method through InitMethod. Start and End then stamp the
 * timing, and Start also overwrites datesys with the start time. The attributed properties
 * describe columns under the class's schema. chitietInputs has no attribute and holds extra detail
 * as an object.
 */
using PELBETOR.Common;
using System;
using System.Linq;
using System.Reflection;

namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// LỊCH SỬ GỌI DỊCH VỤ WEB
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "duocquocgia")]
    public class historyws
    {
        public historyws() { }
        /// <summary>
        /// datesys
        /// </summary>
        public historyws(DateTime datesys, string _inputs, string _outputs, MethodBase method, params object[] argParaValue)
        {
            this.datesys = datesys;
            outputs = _outputs;
            inputs = _inputs;
            // InitMethod does not touch inputs, outputs or the start and end times, so the values
            // set just above survive it.
            InitMethod(method, argParaValue);
        }
        /// <summary>
        /// This form leaves datesys, inputs and outputs unset, so datesys stays at
        /// default(DateTime) until Start assigns it.
        /// </summary>
        public historyws(MethodBase method, params object[] argParaValue)
        {
            InitMethod(method, argParaValue);
        }
        public void Start(DateTime? _datestart = null)
        {
            // If the argument is null, or IsNullDateInDB treats the converted value as empty, the
            // local time is used instead, so Start() with no argument stamps the current time.
            datestart = _datestart.toDateTime();
            if (datestart.IsNullDateInDB()) datestart = DateTime.Now;
            // datesys mirrors the start time, replacing any value given to the constructor.
            datesys = datestart;
        }
        public void End(DateTime? _dateend = null)
        {
            dateend = _dateend.toDateTime();
            // Uses the same fallback to the current time as Start, but leaves datesys unchanged.
            if (dateend.IsNullDateInDB()) dateend = DateTime.Now;
        }
        private void InitMethod(MethodBase method, params object[] argParaValue)
        {
            // callmethodvalue holds the method rendered with its argument values by
            // toStringMethod, placed into a single {0} slot.
            callmethodvalue = "{0}".toVFormat(new object[] { method.toStringMethod(argParaValue) });
            // callmethod holds the signature without values: the declaring type's full name, the
            // method name, then each parameter as its type text, a space and its name, joined by
            // commas. For example, a method Add(int a, int b) on type N.C becomes "N.C.Add(<type>
            // a,<type> b)", with each type written as toVString renders it.
            callmethod = string.Format("{0}.{1}({2})",
            method.ReflectedType.FullName, method.Name,
            string.Join(",", method.GetParameters().newIfNull().Select(o =>
               string.Format("{0} {1}", o.ParameterType.toVString(), o.Name.toVString()))
               .ToArray()));
            // The client details come from ClsAppRun, so each record describes the process that
            // built it.
            clientapp = ClsAppRun.nameExeRunning;
            clientname = ClsAppRun.tenMayWindow;
            clientversion = ClsAppRun.versionExeRunning;
            datesys = datesys;
            clientip = ClsAppRun.addressIp;
            clientversionassembly = this.versionOfClass().toVString();
        }
        [PELBETORAttribute(vdata_type = v_Data_type.datetime, field_description = "Ngày thực hiện")]
        public DateTime datesys { get; set; }
        /// <summary>
        /// Tên máy 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, field_description = "Tên máy ", character_maximum_length_option = 100)]
        public string clientname { get; set; }
        /// <summary>
        /// Địa chỉ IP 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, field_description = "Địa chỉ IP ", character_maximum_length_option = 100)]
        public string clientip { get; set; }
        /// <summary>
        /// Phiên bản 
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, field_description = "Phiên bản ", character_maximum_length_option = 100)]
        public string clientversion { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, field_description = "Tên App", character_maximum_length_option = 100)]
        public string clientapp { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, field_description = "Thông tin phiên bản ", character_maximum_length_option = 200)]
        public string clientversionassembly { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Phương thức gọi ws")]
        public string callmethod { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Giá trị gọi ws")]
        public string callmethodvalue { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Dữ liệu vào")]
        public string inputs { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Kết quả trả về")]
        public string outputs { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.datetime, field_description = "Bắt đầu gọi")]
        public DateTime datestart { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.datetime, field_description = "Kết thúc gọi")]
        public DateTime dateend { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Ghi chú")]
        public string extra { get; set; }
        [PELBETORAttribute(vdata_type = v_Data_type.ntext, field_description = "Ghi chú lỗi")]
        public string extraErr { get; set; }

        /// <summary>
        /// Ghi chú chi tiết thêm vào
        /// </summary>
        public object chitietInputs { get; set; }
    }
}
