/*
 * Carries one record as plain settable properties with no behaviour: identifiers, five maicd code
 * strings, five timestamps and a long run of single-digit numeric fields in numbered series. Each
 * Display GroupName holds the column type text that sets the length or precision a value must fit,
 * and the class is tagged with the Category current.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;
using System.Dynamic;
using System.Linq.Expressions;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class pstebaotucung{
        /// <summary>
        /// The empty constructor sets nothing, so strings start null, decimals zero and all five
        /// DateTime fields at DateTime.MinValue, 0001-01-01 00:00:00.
        /// </summary>
        public pstebaotucung(){
        }
        [Display(GroupName="varchar (20)")]
        public string mabn{get;set;}
        [Display(GroupName="varchar (20)")]
        public string makb{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maba{get;set;}
        /// <summary>
        /// Every numeric field in this class, from noitru through the batthuong series, is
        /// numeric(1,0) and takes one whole digit from -9 to 9; a value such as 10 does not fit
        /// even though decimal would hold it.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal noitru{get;set;}
        [Display(GroupName="varchar (20)")]
        public string macls{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykcb{get;set;}
        /// <summary>
        /// sotebao, id and para are varchar (20) strings of at most 20 characters, so ordering them
        /// as strings puts "10" before "9".
        /// </summary>
        [Display(GroupName="varchar (20)")]
        public string sotebao{get;set;}
        [Display(GroupName="varchar (20)")]
        public string id{get;set;}
        [Display(GroupName="varchar (20)")]
        public string para{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal vitri{get;set;}
        /// <summary>
        /// ngaykinhchot, ngaygoi and ngaynhan, like ngaykcb and ngayth, use a type with no time
        /// zone, so DateTime.Kind is not kept and UTC and local values with the same clock reading
        /// are stored alike.
        /// </summary>
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaykinhchot{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal thai{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal dieutrinoitietto{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maicd_tc{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maicd_gp{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maicd1{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maicd2{get;set;}
        [Display(GroupName="varchar (20)")]
        public string maicd3{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaygoi{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngaynhan{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manv_dt{get;set;}
        /// <summary>
        /// thangkt and namkt are capped at 2 and 4 characters.
        /// </summary>
        [Display(GroupName="varchar (2)")]
        public string thangkt{get;set;}
        [Display(GroupName="varchar (4)")]
        public string namkt{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal danhgiaphet{get;set;}
        /// <summary>
        /// danhgiaphetdo is the one long text field here, holding up to 500 characters.
        /// </summary>
        [Display(GroupName="varchar (500)")]
        public string danhgiaphetdo{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal motachandoan1{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal motachandoan2{get;set;}
        /// <summary>
        /// biendoitebao_nhiemtrung runs 1 to 6 and biendoitebao_phanungtudo 1 to 5, each slot a
        /// separate column rather than a collection, so adding a slot means a new property and
        /// column.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung1{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung2{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung3{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung4{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung5{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_nhiemtrung6{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_phanungtudo1{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_phanungtudo2{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_phanungtudo3{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_phanungtudo4{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal biendoitebao_phanungtudo5{get;set;}
        /// <summary>
        /// batthuong1 to batthuong12 are likewise twelve separate one-digit columns.
        /// </summary>
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong1{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong2{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong3{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong4{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong5{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong6{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong7{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong8{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong9{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong10{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong11{get;set;}
        [Display(GroupName="numeric(1,0)")]
        public decimal batthuong12{get;set;}
        [Display(GroupName= "timestamp without time zone")]
        public DateTime ngayth{get;set;}
        [Display(GroupName="varchar (20)")]
        public string manv_th{get;set;}
	}
}
