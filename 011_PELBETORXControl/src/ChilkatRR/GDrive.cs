// Stand-in for the Google Drive store of the ChilkatRR library (files and small record databases kept in
// Drive folders, reached through the Drive API with the company's mail account): that server can't be had
// here, so a folder on this machine plays the Drive. Files are copied into <store>/<folder id>/, each
// record database is a JSON-lines file <store>/<db name>.json, and a file's view link is its file: URI.
using System;
using System.IO;
using Newtonsoft.Json;
using PELBETOR.ChilkatRR.GDrive.v2.Common;

namespace PELBETOR.ChilkatRR.GDrive
{
    /// <summary>A file kept in the store.</summary>
    public class File
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string webViewLink { get; set; }
    }

    /// <summary>The account's file operations.</summary>
    public class GoFile
    {
        /// <summary>Copies the local file into the folder and returns the stored file.</summary>
        public File UploadFile(string pathFile, string description, string idFolder, string name)
        {
            var folder = Path.Combine(StaticDbDefine.PathStore, idFolder ?? "");
            Directory.CreateDirectory(folder);
            var target = Path.Combine(folder, string.IsNullOrEmpty(name) ? Path.GetFileName(pathFile) : name);
            System.IO.File.Copy(pathFile, target, true);
            System.IO.File.WriteAllText(target + ".description.json", description ?? "");
            return new File { id = Path.Combine(idFolder ?? "", Path.GetFileName(target)), name = Path.GetFileName(target), description = description, webViewLink = new Uri(target).AbsoluteUri };
        }
    }

    public class GoUser
    {
        public string MailGate { get; set; }
        public GoFile GoFile { get; } = new GoFile();
    }

    public class GAcc
    {
        public GAcc(string mailGate) { GoUser = new GoUser { MailGate = mailGate }; }
        public GoUser GoUser { get; }
    }
}

namespace PELBETOR.ChilkatRR.GDrive.v2.Common
{
    /// <summary>How the records of a database are named and described in the store.</summary>
    public class DbOption
    {
        public string FileNameField { get; set; }
        public string DescriptionFields { get; set; }
        public string DeleteField { get; set; }
    }

    public static class StaticDbDefine
    {
        public const string MailGate = "MailGate";
        /// <summary>The folder that plays the Drive.</summary>
        public static string PathStore => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PELBETOR", "GDrive");
    }
}

namespace PELBETOR.ChilkatRR.GDrive.v2.Utils
{
    public static class UtilityHcm
    {
        public const string DRIVE_ADD_FEEDBACK_DB = "AddFeedbackDb";
    }
}

namespace PELBETOR.ChilkatRR.GDrive.v2.DbEnties
{
    /// <summary>A record kept in one of the store's databases.</summary>
    public class DbBase
    {
        string dbName;
        [JsonIgnore] public DbOption DbOption { get; private set; }
        [JsonIgnore] public GAcc GAcc { get; private set; }

        public void Initialize(string dbName, DbOption option, string mailGate)
        {
            this.dbName = dbName;
            DbOption = option;
            GAcc = new GAcc(mailGate);
        }

        /// <summary>Appends the record to its database.</summary>
        public void SaveDbBase(object entity)
        {
            Directory.CreateDirectory(StaticDbDefine.PathStore);
            System.IO.File.AppendAllText(Path.Combine(StaticDbDefine.PathStore, dbName + ".json"), JsonConvert.SerializeObject(entity) + Environment.NewLine);
        }
    }
}
