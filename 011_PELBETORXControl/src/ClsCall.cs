/*
 * Keeps per-user text buffers on disk as JSON files, one file per buffer kind and user, and gives
 * helpers to read, overwrite, append and deserialize them. Every read and write first goes through
 * CreatePathRooBuffer, which makes sure the file exists. String-list buffers come back as a
 * non-null list even when the content can't be parsed, and they are saved without duplicates. The
 * modified-file buffer holds entities keyed by IdFile. IsSaveModifiedBuffer records a new
 * modification time and reports whether anything changed. The class also reads values from
 * CommonHis and opens a modal dialog that displays a data source.
 */
using PELBETOR.Adapter;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.XControl.Forms;
using PELBETOR.XControl.Ribbon;
using Roo.Exe;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.XControl
{
    public static class ClsCall
    {
        /// <summary>
        /// Builds the JSON path for a buffer kind and user and creates the file empty when it is
        /// absent. An empty user, as judged by IsEmptyOnGas, falls back to one fixed placeholder
        /// name, so all such callers share one file.
        /// </summary>
        public static string CreatePathRooBuffer(KindRooBuffer kindRooBuffer, string user)
        {
            if (user.IsEmptyOnGas()) user = "UnknowUser";
            // The directory key is the enum value's string form, for example "ModifiedIdFile".
            var pathdir = Utils.CreatePathDirOnBuffer(kindRooBuffer + "");
            var pathFile = CommonMethod.CombinePath(pathdir, user + ".json");
            if (!CommonMethod.ExistsFile(pathFile)) System.IO.File.WriteAllText(pathFile, "");
            return pathFile;
        }
        /// <summary>
        /// Returns the file's whole text, or "" when no file is found at the path.
        /// </summary>
        static string ReadRawContentRooBuffer(KindRooBuffer kindRooBuffer, string user)
        {
            var path = CreatePathRooBuffer(kindRooBuffer, user);
            if (CommonMethod.ExistsFile(path)) return System.IO.File.ReadAllText(path);
            return "";
        }
        static void SaveRawContentRooBuffer(KindRooBuffer kindRooBuffer, string user, string content)
        {
            var path = CreatePathRooBuffer(kindRooBuffer, user);
            System.IO.File.WriteAllText(path, content);
        }
        /// <summary>
        /// Joins the old and new text with no separator, so the caller supplies any delimiter.
        /// </summary>
        static void AppendRawContentRooBuffer(KindRooBuffer kindRooBuffer, string user, string appendContent)
        {
            var currentContent = ReadRawContentRooBuffer(kindRooBuffer, user);
            var note = currentContent + appendContent;
            SaveRawContentRooBuffer(kindRooBuffer, user, note);
        }
        /// <summary>
        /// Any deserialization exception is swallowed and a null result becomes a new list, so
        /// callers always get a non-null list.
        /// </summary>
        public static List<string> LoadRooBufferAsListString(KindRooBuffer kindRooBuffer, string user)
        {
            var note = ReadRawContentRooBuffer(kindRooBuffer, user);
            List<string> lst = null;
            try
            {
                lst = note.ToJsonNewtonDeSerializeForceNew<List<string>>();
            }
            catch
            {
            }
            if (lst.IsNull()) lst = new List<string>();
            return lst;
        }
        /// <summary>
        /// Distinct removes duplicates before writing and keeps first-occurrence order. A null list
        /// is saved as an empty JSON array.
        /// </summary>
        public static void SaveRooBufferAsListString(KindRooBuffer kindRooBuffer, string user, List<string> lstContents)
        {
            if (lstContents.IsNull()) lstContents = new List<string>();
            SaveRawContentRooBuffer(kindRooBuffer, user, lstContents.Distinct().ToList().ToJsonNewtonSerialize());
        }
        /// <summary>
        /// For example, stored ["a","b"] plus ["b","c"] saves ["a","b","c"]. Null or empty input
        /// returns before the file is touched.
        /// </summary>
        public static void AppendRooBufferAsListString(KindRooBuffer kindRooBuffer, string user, List<string> lstAppendContents)
        {
            if (lstAppendContents.IsNullOrNotAny()) return;
            var lst = LoadRooBufferAsListString(kindRooBuffer, user);
            lst.AddRange(lstAppendContents);
            SaveRooBufferAsListString(kindRooBuffer, user, lst);
        }
        /// <summary>
        /// An empty file returns early. Malformed JSON or a null result yields an empty list.
        /// </summary>
        public static List<ModifiedGFileEntity> LoadModifiedBuffer(string user)
        {
            var lst = new List<ModifiedGFileEntity>();
            var note = ReadRawContentRooBuffer(KindRooBuffer.ModifiedIdFile, user);
            if (note.IsEmpty()) return lst;
            try
            {
                lst = note.ToJsonNewtonDeSerializeForceNew<List<ModifiedGFileEntity>>();
            }
            catch
            {
                lst = new List<ModifiedGFileEntity>();
            }
            if (lst.IsNull()) lst = new List<ModifiedGFileEntity>();
            return lst;
        }
        /// <summary>
        /// Returns false and writes nothing when an entry already matches both IdFile and
        /// ModifiedTimeContent, compared ignoring case. Otherwise it updates or adds the entry,
        /// saves the whole list and returns true.
        /// </summary>
        public static bool IsSaveModifiedBuffer(string user, ModifiedGFileEntity modifiedGFileEntity)
        {
            var lstModified = LoadModifiedBuffer(user);
            var lstFind = lstModified.Where(x => x.IdFile.EqualsIgnoreCase(modifiedGFileEntity.IdFile) && x.ModifiedTimeContent.EqualsIgnoreCase(modifiedGFileEntity.ModifiedTimeContent));
            //da ton tai
            if (lstFind.IsNotNullAndAny()) return false;
            // Where is lazy over lstModified itself, so setting the time on First() changes the
            // stored entry that the save below writes.
            lstFind = lstModified.Where(x => x.IdFile.EqualsIgnoreCase(modifiedGFileEntity.IdFile));
            if (lstFind.IsNullOrNotAny()) lstModified.Add(modifiedGFileEntity);
            else lstFind.First().ModifiedTimeContent = modifiedGFileEntity.ModifiedTimeContent;
            SaveRawContentRooBuffer(KindRooBuffer.ModifiedIdFile, user, lstModified.ToJsonNewtonSerialize());
            return true;
        }

        public static string GetMabvbh()
        {
            return CommonHis.Mabvbh;
        }

        /// <summary>
        /// If reading the login account throws, for instance when no login is set, the method
        /// returns "".
        /// </summary>
        public static string GetUser()
        {
            try
            {
                return CommonHis.LoginHis.taikhoanlv;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Shows the data source in a modal dialog. With a parent form the dialog is owned by that
        /// form; otherwise WinForms uses the active window.
        /// </summary>
        public static void DisplayDatasourceDialog(object dataSource, Form parentForm = null)
        {
            var form = new XFrmDisplayDatasource(dataSource);
            form.ShowIcon = true;
            form.ShowInTaskbar = false;
            if (parentForm != null)
            {
                form.ShowDialog(parentForm);
            }
            else
            {
                form.ShowDialog();
            }
        }
    }
}
