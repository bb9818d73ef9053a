/*
 * Keeps one record as plain public properties, with no behaviour beyond a constructor that sets
 * nothing. Each property carries a DisplayAttribute whose GroupName text names a SQL column type,
 * and the class carries a CategoryAttribute of "current". These attributes are metadata only, so
 * nothing here checks a value against its declared length or precision. The three leading varchar
 * (20) strings and the trailing xoa, ngayxoa, thangkt, namkt and mahsba properties recur with the
 * same types in bangoai, barhm and batmh.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class bamat
    {
        /// <summary>
        /// Sets nothing, so every string property starts null, xoa starts at 0 and ngayxoa starts
        /// at DateTime.MinValue; a caller must set each field it means to store.
        /// </summary>
        public bamat()
        {
        }
        /// <summary>
        /// varchar (20) allows up to 20 characters, but a longer string is kept here unchanged
        /// because the attribute only records the type.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string maba { get; set; }
        /// <summary>
        /// From here on, most text properties share the varchar (255) type. Many names differ only
        /// in a final p or t, some with k added after it. Each one is a separate column, and
        /// nothing in this class links one member of a pair to the other.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string toanthan { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thiluct { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucpk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thiluctk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanapp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanapt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanappk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanaptk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ledaop { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ledaot { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mimatp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mimatt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ketmacp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ketmact { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mathotp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mathott { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string giacmacp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string giacmact { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string cungmacp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string cungmact { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tienphongp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string tienphongt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mongmatp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string mongmatt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string phanxadtp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string phanxadtt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ttthep { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ttthet { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ttdichp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string ttdicht { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string anhdtp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string anhdtt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhancaup { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhancaut { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string homatp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string homatt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string daymatp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string daymatt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucrvp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucrvt { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucrvpk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string thilucrvtk { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanaprvp { get; set; }
        [DisplayAttribute(GroupName = "varchar (255)")]
        public string nhanaprvt { get; set; }
        /// <summary>
        /// numeric(1,0) holds one whole digit, -9 to 9. The decimal property still accepts any
        /// value, including a fraction such as 0.5, for which the column type has no scale.
        /// </summary>
        [DisplayAttribute(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        /// <summary>
        /// DateTime cannot be null, so an unset value reads as DateTime.MinValue rather than as
        /// absent. timestamp without time zone keeps no offset, so the Kind of a DateTime is not
        /// part of the declared type.
        /// </summary>
        [DisplayAttribute(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        /// <summary>
        /// thangkt and namkt are strings of at most 2 and 4 characters, not numbers, so they
        /// compare as text: "9" sorts after "10" unless it is written with a leading zero as "09".
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [DisplayAttribute(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /// <summary>
        /// mahsba repeats the varchar (20) type of the three key strings at the top of the class.
        /// </summary>
        [DisplayAttribute(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
    }
}
