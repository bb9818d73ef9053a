/*
 * Writes timestamped text lines into a per-day log file named after the running executable, and
 * formats methods, arguments and exception chains for it. Each instance is bound to one MethodBase
 * and its argument values. The two plain constructors log the method start at once, after which
 * the caller may log exceptions and finally the returned value with WriteEndMethod. The
 * constructor taking an Exception instead wraps it with method and argument details and writes it
 * to a separate file ending in _Exception. Every line goes through Write, which opens the file,
 * appends one line and closes it each time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Script.Serialization;
namespace PELBETOR.MainWS
{
    /// <summary>
    /// Lớp ghi log theo ngày tháng
    /// </summary>
    public class ELog
    {
        #region Phương thức hỗ trợ
        /// <summary>
        /// Builds the signature text by replacing the method's short name with
        /// DeclaringType.FullName plus the name. For example, "System.String GetVersionWS()"
        /// becomes "System.String PELBETOR.MainWS.FindByte.GetVersionWS()", and Replace hits every
        /// occurrence of the name in the signature. Version is the raw second segment from
        /// EResolveEventArgs, so it keeps its leading space and its "Version=" prefix.
        /// </summary>
        public static String GetMethodInfo(MethodBase method)
        {
            if (method != null)
            {
                string name = (method.ToString() + " ").Replace(method.Name ?? "", (method.DeclaringType.FullName + "." + method.Name)).TrimEnd();
                string assemblyName = method.Module != null ? method.Module.ScopeName : "";
                string Version = method.Module.Assembly != null ? new EResolveEventArgs(method.Module.Assembly).ResolveVersion : "";
                return $"[Name:{name},Assembly:{assemblyName},Version:{Version}]";
            }
            return "";
        }

        /// <summary>
        /// Writes the chain innermost first: GetExceptionDetails puts the outer exception at index
        /// 0, and this loop runs backwards. An outer exception with one inner gives "Error [1]" for
        /// the inner (with the INNER EXCEPTION header), then "Error [0]" for the outer. A null
        /// exception gives an empty string.
        /// </summary>
        public static string GetAllException(Exception ex)
        {
            string allEx = "";
            List<Exception> lstException = GetExceptionDetails(ex);
            if (lstException != null && lstException.Count > 0)
            {
                for (int i = lstException.Count - 1; i >= 0; i--)
                {
                    allEx += Environment.NewLine;
                    allEx += WriteExceptionDetails(lstException[i], i);
                }
            }
            return allEx;
        }

        /// <summary>
        /// Thông tin chi tiết của exception
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        static List<Exception> GetExceptionDetails(Exception exception)
        {
            if (exception == null) return null;
            var lstException = new List<Exception>();
            var ex = exception;
            var loop = 0;

            // Stops after 20 levels, which bounds the walk even for a very deep or looping
            // InnerException chain.
            while (ex != null && loop < 20)
            {
                lstException.Add(ex);
                ex = ex.InnerException;
                loop++;
            }
            return lstException;
        }

        /// <summary>
        /// Hàm ghi tin lỗi ra file
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="indexShowException"></param>
        /// <returns></returns>
        static StringBuilder WriteExceptionDetails(Exception exception, int indexShowException)
        {
            if (exception == null) return new StringBuilder();

            var builderToFill = new StringBuilder();
            var indent = string.Format("Error [{0}]", indexShowException);

            // The type is compared by its name, so no compile-time reference to Npgsql is needed.
            // Its extra properties are read by reflection; a missing one yields null, which
            // concatenates as empty text.
            if (exception != null && exception.GetType().ToString() == "Npgsql.NpgsqlException")
            {
                builderToFill.AppendLine(Environment.NewLine);
                builderToFill.AppendLine(indent + "=== EXCEPTION POSTGRESQL===");
                builderToFill.AppendLine("[BaseMessage]:" + GetValueProperty(exception, "BaseMessage") + Environment.NewLine);
                builderToFill.AppendLine("[ErrorSql]:" + GetValueProperty(exception, "ErrorSql") + Environment.NewLine);
                builderToFill.AppendLine("[Routine]:" + GetValueProperty(exception, "Routine") + Environment.NewLine);
                builderToFill.AppendLine("[Detail]:" + GetValueProperty(exception, "Detail") + Environment.NewLine);
            }
            if (indexShowException > 0)
            {
                builderToFill.AppendLine(indent + "=== INNER EXCEPTION ===");
            }

            // Reads a public property by its exact name; the six names used below are properties
            // of System.Exception, and properties whose value is null are left out.
            Action<string> append = prop =>
            {
                PropertyInfo info = exception.GetType().GetProperty(prop);

                var value = info.GetValue(exception, null);
                if (value != null)
                {
                    builderToFill.AppendFormat("{0}{1}: {2}{3}", indent, prop, value.ToString(), Environment.NewLine);
                }
            };

            append("Message");
            append("HResult");
            append("HelpLink");
            append("Source");
            append("StackTrace");
            append("TargetSite");

            // Also writes each key and value from Exception.Data, one line per entry.
            foreach (DictionaryEntry de in exception.Data)
            {
                builderToFill.AppendFormat("{0} {1} = {2}{3}", indent, de.Key, de.Value, Environment.NewLine);
            }

            return builderToFill;
        }

        static PropertyInfo GetProperty(object pObject, string pPropertyName)
        {
            if (pObject == null || pObject.GetType().GetProperties().Any() == false)
                return null;

            // Matching ignores case through ToLower, and the first match wins; no match, or no
            // public properties at all, gives null.
            var properties = pObject.GetType().GetProperties().Where(x => x.Name.ToLower() == pPropertyName.ToLower()).ToList();
            if (properties.Any())
                return properties.First();

            return null;
        }

        static object GetValueProperty(object pObject, string pPropertyName)
        {
            if (pObject == null)
                return null;

            var prop = GetProperty(pObject, pPropertyName);
            if (prop != null)
            {
                return prop.GetValue(pObject, null);
            }
            return null;
        }

        #endregion
        #region Thuộc tính
        public System.Reflection.MethodBase Method { get; set; }
        public object[] AgrParaValue { get; set; }

        /// <summary>
        /// Dữ liệu trả về của function
        /// </summary>
        public string MethodInfo
        {
            get
            {
                // Computed afresh on each read from Method when no stored text is present; with
                // Method null, the stored field, which starts empty, is returned.
                if ((m_MethodInfo ?? "") == "" && Method != null)
                {
                    return GetMethodInfo(Method);
                }
                return m_MethodInfo;
            }
        }
        /// <summary>
        /// Chuỗi Json của tham số truyền vào của method
        /// </summary>
        public string ToJsonParaValue()
        {
            if (Method == null) return "";

            var strJson = "";
            // Returns an empty string when Method is null or there are no argument values.
            if (AgrParaValue != null && AgrParaValue.Count() > 0)
            {
                var objValues = AgrParaValue;
                var objNews = new List<Tuple<string, string, object>>();
                var lstParam = Method.GetParameters();
                if (lstParam == null) return "";
                // Values are matched to parameters by position, and values past the parameter
                // count are dropped.
                for (int i = 0; i < objValues.Length; i++)
                {
                    try
                    {
                        // This serialization works as a test: if JavaScriptSerializer cannot
                        // serialize the value, the exception skips this argument; the serialized
                        // text itself is not kept.
                        var val = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objValues[i]);

                        if (lstParam.Count() > i)
                        {
                            try
                            {
                                // Null becomes the text NULL, and any value whose type name
                                // contains DateTime is formatted as dd/MM/yyyy HH:mm:ss; other
                                // values go in as objects and are serialized below.
                                if (objValues[i] == null)
                                    objNews.Add(new Tuple<string, string, object>(lstParam[i].Name, lstParam[i].ParameterType.ToString(), "NULL"));
                                else if (objValues[i].GetType().ToString().Contains("DateTime"))
                                    objNews.Add(new Tuple<string, string, object>(lstParam[i].Name, lstParam[i].ParameterType.ToString(), Convert.ToDateTime(objValues[i]).ToString("dd/MM/yyyy HH:mm:ss")));
                                else
                                    objNews.Add(new Tuple<string, string, object>(lstParam[i].Name, lstParam[i].ParameterType.ToString(), objValues[i]));
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
                // The tuple properties Item1 to Item3 are renamed in the JSON text, so Foo(int id)
                // called with 5 gives [{"[Name]":"id","[Type]":"System.Int32","[Value]":5}]. The
                // renaming is plain text replacement, so the same words inside values are renamed
                // too.
                strJson = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objNews).Replace("Item1", "[Name]").Replace("Item2", "[Type]").Replace("Item3", "[Value]");
            }

            return strJson;
        }

        /// <summary>
        /// Chuyển đổi object to json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string ToJson(object obj)
        {
            try
            {
                // Any serialization error, such as a circular reference, yields an empty string
                // instead of an exception.
                var strJson = new JavaScriptSerializer().Serialize(obj);
                return strJson;
            }
            catch
            {
                return "";
            }
        }

        private string m_MethodInfo = "";

        public Exception ExceptionLog { get; set; }
        #endregion
        /// <summary>
        /// Logs the start lines at once, so Method and the argument values must be set before
        /// WriteStartMedthod runs.
        /// </summary>
        public ELog(System.Reflection.MethodBase method, params object[] agrsParaValue)
        {
            Method = method;
            AgrParaValue = agrsParaValue;
            WriteStartMedthod();
        }

        public ELog(System.Reflection.MethodBase method)
        {
            Method = method;
            AgrParaValue = null;
            WriteStartMedthod();
        }

        public ELog(System.Reflection.MethodBase method, Exception ex, params object[] agrsParaValue)
        {
            Method = method;
            AgrParaValue = agrsParaValue;

            // Writes no start lines. It wraps ex as the InnerException of a new exception carrying
            // the method and argument text, so the _Exception file shows ex's own inner chain
            // first and this wrapper last.
            ExceptionLog = new Exception(string.Format("Lỗi xảy ra tại {0}.\nTham số truyền vào {1}", MethodInfo, ToJsonParaValue()), ex);
            WriteExceptionByEndLogName(ExceptionLog);
        }

        private string CreatePathLog(string endFix = "")
        {
            endFix = endFix ?? "";
            var date = DateTime.Now;
            // Date parts are zero-padded (month 3 becomes 03), giving <exe name>_yyyy-MM-dd.txt,
            // or <exe name>_yyyy-MM-dd_<endFix>.txt when a suffix is given. Files go into
            // PathDirExeRunning, so there is one file per executable, day and suffix.
            var name = string.Format("{0}-{1}-{2}", date.Year.ToString().PadLeft(4, '0'), date.Month.ToString().PadLeft(2, '0'), date.Day.ToString().PadLeft(2, '0'));
            var strFileName = string.Format("{0}_{1}.txt", CommonLocal.NameExeRunning, name);
            if (endFix != "") strFileName = string.Format("{0}_{1}_{2}.txt", CommonLocal.NameExeRunning, name, endFix);

            var pathLog = Path.Combine(CommonLocal.PathDirExeRunning, strFileName);
            return pathLog;
        }

        public void Write(string strLogText)
        {
            // Create a writer and open the file:
            StreamWriter logfile = new StreamWriter(CreatePathLog(), true, Encoding.Unicode);
            // Appends in Unicode (UTF-16) and closes the file after each line, so nothing stays
            // open between calls; the timestamp uses DateTime.Now's default culture format.
            logfile.WriteLine(string.Format("[{0}]: {1}", DateTime.Now, strLogText));
            logfile.Close();
        }

        public void Write(string strLogText, string endLogName)
        {
            // Create a writer and open the file:
            StreamWriter logfile = new StreamWriter(CreatePathLog(endLogName), true, Encoding.Unicode);
            logfile.WriteLine(string.Format("[{0}]: {1}", DateTime.Now, strLogText));
            logfile.Close();
        }

        public void WriteFormat(string name, object value)
        {
            // A null value logs both type and value as null; a failed JSON conversion gives an
            // empty value, since ToJson returns an empty string on error.
            string val = "null";
            string type = "null";
            if (value != null)
            {
                try
                {
                    val = ToJson(value);
                }
                catch { }
                try
                {
                    type = value.GetType().ToString();
                }
                catch { }
            }
            Write(string.Format("Name:{0},Type:{1},Value:{2}", name, type, val));
        }

        public void WriteStartMedthod()
        {
            Write("Bắt đầu Method");
            Write(string.Format("Thông tin Method: {0}", MethodInfo));
            Write(string.Format("Thông tin truyền: {0}", ToJsonParaValue()));
        }

        public void WriteEndMethod(object returnValue = null)
        {
            Write("Kết thúc Method");
            // A null return value logs the no-value line; any other value logs its runtime type
            // and its JSON.
            if (returnValue == null)
                Write("Kết quả Method: [Không trả về giá trị]");
            else
                Write(string.Format("Kết quả Method [Type:{0},Value:{1}]", returnValue.GetType().ToString(), ToJson(returnValue)));
        }

        public void WriteStartApp()
        {
            Write(string.Format("Khởi chạy [{0}]", CommonLocal.PathExeRuning));
        }

        public void WriteEndApp()
        {
            Write(string.Format("Kết thúc chạy [{0}]", CommonLocal.PathExeRuning));
        }

        public void WriteException(Exception ex, string description = "")
        {
            // A non-empty description is wrapped in brackets, and the four parts go to the daily
            // file.
            if ((description ?? "") != "") description = "[" + description + "]";
            Write(string.Format("Lỗi xảy ra {0}", description));
            Write(string.Format("Thông tin Method: {0}", MethodInfo));
            Write(string.Format("Thông tin truyền: {0}", ToJsonParaValue()));
            Write(GetAllException(ex));
        }

        public void WriteExceptionByEndLogName(Exception ex, string description = "")
        {
            // Writes the same four parts as WriteException, but to the file ending in _Exception.
            string endLogName = "Exception";
            if ((description ?? "") != "") description = "[" + description + "]";
            Write(string.Format("Lỗi xảy ra {0}", description), endLogName);
            Write(string.Format("Thông tin Method: {0}", MethodInfo), endLogName);
            Write(string.Format("Thông tin truyền: {0}", ToJsonParaValue()), endLogName);
            Write(GetAllException(ex), endLogName);
        }
    }
}
