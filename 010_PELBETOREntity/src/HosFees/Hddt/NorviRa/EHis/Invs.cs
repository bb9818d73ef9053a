/*
 * Defines flat record types tagged with Category("hddt"), whose properties carry SQL column type
 * text in Display GroupName. historyweb logs one call: its inputs, its outputs and details of the
 * calling machine. checkid holds a single string key, and SerialInvTheoLoaiBLDV keeps one set of
 * template, serial, type code and VAT rate. historyweb's parameterised constructor does all the
 * capturing itself, reading the method through reflection and the client fields from ClsAppRun, so
 * callers pass only the time, the two texts and the method with its argument values.
 */
using PELBETOR.Common;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.HosFees.VnptHddt;
using System;
using System.Linq;

namespace PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis
{
    #region Common

    [System.ComponentModel.Category("hddt")]
    public class historyweb
    {
        public historyweb() { }
        /// <summary>
        /// Fills every field except datestart and dateend, which stay at default(DateTime) unless
        /// set afterwards. callmethod is the reflected type's full name, a dot, the method name,
        /// and then its parameters in parentheses as "type name" pairs joined by commas. So a
        /// method Run(int n) on type N.C gives N.C.Run(&lt;type text&gt; n), with the type text
        /// taken from toVString. newIfNull is applied to the parameter array before Select runs.
        /// </summary>
        public historyweb(DateTime datesys, string inputs, string outputs, System.Reflection.MethodBase method, params object[] argParaValue)
        {
            this.outputs = outputs;
            this.inputs = inputs;
            this.callmethodvalue = "{0}".toVFormat(method.toStringMethod(argParaValue));
            this.callmethod = $"{method.ReflectedType.FullName}.{method.Name}({string.Join(",", method.GetParameters().newIfNull().Select(o => $"{o.ParameterType.toVString()} {o.Name.toVString()}").ToArray())})";
            this.clientapp = PELBETOR.Common.ClsAppRun.nameExeRunning;
            this.clientname = PELBETOR.Common.ClsAppRun.tenMayWindow;
            this.clientversion = PELBETOR.Common.ClsAppRun.versionExeRunning;
            this.datesys = datesys;
            this.clientip = PELBETOR.Common.ClsAppRun.addressIp;
            // Stores the version that versionOfClass resolves for this record, while clientversion
            // above comes from the running executable.
            this.clientversionassembly = this.versionOfClass().toVString();
        }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime datesys { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string clientname { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string clientip { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string clientversion { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string clientapp { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string clientversionassembly { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string callmethod { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string callmethodvalue { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string inputs { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar")]
        public string outputs { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime datestart { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime dateend { get; set; }
    }
    [System.ComponentModel.Category("hddt")]
    public class checkid
    {
        public checkid() { }
        /// <summary>
        /// id is both the only column and the key, with varchar(100) as its declared column type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar(100)")]
        [System.ComponentModel.DataAnnotations.Key]
        public string id { get; set; }
    }
    #endregion
    public class SerialInvTheoLoaiBLDV
    {
        #region Viettel
        public string TemplateNo { get; set; } = "";
        public string SerialNo { get; set; } = "";
        public string InvoiceTypeCode { get; set; } = "";
        /// <summary>
        /// -1 is the starting VAT rate, the same as in SerialInv; the constructor below assigns the
        /// same four defaults again.
        /// </summary>
        public int VATRate { get; set; } = -1;
        #endregion
        #region Constructor
        public SerialInvTheoLoaiBLDV()
        {
            TemplateNo = "";
            SerialNo = "";
            InvoiceTypeCode = "";
            VATRate = -1;
        }
        #endregion

    }
}
