/*
 * A flat row with no logic that combines line fields such as macls, madv, soluong and thanhtien
 * with fields such as hoten, ngayvv, sobl, thucthu and tamung. Each property holds only what a
 * caller assigns, and none is derived from another, so any totals or consistency between fields
 * come from whoever fills the row.
 */
using System;

namespace PELBETOR.Entity.HosFees.Reports
{
    public class EBKCPhiBN
    {
        public  EBKCPhiBN()
        {

        }
          public  string            mabn {get;set;}
          public  string            makb {get;set;}
          public  string            macls {get;set;}
          public  string            tencls {get;set;}
          public  string            dvt {get;set;}
          public  string            kho {get;set;}
          public  string            diengiai {get;set;}
          public  string            maloai {get;set;}
          public  string            tenloaicls {get;set;}
          public  string            tenloaipt {get;set;}
          public  string            madv {get;set;}
          public  string            tendv {get;set;}
          public  string            tendv2 {get;set;}
          /// <summary>
          /// The amounts are decimal?, so an unset value is null rather than 0. In C#, arithmetic
          /// on a null decimal? yields null, so sums over these rows must handle null explicitly
          /// (for example with GetValueOrDefault or ??) or whole totals become null.
          /// </summary>
          public  decimal?          bhyt {get;set;}
          public  decimal?          ktcao {get;set;}
          public  decimal?          dtbhyt {get;set;}
          public  decimal?          giabh {get;set;}
          public  decimal?          soluong {get;set;}
          public  decimal?          chenhlech {get;set;}
          public  decimal?          thanhtien {get;set;}
          public  decimal?          thanhtienbh {get;set;}
          public  decimal?          pttraituyen {get;set;}
          public  decimal?          dichvu {get;set;}
          public  string            soctvp {get;set;}
          public  string            soctvphd {get;set;}
          public  string            soctvpcl {get;set;}
          public  decimal?          tuyen {get;set;}
          public  decimal?          tienthu_ktc {get;set;}
          public  string            macc {get;set;}
          public  decimal?          ptthu_ktc {get;set;}
          public  decimal?          psvanchuyen {get;set;}
          public  string            tachhd {get;set;}
          public  decimal?          ptdathu {get; set; }
          public  string            khogroup{ get; set; }
          public  string            hoten {get;set;}
          public  string            diachi {get;set;}
          /// <summary>
          /// The dates are nullable too, so a row without a date holds null rather than
          /// DateTime.MinValue, and sorting or filtering by date must decide where nulls go.
          /// </summary>
          public  DateTime?       ngayvv {get;set;}
          public  DateTime?       ngayrv {get;set;}
          public  string            kyhieu {get;set;}
          public  string            quyen {get;set;}
          public  string            sobl {get;set;}
          public  decimal?          tamung {get;set;}
          public  decimal?          thucthu {get;set;}
          public  decimal?          miengiam {get; set; }
          public  decimal?          thatthu {get; set; }
          public  decimal?          hoanung {get;set;}
          public  string            tendt {get;set;}
          public  string            soct {get;set;}
          public  DateTime?       ngayct {get;set;}
          public  string            maxa {get;set;}
          public  string            tuoi {get;set;}
          public  string            gtinh {get ; set ; }
          public  string            mathe {get ; set ; }
          public  string            tendt2 { get ; set ; }
          public  string            hoadon { get ; set ; }
          public  decimal?          mienchitra { get ; set ; }
          /// <summary>
          /// This is a separate settable string and is not built from soct, mabn and makb here, so
          /// it matches those fields only if the caller fills it that way.
          /// </summary>
          public string soct_mabn_makb { get; set; }
    }
}
