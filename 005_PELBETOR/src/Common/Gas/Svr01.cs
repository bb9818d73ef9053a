using DevExpress.XtraReports.UI;
using System;
using System.IO;
using System.Windows.Forms;

namespace PELBETOR.Common.Gas
{
    /// <summary>
    /// Stand-in for the hospital's cloud key/value store (a Firebase-like outside service, not rebuilt):
    /// each path is a file under the program's folder Svr01/&lt;mabvbh&gt;, so what is saved on this machine
    /// is read back here; a path never saved reads "".
    /// </summary>
    public class FBConnections
    {
        public string RootDir { get; }
        public FBConnections(string rootDir) { RootDir = rootDir; }
        private string FileOf(string path) => Path.Combine(RootDir, path.Replace('/', Path.DirectorySeparatorChar) + ".json");
        public string GetDataByCurrentDate(string path) => File.Exists(FileOf(path)) ? File.ReadAllText(FileOf(path)) : "";
        public bool SetData(string path, string data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileOf(path)));
            File.WriteAllText(FileOf(path), data ?? "");
            return true;
        }
    }

    public class Svr01Client
    {
        public string Mabvbh { get; set; }
        public object FBPayConnections { get; set; }
    }

    public static class Svr01
    {
        public static string RootDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Svr01");
        public static Svr01Client GetSvr01ClientByMabvbh(string mabvbh) => new Svr01Client { Mabvbh = mabvbh, FBPayConnections = new FBConnections(Path.Combine(RootDir, mabvbh ?? "")) };
    }

    /// <summary>
    /// One stored text (a report layout …) of a hospital database, under the key set by setFbKey.
    /// </summary>
    public class Svr01FBStorage
    {
        private readonly FBConnections connections;
        private readonly string dbPath;
        private string fbKey;

        public Svr01FBStorage(string mabvbh, string dbnam, string dboid, string fbKey)
        {
            connections = (FBConnections)Svr01.GetSvr01ClientByMabvbh(mabvbh).FBPayConnections;
            dbPath = dbnam + "_" + dboid;
            this.fbKey = fbKey;
        }

        public void setFbKey(string fbKey) => this.fbKey = fbKey;
        public bool SaveStringData(string data) => connections.SetData(dbPath + "/" + fbKey, data);
        public string GetStringData() => connections.GetDataByCurrentDate(dbPath + "/" + fbKey);
    }
}
