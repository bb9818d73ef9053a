/*
 * Defines the test catalogue row dmcls, which also carries selection, result and registration-date
 * values, and turns it into a psdichvu order row. CreatePsdichvu copies same-named properties by a
 * JSON round trip, then sets the customer code, zeroes oid and applies optional per-property
 * overrides. dmloaicls and loaicls supply the fixed code list for the loai field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.Dental.Class
{
    /// <summary>
    /// Each PELBETORAttribute gives its field's data type, size and description for the danhmuc
    /// schema. chon, ketqua, ketqua_chiso, ngaydk and oid carry none.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class dmcls
    {
        /// <summary>
        /// macls
        /// </summary>
        [Key]
        [Display(AutoGenerateField = true, Name = "Mã CLS", Description = "Mã cận lâm sàng", GroupName = "varchar(20)"), StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.Varchar, field_description = "Mã CLS", character_maximum_length_option = 20)]
        public string macls { get; set; }

        /// <summary>
        /// tencls
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên cận lâm sàng", GroupName = "varchar(255)"), StringLength(255)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.Varchar, field_description = "Tên CLS", character_maximum_length_option = 255)]
        public string tencls { get; set; }

        /// <summary>
        /// loại (0: Test nhanh,1: PCR)
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên CLS", Description = "Tên cận lâm sàng", GroupName = "varchar(255)"), StringLength(255)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.Numeric, field_description = "Loại (0: Test nhanh,1: PCR)", numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? loai { get; set; }

        /// <summary>
        /// maudon
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mặc định chọn xét nghiệm (menu:mẫu đơn)", Description = "Mặc định chọn xét nghiệm (menu:mẫu đơn)", GroupName = "BOOLEAN")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.Boolean, field_description = "Mặc định chọn")]
        public bool? maudon { get; set; }

        /// <summary>
        /// maugop
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mặc định chọn xét nghiệm (menu:mẫu gộp)", Description = "Mặc định chọn xét nghiệm (menu:mẫu gộp)", GroupName = "BOOLEAN")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.Boolean, field_description = "Mặc định chọn")]
        public bool? maugop { get; set; }

        /// <summary>
        /// dongia
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Đơn giá", Description = "Đơn giá", GroupName = "numeric(20,0)")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.Numeric, field_description = "Đơn giá", numeric_precision_option = 20, numeric_scale_option = 0)]
        public decimal dongia { get; set; }

        /// <summary>
        /// The properties from here to ngaydk have no attributes. ketqua, ketqua_chiso and ngaydk
        /// still reach the order row in CreatePsdichvu, because psdichvu has properties with the
        /// same names.
        /// </summary>
        public bool chon { get; set; }

        public string ketqua { get; set; }

        public decimal? ketqua_chiso { get; set; }

        public DateTime? ngaydk { get; set; }

        /// <summary>
        /// Properties are matched by name through serialization. macls, dongia, ketqua,
        /// ketqua_chiso, ngaydk and oid have counterparts on psdichvu, while tencls, loai, maudon,
        /// maugop and chon have none there. makh is assigned after the copy, so the argument wins
        /// over any copied value.
        /// </summary>
        public psdichvu CreatePsdichvu(string makh = "",Dictionary<string,string> dicChidinh=null)
        {
            var psdichvu = this.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<psdichvu>();
            psdichvu.makh = makh;
            // The catalogue row's oid (an ordinary column here) is not the new order's.
            psdichvu.oid = 0;
            // Overrides run last, so a key such as "makh" or "oid" replaces the values set above.
            // Each key names a psdichvu property, and its string value is written with
            // ForceSetValueProperty.
            if (dicChidinh.IsNotNullAndAny())
            {
                dicChidinh.ForEachIfNotNull(x => { ObjectProperties.ForceSetValueProperty(psdichvu, x.Key, x.Value); });
            }
            return psdichvu;
        }

        public long oid { get; set; }
    }

    /// <summary>
    /// maso is decimal, the same type as dmcls.loai, so the two can be compared without conversion.
    /// </summary>
    public class dmloaicls
    {
        public dmloaicls() { }

        public dmloaicls(int maso, string diengiai)
        {
            this.maso = maso;
            this.diengiai = diengiai;
        }

        /// <summary>
        /// maso
        /// </summary>
        [Display(AutoGenerateField = false, Name = "Mã số", Description = "Mã số")]
        public decimal maso { get; set; }

        /// <summary>
        /// diengiai
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string diengiai { get; set; }
    }

    /// <summary>
    /// Fixed list of test kinds, built once on first access; the codes match the loai values
    /// described on dmcls.
    /// </summary>
    public static class loaicls
    {
        /// <summary>
        /// Public and mutable. Every caller shares this one list, and setting the field to null
        /// makes the next Dmloaiclss read rebuild it.
        /// </summary>
        public static List<dmloaicls> fDmloaicls;

        public static List<dmloaicls> Dmloaiclss
        {
            get
            {
                // Only null triggers the rebuild. This differs from the address catalogue, which
                // also reloads when its list is empty.
                if (fDmloaicls.IsNull())
                {
                    fDmloaicls = new List<dmloaicls>
                    {
                        new dmloaicls(0, "Test nhanh"),
                        new dmloaicls(1, "RT PCR"),
                    };
                }
                return fDmloaicls;
            }
        }
    }
}
