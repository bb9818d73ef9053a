using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace PELBETOR.AppStore.Core
{
    /// <summary>Tiến trình upload: tập tin thứ Step/TongSo, tên và cỡ của nó, tổng cỡ.</summary>
    public class ThrowMessageArgs
    {
        public int Step { get; set; }
        public int TongSo { get; set; }
        public string StepName { get; set; }
        public long StepSize { get; set; }
        public long TongSize { get; set; }
    }

    public delegate void ThrowMessageDelegate(ThrowMessageArgs args);

    /// <summary>Mô tả một lần cập nhật trên kho: phân hệ, khách hàng áp dụng, nội dung, ngày.</summary>
    public class ModelDes
    {
        public string Id { get; set; }
        public string Module { get; set; }
        public string MaBVBH { get; set; }
        public string NoiDung { get; set; }
        public string DATE_UPDATE { get; set; }
        [XmlIgnore]
        public string SerializeXml => this.toSerializeXml();
    }

    /// <summary>
    /// Kho ứng dụng số numAppStore trên ổ lưu trữ (địa chỉ: khóa url của PELBETOR.AppStore.config).
    /// Mỗi lần upload là một mục Id: các tập tin ở {num}/{Id}/..., mô tả (ModelDes) ở {num}/{Id}.xml.
    /// </summary>
    public class AppStore
    {
        public event ThrowMessageDelegate ThrowMessage;
        readonly int numAppStore;

        public AppStore(int numAppStore)
        {
            this.numAppStore = numAppStore;
        }

        string UrlOf(string path)
        {
            // The configured url is read on every call, and trailing slashes are trimmed.
            var url = ClsAppSettings.ReadConfig("url").TrimEnd('/') + "/" + numAppStore;
            // Splits on both separators, drops empty parts and escapes each part. For example, url
            // "X/", store 3 and path "17/sub\a b.dll" give "X/3/17/sub/a%20b.dll".
            return path.Split('/', '\\').Where(x => x != "").Aggregate(url, (u, part) => u + "/" + Uri.EscapeDataString(part));
        }

        void Put(string path, byte[] data)
        {
            // Each call uploads the whole byte array with a new WebClient. A failed request throws
            // and stops the upload.
            using (var client = new WebClient()) client.UploadData(UrlOf(path), "PUT", data);
        }

        ModelDes NewModelDes(string mabvbh, string module, string noidung, string DATE_UPDATE)
        {
            return new ModelDes
            {
                Id = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                Module = module,
                MaBVBH = mabvbh,
                NoiDung = noidung,
                DATE_UPDATE = DATE_UPDATE.IsNotEmpty() ? DATE_UPDATE : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
        }

        public bool upLoadFile(string pathFile, string mabvbh, string module, string noidung, string DATE_UPDATE)
        {
            try
            {
                var des = NewModelDes(mabvbh, module, noidung, DATE_UPDATE);
                var size = new FileInfo(pathFile).Length;
                ThrowMessage?.Invoke(new ThrowMessageArgs { Step = 1, TongSo = 1, StepName = Path.GetFileName(pathFile), StepSize = size, TongSize = size });
                Put(des.Id + "/" + Path.GetFileName(pathFile), File.ReadAllBytes(pathFile));
                // The description is written only after the file, so an Id.xml exists only when
                // the upload got this far.
                upDate(des.Id, des.SerializeXml);
                return true;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown, so the method only ever returns true.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), pathFile, mabvbh, module, noidung, DATE_UPDATE);
            }
        }

        public bool upLoadFolder(string pathDir, string mabvbh, string module, string noidung, string DATE_UPDATE)
        {
            try
            {
                var des = NewModelDes(mabvbh, module, noidung, DATE_UPDATE);
                // Files are sorted by full path so progress steps come in a stable order.
                var lstFile = new DirectoryInfo(pathDir).GetFiles("*", SearchOption.AllDirectories).OrderBy(x => x.FullName).ToList();
                long tongSize = lstFile.Sum(x => x.Length);
                for (int i = 0; i < lstFile.Count; i++)
                {
                    // Relative name: for pathDir "C:\a\", the trimmed "C:\a" is 4 characters, plus
                    // 1 for the separator, so "C:\a\b\c.dll" becomes "b\c.dll".
                    var name = lstFile[i].FullName.Substring(Path.GetFullPath(pathDir).TrimEnd(Path.DirectorySeparatorChar).Length + 1);
                    ThrowMessage?.Invoke(new ThrowMessageArgs { Step = i + 1, TongSo = lstFile.Count, StepName = name, StepSize = lstFile[i].Length, TongSize = tongSize });
                    Put(des.Id + "/" + name, File.ReadAllBytes(lstFile[i].FullName));
                }
                upDate(des.Id, des.SerializeXml);
                return true;
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), pathDir, mabvbh, module, noidung, DATE_UPDATE);
            }
        }

        /// <summary>Ghi lại mô tả của mục Id.</summary>
        public void upDate(string Id, string serializeXml)
        {
            try
            {
                Put(Id + ".xml", System.Text.Encoding.UTF8.GetBytes(serializeXml));
            }
            catch (Exception ex)
            {
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), Id, serializeXml);
            }
        }
    }
}
