using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using Roo.Exe.InGdrive;

namespace Roo.Exe
{
    /// <summary>Một bước của tiến trình cập nhật (để hiện tiến độ).</summary>
    public class EventSteps : EventArgs
    {
        public int TotalCount { get; set; }
        public int IndexStep { get; set; }
        public object ObjectStep { get; set; }
    }

    /// <summary>
    /// Bộ cập nhật của một loại chương trình. Kho phát hành trên Google Drive (dịch vụ ngoài) không
    /// được dựng lại: các phiên bản nằm trong kho module (CmdOver.App, bảng public.pgexe), và GConfig
    /// không có tệp phát hành nào.
    /// </summary>
    public class InMain
    {
        public InMain(V_KindExe kindExe)
        {
            VKindExe = kindExe;
            InSyncUpdater = new InSyncUpdater(kindExe);
            RestGdrive = new RestGdrive(InSyncUpdater.InPgSvrApp, kindExe);
        }

        public V_KindExe VKindExe { get; }
        public InSyncUpdater InSyncUpdater { get; }
        public GConfig GConfig { get; } = new GConfig();
        public RestGdrive RestGdrive { get; }
    }

    /// <summary>Cấu hình kho phát hành trên Drive: ở đây không có (Id rỗng).</summary>
    public class GConfig
    {
        public RooExplorer RooExplorer { get; } = new RooExplorer();
    }

    public class RooExplorer
    {
        public ReleaseFileInfo F_ReleaseFileInfo { get; } = new ReleaseFileInfo();
    }

    public class ReleaseFileInfo
    {
        public string Id { get; set; } = "";
    }

    /// <summary>
    /// Thời điểm sửa đổi của kho phát hành: không có Drive, các phiên bản nằm trong kho module, nên đó
    /// là khóa và ngày tạo của phiên bản mới nhất của loại chương trình ("" khi chưa có phiên bản nào).
    /// </summary>
    public class RestGdrive
    {
        private readonly InPgSvrApp inPgSvrApp;
        private readonly V_KindExe kindExe;

        public RestGdrive(InPgSvrApp inPgSvrApp, V_KindExe kindExe)
        {
            this.inPgSvrApp = inPgSvrApp;
            this.kindExe = kindExe;
        }

        public string GetModifiedTimeFilesAsResponseContent(string idFile)
        {
            var last = inPgSvrApp.GetAllPgExesForceBy(kindExe).FirstOrDefault();
            return last == null ? "" : last.key + " " + last.datecreated.toVString();
        }
    }

    public class InSyncUpdater
    {
        private readonly V_KindExe kindExe;

        public InSyncUpdater(V_KindExe kindExe)
        {
            this.kindExe = kindExe;
        }

        public EventHandler<EventSteps> EventHandler;
        public InPgSvrApp InPgSvrApp { get; } = new InPgSvrApp();

        /// <summary>Các phiên bản đã phát hành của loại chương trình (kho module).</summary>
        public List<VersionInfo> GetDsVersionInfo(bool isCorrectMabvbh)
        {
            return InPgSvrApp.GetAllPgExesForceBy(kindExe).Select(x => x.CreateVersionInfo()).ToList();
        }

        public List<VersionInfo> GetContentDsVersionInfo(bool isCorrectMabvbh) => GetDsVersionInfo(isCorrectMabvbh);

        /// <summary>Ghi (hoặc ghi đè) phiên bản vào public.pgexe.</summary>
        public bool SyncToPgBy(VersionInfo versionInfo, PgExe.V_CreateBy createBy = PgExe.V_CreateBy.UpdaterGetNew)
        {
            if (versionInfo == null) return false;
            if (versionInfo.id.IsEmpty()) versionInfo.id = versionInfo.datecreatedUnix.toVString();
            EventHandler?.Invoke(this, new EventSteps { TotalCount = 1, IndexStep = 0, ObjectStep = versionInfo });
            return InPgSvrApp.SavePgExe(kindExe, versionInfo, createBy);
        }
    }

    /// <summary>Phía CSDL của bộ cập nhật: kho module (CmdOver.App).</summary>
    public class InPgSvrApp
    {
        public CmdPgSQLOver Db => CmdOver.App;

        private static bool checkedStruc;

        private void CheckStruc()
        {
            if (checkedStruc) return;
            Db.createForceDatabase();
            string sql = "";
            sql += " CREATE TABLE IF NOT EXISTS public.pgexe (key VARCHAR(50) PRIMARY KEY, kindexe VARCHAR(100), version VARCHAR(100), datecreated TIMESTAMP, ";
            sql += " featurescontent TEXT, isactive BOOLEAN DEFAULT FALSE, files TEXT, createby VARCHAR(50)); ";
            sql += " CREATE TABLE IF NOT EXISTS public.pgactive (kindexe VARCHAR(100) PRIMARY KEY, key VARCHAR(50)); ";
            Db.ExecuteSQL(sql);
            checkedStruc = true;
        }

        public List<PgExe> GetAllPgExesForceBy(V_KindExe kindExe)
        {
            CheckStruc();
            var dt = Db.GetDataTable("SELECT * FROM public.pgexe WHERE kindexe = @kindexe ORDER BY datecreated DESC;", new Hashtable { { "@kindexe", kindExe.ToString() } });
            return dt.ToList<PgExe>();
        }

        internal bool SavePgExe(V_KindExe kindExe, VersionInfo versionInfo, PgExe.V_CreateBy createBy)
        {
            CheckStruc();
            var prms = new Hashtable
            {
                { "@key", versionInfo.id }, { "@kindexe", kindExe.ToString() }, { "@version", versionInfo.version ?? "" },
                { "@datecreated", versionInfo.datecreated ?? (object)DBNull.Value }, { "@featurescontent", versionInfo.featuresContent ?? "" },
                { "@isactive", versionInfo.isActive }, { "@files", (versionInfo.files ?? new List<VersionFileInfo>()).ToJsonNewtonSerialize() },
                { "@createby", createBy.ToString() },
            };
            string sql = " DELETE FROM public.pgexe WHERE key = @key; ";
            sql += " INSERT INTO public.pgexe (key, kindexe, version, datecreated, featurescontent, isactive, files, createby) ";
            sql += " VALUES (@key, @kindexe, @version, @datecreated, @featurescontent, @isactive, @files, @createby); ";
            return ExecuteSQLOK(sql, prms);
        }

        internal string GetActiveKey(V_KindExe kindExe)
        {
            CheckStruc();
            var dt = Db.GetDataTable("SELECT key FROM public.pgactive WHERE kindexe = @kindexe;", new Hashtable { { "@kindexe", kindExe.ToString() } });
            return dt.IsRowCountGreater0() ? dt.Rows[0][0].toVString() : "";
        }

        internal void SetActiveKey(V_KindExe kindExe, string key)
        {
            CheckStruc();
            Db.ExecuteSQL(" DELETE FROM public.pgactive WHERE kindexe = @kindexe; INSERT INTO public.pgactive (kindexe, key) VALUES (@kindexe, @key); ",
                new Hashtable { { "@kindexe", kindExe.ToString() }, { "@key", key ?? "" } });
        }

        /// <summary>Các tệp của loại chương trình trong public.module (theo tệp chạy).</summary>
        public List<PgModule> GetModulesForce(V_KindExe kindExe)
        {
            var dt = Db.GetDataTable("SELECT * FROM public.module;");
            return dt.ToList<PgModule>().Where(x => Utils.GetV_KindExeBy(x.run) == kindExe && kindExe != V_KindExe.UnKnown).ToList();
        }

        /// <summary>Lưu byte (nén gzip) thành large object; trả về noid.</summary>
        public int ZipLargeObject(byte[] data)
        {
            CheckStruc();
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(data, 0, data.Length);
                return Db.SaveLargeObject(ms.ToArray());
            }
        }

        /// <summary>Giải nén large object đã nén thành large object mới; -1 nếu không được.</summary>
        public int UnzipLargeObject(int noid)
        {
            try
            {
                using (var input = new GZipStream(new MemoryStream(Db.GetLargeObject(noid)), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    input.CopyTo(output);
                    return Db.SaveLargeObject(output.ToArray());
                }
            }
            catch (Exception ex)
            {
                Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), noid);
                return -1;
            }
        }

        /// <summary>Chạy câu lệnh; true nếu thành công (lỗi được ghi log).</summary>
        public bool ExecuteSQLOK(string sql, Hashtable prms = null)
        {
            try
            {
                Db.ExecuteSQL(sql, prms);
                return true;
            }
            catch (Exception ex)
            {
                Utils.LogException(ex, "", new System.Diagnostics.StackFrame().GetMethod(), sql);
                return false;
            }
        }
    }

    /// <summary>Một phiên bản đã phát hành (dòng public.pgexe).</summary>
    public class PgExe
    {
        public enum V_CreateBy
        {
            UpdaterGetNew,
        }

        public string key { get; set; }
        public string kindexe { get; set; }
        public string version { get; set; }
        public DateTime? datecreated { get; set; }
        public string featurescontent { get; set; }
        public bool isactive { get; set; }
        public string files { get; set; }
        public string createby { get; set; }

        public VersionInfo CreateVersionInfo()
        {
            return new VersionInfo
            {
                id = key,
                version = version,
                datecreated = datecreated,
                datecreatedUnix = key.toInt64(),
                featuresContent = featurescontent,
                isActive = isactive,
                files = files.ToJsonNewtonDeSerialize<List<VersionFileInfo>>() ?? new List<VersionFileInfo>(),
            };
        }
    }

    /// <summary>Phiên bản đang dùng của một loại chương trình (public.pgactive).</summary>
    public class PgActive
    {
        public PgActive()
        {
        }

        public PgActive(V_KindExe kindExe)
        {
            KindExe = kindExe;
        }

        public V_KindExe KindExe { get; set; }
        public string key { get; set; } = "";

        public static PgActive LoadPgActiveBy(V_KindExe kindExe, InPgSvrApp inPgSvrApp)
        {
            return new PgActive(kindExe) { key = inPgSvrApp.GetActiveKey(kindExe) };
        }

        public void ActiveKey(InPgSvrApp inPgSvrApp, string key)
        {
            inPgSvrApp.SetActiveKey(KindExe, key);
            this.key = key;
        }
    }

    /// <summary>Một tệp của chương trình trong kho module (dòng public.module).</summary>
    public class PgModule
    {
        public string module { get; set; } = "";
        public string name { get; set; } = "";
        public string folder { get; set; } = "";
        public string version { get; set; } = "";
        public string version_file { get; set; } = "";
        public decimal noid { get; set; }
        public string run { get; set; } = "";
        public string md5 { get; set; } = "";

        private string Where(string[] fields) =>
            (fields ?? new string[0]).Select(x => x.ToLower() + " = " + this.GetValueProperty(x).toVString().toPgVAR()).toJoin(" AND ");

        /// <summary>Đã có dòng trùng các cột này.</summary>
        public bool IsExistRecordBy(InPgSvrApp inPgSvrApp, params string[] fields)
        {
            var prms = new Hashtable();
            string where = string.Join(" AND ", fields.Select((x, i) => { prms.Add("@p" + i, this.GetValueProperty(x).toVString()); return x.ToLower() + " = @p" + i; }));
            return inPgSvrApp.Db.GetDataTable("SELECT 1 FROM public.module WHERE " + where + " LIMIT 1;", prms).IsRowCountGreater0();
        }

        public string CreateSQLDeleteAllDataBy(params string[] fields) => " DELETE FROM public.module WHERE " + Where(fields);

        public string CreateSQLInsertAllData()
        {
            return " INSERT INTO public.module (module, name, folder, version, version_file, noid, run, md5) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})".toVFormat(
                module.toPgVAR(), name.toPgVAR(), folder.toPgVAR(), version.toPgVAR(), version_file.toPgVAR(), noid, run.toPgVAR(), md5.toPgVAR());
        }
    }
}

namespace Roo.Exe.InGdrive
{
    /// <summary>Một tệp của phiên bản: tên, phiên bản tệp, MD5 và large object (nén) chứa nó.</summary>
    public class VersionFileInfo
    {
        public string name { get; set; }
        public string version { get; set; }
        public string md5Checksum { get; set; }
        public long noid { get; set; }
    }

    /// <summary>Một phiên bản đã phát hành của chương trình.</summary>
    public class VersionInfo
    {
        public string id { get; set; }
        public string version { get; set; }
        public DateTime? datecreated { get; set; }
        public long datecreatedUnix { get; set; }
        public bool isActive { get; set; }
        public string featuresContent { get; set; }
        public List<VersionFileInfo> files { get; set; } = new List<VersionFileInfo>();

        /// <summary>Lưu các tệp (nén) vào kho module và ghi danh sách tệp vào phiên bản.</summary>
        public void SaveToPg(InPgSvrApp inPgSvrApp, List<string> pathFiles)
        {
            if (id.IsEmpty()) id = datecreatedUnix.toVString();
            files = new List<VersionFileInfo>();
            foreach (var path in pathFiles ?? new List<string>())
            {
                files.Add(new VersionFileInfo
                {
                    name = Path.GetFileName(path),
                    version = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion ?? "",
                    md5Checksum = Utils.GetMD5Checksum(path),
                    noid = inPgSvrApp.ZipLargeObject(File.ReadAllBytes(path)),
                });
            }
        }
    }
}
