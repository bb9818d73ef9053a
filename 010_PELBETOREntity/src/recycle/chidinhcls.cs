/*
 * Declares a plain data carrier in the recycle namespace whose auto-properties mirror the columns
 * of a database row one for one, with no logic of its own. Each property carries a Display
 * attribute whose GroupName holds the SQL column type text rather than a UI group name. Decimal
 * properties pair with numeric columns, string properties with varchar columns and DateTime
 * properties with timestamp columns. Nothing in the class enforces the declared precision, scale
 * or length, so any value the C# type accepts can be set here.
 */
using System;
using System.ComponentModel;
namespace PELBETOR.Entity.recycle
{
    /// <summary>
    /// Both classes in this namespace carry the same Category value, which matches the last
    /// namespace segment.
    /// </summary>
    [Category("recycle")]
    public class chidinhcls
    {
        /// <summary>
        /// Leaves every property at its language default: strings null, decimals zero and each
        /// DateTime at DateTime.MinValue, because no initializers are present.
        /// </summary>
        public chidinhcls ()
        {
        }


        /// <summary>
        /// The GroupName text varchar (20) caps the column at 20 characters, while the C# string
        /// has no such bound, so a longer value is neither trimmed nor rejected by this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makb{ get; set; }
        /// <summary>
        /// numeric(1,0) allows one digit and no fraction, so the column holds whole values from -9
        /// to 9; many later decimal properties share this type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal noitru{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madv{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maphong{ get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset ngaykcb reads as DateTime.MinValue rather than
        /// null, and callers cannot tell "not set" apart from that value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string manv{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string soct{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string soctvp{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macls{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]
        public string ketluan{ get; set; }
        /// <summary>
        /// numeric(10,2) allows ten digits with two after the point, so the largest value it
        /// declares is 99999999.99.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(10,2)")]
        public decimal soluong{ get; set; }
        /// <summary>
        /// numeric(12,2) allows up to 9999999999.99; giabh, chenhlech and giabhdm share this
        /// precision.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal dongia{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal giabh{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal chenhlech{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal miengiam{ get; set; }
        /// <summary>
        /// numeric(5,2) allows up to 999.99, enough for a value on a 0 to 100 scale with two
        /// decimals.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,2)")]
        public decimal ptmiengiam{ get; set; }
        /// <summary>
        /// numeric(14,1) keeps only one fractional digit, one fewer than dongia's scale of two, so
        /// a product such as 10.25 holds more fractional digits than this column declares.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,1)")]
        public decimal thanhtien{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dath{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dain{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dathu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string taikhoan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string tenmay{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal xoa{ get; set; }
        /// <summary>
        /// Like the other DateTime properties, ngayxoa reads as DateTime.MinValue until it is set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maicd{ get; set; }
        /// <summary>
        /// The type text declares no length, so no bound on kqcdoan's size is stated here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar ")]
        public string kqcdoan{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal dichvu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string sogiuong{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maba{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mathe{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,1)")]
        public decimal thanhtienmg{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string loaixn{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string id{ get; set; }
        /// <summary>
        /// numeric(2,0) allows whole values from -99 to 99.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(2,0)")]
        public decimal stt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (40)")]
        public string iddienbien{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tinhtrang{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal tamin{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal intoadieutri{ get; set; }
        /// <summary>
        /// ngaycd follows the same timestamp without time zone type as ngaykcb.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaycd{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal travedieutri{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string buong{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal toacon{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string macon{ get; set; }
        /// <summary>
        /// The three numeric(14,2) properties allow up to 999999999999.99 each.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal dongiausd{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal thanhtienusd{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,2)")]
        public decimal tygia{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal bhyt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ktcao{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ldanh{ get; set; }
        /// <summary>
        /// numeric(3,0) allows whole values from -999 to 999.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(3,0)")]
        public decimal pttraituyen{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string soctvphd{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string soctvpbltong{ get; set; }
        /// <summary>
        /// Unlike the other DateTime properties here, giocls is tagged with a with-time-zone type,
        /// while a DateTime holds no offset, only a Kind.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp with time zone")]
        public DateTime giocls{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal thuphi{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal mienphi{ get; set; }
        /// <summary>
        /// varchar (500) gives divat the widest declared length in this class, matched by
        /// tenclsphu.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string divat{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string soth{ get; set; }
        /// <summary>
        /// varchar (30) is the same length chungtu declares for its idchidinh property.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (30)")]
        public string idchidinh{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string soctvpcl{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (10)")]
        public string idcobas{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal ghino{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal bant{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal chiphint{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string madv_dichvu{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string tenclsphu{ get; set; }
        /// <summary>
        /// thang_qt and nam_qt repeat the varchar (2) and varchar (4) lengths of thangkt and namkt.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thang_qt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string nam_qt{ get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(5,2)")]
        public decimal tile{ get; set; }
        /// <summary>
        /// giabhdm shares giabh's numeric(12,2) type, so both fit the same range of up to
        /// 9999999999.99.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(12,2)")]
        public decimal giabhdm{ get; set; }		
    }

}
