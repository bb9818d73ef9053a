using System;
using System.Reflection;
using System.Windows.Forms;
using PELBETOR.MainWS;

namespace PELBETOR.AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// Khởi chạy module mà CommonVar gán cho tên exe này
        /// </summary>
        [STAThread]
        static void Main()
        {
            CommonLocal.setDEFAULTSYS();
            if (CommonLocal.AlreadyRunning) return;
            AppDomain.CurrentDomain.AssemblyResolve += CommonResolve.Domain_AssemblyResolve;
            CommonLocal.WriteLogStartApp();
            CommonLocal.copyRevertDevJanCry();
            CommonLocal.reCopyRevertDevJanCry();
            CommonLocal.copyNpgsql();
            CommonLocal.SetDEVVietNam();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Assembly assembly = Assembly.Load(new FindByte(CommonVar.NameDLLMain).GetEbyte().Bytes);
            object main = Activator.CreateInstance(assembly.GetType(CommonVar.FullClassMain, true), CommonVar.ArgsParaOfForm);
            if (main is Form form) Application.Run(form);
            CommonLocal.WriteLogEndApp();
        }
    }
}
