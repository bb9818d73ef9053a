/*
 * Describes a feedback record saved through the DbBase layer. The constructor sets two store
 * identifiers, registers the record with its file-name, description and delete fields, and starts
 * with empty attachment lists. The nameFile property builds the stored file name from mabvbh, user
 * and createDate, so those three should be set before saving. kindFeedback is serialized as its
 * enum name, and KindFeedbackToString turns each kind into a display label.
 */
using System;
using System.Collections.Generic;
using PELBETOR.ChilkatRR.GDrive.v2.DbEnties;
using PELBETOR.ChilkatRR.GDrive.v2.Common;
using PELBETOR.ChilkatRR.GDrive.v2.Utils;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using PELBETOR.Common;
using Roo.Exe;

namespace PELBETOR.XControl.Ribbon
{
    /// <summary>
    /// v2017.06.05
    /// </summary>
    public class AddFeedbackEntity : DbBase
    {
        string fIdStoreFile;
        string fIdStoreImage;

        /// <summary>
        /// Maps each of the four listed kinds to its label; any other value falls through to the
        /// empty return after the switch.
        /// </summary>
        public static string KindFeedbackToString(KindFeedback kindFeedback)
        {
            switch (kindFeedback)
            {
                case KindFeedback.Baoloi:
                    return "Thông tin lỗi";
                case KindFeedback.Khac:
                    return "Loại khác";
                case KindFeedback.Yeucaucaitien:
                    return "Yêu cầu cải tiến chức năng";
                case KindFeedback.Yeucaumoi:
                    return "Yêu cầu chức năng mới";
            }
            return "";
        }
        /// <summary>
        /// IsLocal: true=>Grive.db, false=>DriveApi
        /// </summary>
        public string GetIdStoreFile() { return fIdStoreFile; }
        /// <summary>
        /// IsLocal: true=>Grive.db, false=>DriveApi
        /// </summary>
        public string GetIIdStoreImage() { return fIdStoreImage; }

        public AddFeedbackEntity()
        {
            this.fIdStoreFile = "1KOkeVTJ8c35wfvtk-Cig2vFPBO2a-HQj";
            this.fIdStoreImage = "179Yp6VHWdSEXFaAlvdt8zbbptAAOkC4p";

            // DbOption uses nameFile as the file-name field and idFile as the delete field; mabvbh
            // appears twice in DescriptionFields as the string stands.
            this.Initialize(UtilityHcm.DRIVE_ADD_FEEDBACK_DB, new DbOption { FileNameField = "nameFile", DescriptionFields = "mabvbh,mabvbh,user,recipients, subject", DeleteField = "idFile" }, StaticDbDefine.MailGate);

            // Both attachment holders start non-null, each holding an empty files list, so callers
            // can add to them without a null check.
            dataFiles = new AttachFiles();
            imdateFiles = new AttachFiles();
        }

        /// <summary>
        /// Joins mabvbh, user and createDate with hyphens, using the yyyy-MM-dd HH:mm:ss format;
        /// createDate is nullable, so what a null date produces depends on toStringChuan.
        /// </summary>
        public string nameFile { get { return this.mabvbh + "-" + user + "-" + createDate.toStringChuan("yyyy-MM-dd HH:mm:ss"); } }

        /// <summary>
        /// Newtonsoft writes and reads this property as the enum member name rather than its
        /// number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public KindFeedback kindFeedback { get; set; }
        public string mabvbh { get; set; }
        public string user { get; set; }
        /// <summary>
        /// Read from ClientInfo on every access rather than stored in the record.
        /// </summary>
        public string computerId { get { return ClientInfo.GetComputerID(); } }
        public DateTime? createDate { get; set; }
        public string recipients { get; set; }
        public string subject { get; set; }
        public string content { get; set; }

        public AttachFiles dataFiles { get; set; }
        public AttachFiles imdateFiles { get; set; }
    }

    public class AttachFiles
    {
        public AttachFiles()
        {
            files = new List<AttachFile>();
        }
        public List<AttachFile> files { get; set; }
    }

    public class AttachFile
    {
        public AttachFile()
        {
        }
        public string name { get; set; }
        public string link { get; set; }
    }
}
