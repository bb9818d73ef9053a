/*
 * Holds connection settings as plain string properties. OnWeb, Name and Connection can be set
 * together through the three-argument constructor. DataBase, DataBase9324, Host, PassWord, Port
 * and UserName are each limited to 255 characters by StringLength, and their Display GroupName
 * holds the column type text varchar(255) rather than a UI group. Every property is marked for
 * automatic field generation, and none is checked against or derived from another.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.SendData
{
    [Category("selnerix")]
    public class ThongTin
    {
        public ThongTin() { }
        /// <summary>
        /// Sets only OnWeb, Name and Connection, so DataBase, DataBase9324, Host, PassWord, Port
        /// and UserName stay null until assigned.
        /// </summary>
        public ThongTin(string onWebString, string nameString, string connectionString)
        {
            OnWeb = onWebString;
            Name = nameString;
            Connection = connectionString;
        }
        [Display(AutoGenerateField = true, Name = "OnWeb", Description = "OnWeb")]
        public string OnWeb { get; set; }

        [Display(AutoGenerateField = true, Name = "Name", Description = "Name")]
        public string Name { get; set; }

        [Display(AutoGenerateField = true, Name = "Connection", Description = "Connection")]
        public string Connection { get; set; }

        [Display(AutoGenerateField = true, Name = "Database", Description = "Thông tin Database", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string DataBase { get; set; }

        [Display(AutoGenerateField = true, Name = "DataBase9324", Description = "Thông tin Database 9324", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string DataBase9324 { get; set; }

        [Display(AutoGenerateField = true, Name = "Host", Description = "Địa chỉ host", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string Host { get; set; }

        [Display(AutoGenerateField = true, Name = "Password", Description = "Password", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string PassWord { get; set; }

        /// <summary>
        /// Port is kept as a string of up to 255 characters, not a number, so any conversion is
        /// left to the code that reads it.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Port", Description = "Port", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string Port { get; set; }

        [Display(AutoGenerateField = true, Name = "UserName", Description = "UserName", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string UserName { get; set; }

    }
}
