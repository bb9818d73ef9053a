/*
 * Extends an exchanges row with patient and staff display fields: the constructor copies every
 * public property of the given row by reflection, then fills name, address, birth date and phone
 * from dmbenhnhan and a full name from dmnhanvien, skipping whichever of those is null.
 */
using PELBETOR.Common;
using PELBETOR.Entity.current;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using System;
using System.Reflection;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities
{
    public class BCexchanges : exchanges
    {
        public BCexchanges(exchanges exchanges, dmbenhnhan dmbenhnhan =null , dmnhanvien dmnhanvien=null)
        {
            if (exchanges != null)
            {
                // GetType reads the runtime type, so a derived row passed in has its extra
                // properties copied too.
                PropertyInfo[] properties = exchanges.GetType().GetProperties();

                foreach (var item in properties)
                {
                    this.ForceSetValueProperty(item.Name, exchanges.GetValueProperty(item.Name));
                }
            }
            if ( dmbenhnhan.IsNotNull())
            {
                hotenbn = dmbenhnhan.hotenbn;
                diachibn = dmbenhnhan.diachi;
                ngaysinhbn = dmbenhnhan.ngaysinh;
                dienthoaibn = dmbenhnhan.dienthoai;
            }
            if ( dmnhanvien.IsNotNull())
            {
                hotenthuchien = dmnhanvien.holot + " " + dmnhanvien.ten;
            }
        }
        public string hotenbn { get; set; }
        public string diachibn { get; set; }
        public DateTime? ngaysinhbn { get; set; }
        public string dienthoaibn { get; set; }
        public string hotenthuchien { get; set; }
    }
}
