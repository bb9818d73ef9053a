using System;
using System.ComponentModel;

namespace PELBETOR.Common
{
    /// <summary>Chạy một việc ở luồng nền; lỗi được ghi log (không làm dừng chương trình).</summary>
    public class ClsBackgroundWorker
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();
        private Action actionDoWork;

        public ClsBackgroundWorker()
        {
            worker.DoWork += (s, e) =>
            {
                try { actionDoWork?.Invoke(); }
                catch (Exception ex) { Gas.CommonMethod.LogException(ex, actionDoWork?.Method); }
            };
        }

        public void SetActionDoWork(Action action)
        {
            actionDoWork = action;
        }

        public void DoWork()
        {
            worker.RunWorkerAsync();
        }
    }
}
