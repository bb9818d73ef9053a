/*
 * Describes a row in the "pay" schema that records one method call: client details from ClsAppRun,
 * the method's description, its arguments as text, timing, result and exception columns.
 * SetMethodInfo has to run before GetAllValueMethod or GetDicParas are useful, since it creates
 * the DicParas dictionary that GetAllValueMethod fills and GetDicParas returns.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.Hos.PgTables
{
    [PELBETORAttributeOfClass(SchemaName = "pay")]
    public class activity
    {
        /// <summary>
        /// Created fresh on each SetMethodInfo call and keyed by parameter name, holding the raw
        /// argument objects; null until then.
        /// </summary>
        Dictionary<string, object> DicParas = null;
        public void SetClientInfo()
        {
            // Copies process-wide values from ClsAppRun into the client columns.
            clientname = ClsAppRun.NamespaceMainExe;
            clientversion = ClsAppRun.VersionMainExe;
            clientexternalIp = ClsAppRun.ExternalIP;
            clientlocalIp = ClsAppRun.addressIp;
            clientlocalIp = ClsAppRun.LocalIP;
            machineName = ClsAppRun.machineName;
        }

        public void SetMethodInfo(MethodBase method, params object[] agrsParaValue)
        {
            DicParas = new Dictionary<string, object>();
            // DicParas is reset before GetAllValueMethod adds to it, and startTime is taken before
            // the argument text is built.
            startTime = DateTime.Now;
            methodInfo = CommonMethod.GetMethodInfo(method);
            paraValue = GetAllValueMethod(method, agrsParaValue);
        }



        public string GetAllValueMethod(MethodBase method, params object[] agrsParaValue)
        {
            StringBuilder sb = new StringBuilder();
            if (method == null) return "";
            // Returns "" without touching DicParas when there is no method, no argument values or
            // no declared parameters.
            if (agrsParaValue == null || agrsParaValue.Length == 0) return "";

            ParameterInfo[] parameterInfos = method.GetParameters();
            if (parameterInfos == null || parameterInfos.Length == 0) return "";

            if (agrsParaValue != null && agrsParaValue.Count() > 0)
                for (int i = 0; i < agrsParaValue.Length; i++)
                {
                    string sName = "";
                    string sParameterType = "";
                    try
                    {
                        sName = parameterInfos[i].Name;
                        sParameterType = parameterInfos[i].ParameterType.ToString();
                    }
                    catch
                    {
                        sName = "NULL";
                        sParameterType = "NULL";
                    }
                    if (i != 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    // A parameter id of type System.Int32 with value 5 gives
                    // "Name:id|Type:System.Int32|Value:5"; every entry after the first starts on a
                    // new line.
                    sb.Append($"Name:{sName}|Type:{sParameterType}|Value:{agrsParaValue[i]}");
                    DicParas.Add(sName, agrsParaValue[i]);
                }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the live dictionary from the latest SetMethodInfo call, or null if that has
        /// never run.
        /// </summary>
        public Dictionary<string, object> GetDicParas()
        {
            return DicParas;
        }

        public activity()
        {
        }

        /// <summary>
        /// Passing true fills the client columns at construction; the parameterless constructor
        /// leaves every column null.
        /// </summary>
        public activity(bool isSetClientInfo)
        {
            if (isSetClientInfo) SetClientInfo();
        }

        /// <summary>
        /// Properties carrying PELBETORAttribute describe columns in the "pay" schema;
        /// character_maximum_length_option gives the text column length.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Ngày hệ thống")]
        public DateTime? ngay { get; set; }

        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30, field_description = "Tài khoản thực hiện")]
        public string taikhoan { get; set; }

        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Máy tính thực hiện")]
        public string machineName { get; set; }

        #region - private void setClientInfo();

        /// <summary>
        /// These four columns, together with machineName, are the ones SetClientInfo fills.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Tên ứng dụng")]
        public string clientname { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 20, field_description = "Phiên bản")]
        public string clientversion { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Ip nội bộ")]
        public string clientlocalIp { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Ip ngoài")]
        public string clientexternalIp { get; set; }
        #endregion


        #region - MethodInfo - me
        /// <summary>
        /// These Text columns carry no length option, unlike the T columns above.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Text, field_description = "Tên hàm")]
        public string methodInfo { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Text, field_description = "Tham số truyền")]
        public string paraValue { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Text, field_description = "Kết quả")]
        public string result { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Text, field_description = "Lỗi thực thi")]
        public string exception { get; set; }
        /// <summary>
        /// SetMethodInfo sets startTime; no code in this class fills endTime, result or exception.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Thời gian bắt đầu hàm")]
        public DateTime? startTime { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Thời gian kết thúc hàm")]
        public DateTime? endTime { get; set; }
        #endregion
        #region - request
        /// <summary>
        /// transactionid has the same 30-character limit as the column of that name in exchanges.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Text, field_description = "Xml request")]
        public string requestxml { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30, field_description = "Id giao dịch TRANSACTIONID")]
        public string transactionid { get; set; }

        #endregion

    }
}
