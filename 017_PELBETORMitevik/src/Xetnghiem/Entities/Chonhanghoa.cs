/*
 * Models stock lines, catalog entries and stock balances, and turns them into report and picker
 * rows. Each of the three CreateChonhanghoa methods copies one kind of record into a chonhanghoa
 * row, with the unit text looked up through a unit dictionary. bcpshanghoa takes a list of stock
 * lines and derives one cthanghoa header per distinct document key.
 * bctonkhohanghoa.CreateBCTonkhohanghoa groups the same kind of lines by item, lot, expiry and
 * price. For a date range it then computes an opening balance, in and out totals, and a closing
 * balance. Direction comes from each line's loaixn text, read through the v_HanghoaLoaiXN
 * property.
 */
using DevExpress.XtraEditors;
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace PELBETOR.Mitevik.Xetnghiem.Entities
{
    /// <summary>
    /// Unit catalog record. dmhanghoa.CreateChonhanghoa reads only its diengiai, after finding it
    /// in a dictionary by an item's maso_donvitinh.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class dmdonvitinh
    {
        public long Oid { get; set; }

        public dmdonvitinh()
        {
        }
        /// <summary>
        /// Column metadata (type, max length, key flag) travels in the attribute and does not
        /// change the C# property.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string maso { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên hàng hóa", character_maximum_length_option = 255)]
        public string diengiai { get; set; }
    }
    /// <summary>
    /// Item catalog record. maso_donvitinh links it to a dmdonvitinh entry.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class dmhanghoa
    {
        public long Oid { get; set; }

        public dmhanghoa()
        {
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string mahh { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên hàng hóa", character_maximum_length_option = 255)]
        public string tenhh { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Đơn vị tính", character_maximum_length_option = 20)]
        public string maso_donvitinh { get; set; }

        /// <summary>
        /// Builds a picker row for a catalog item with no stock details: lot is "", expiry is null,
        /// and price and quantity are 0. OidTonkho carries this item's own Oid. The unit text stays
        /// "" unless the dictionary has entries and holds this item's unit code.
        /// </summary>
        public chonhanghoa CreateChonhanghoa(Dictionary<string, dmdonvitinh> dicDonvitinhs)
        {
            chonhanghoa c = new chonhanghoa() { OidTonkho = this.Oid,
                mahh = this.mahh, tenhh = this.tenhh, diengiai_donvitinh = "", solo = "", handung = null,
                dongia = 0, soluong = 0
            };
            // The null check on maso_donvitinh must come before ContainsKey, because
            // Dictionary.ContainsKey throws ArgumentNullException for a null key.
            if (dicDonvitinhs.IsNotNullAndAny() && this.maso_donvitinh != null && dicDonvitinhs.ContainsKey(this.maso_donvitinh))
            {
                c.diengiai_donvitinh = dicDonvitinhs[this.maso_donvitinh].diengiai;
            }
            return c;
        }
    }
    /// <summary>
    /// Splits a flat list of stock lines into document headers while keeping the lines themselves.
    /// </summary>
    public class bcpshanghoa
    {
        public List<pshanghoa> Pshanghoas { get; set; } = new List<pshanghoa>();
        public List<cthanghoa> Cthanghoas { get; set; } = new List<cthanghoa>();
        /// <summary>
        /// Both lists end up empty when the input is null or empty. Otherwise Pshanghoas is the
        /// same list instance that was passed in, so changes made through either reference show in
        /// both.
        /// </summary>
        public bcpshanghoa(List<pshanghoa> pshanghoas)
        {
            this.Pshanghoas = new List<pshanghoa>();
            this.Cthanghoas = new List<cthanghoa>();
            if (pshanghoas.IsNotNullAndAny())
            {
                this.Pshanghoas = pshanghoas;

                // Anonymous-type grouping compares soct, ngayxn and ghichu by value. Lines that
                // differ only in ghichu give separate headers: three lines with the same soct and
                // date and ghichu "", "" and "x" give two headers. Headers get only these three
                // fields; their loaixn and Pshanghoas are left unset.
                this.Cthanghoas = Pshanghoas.GroupBy(x => new { x.soct, x.ngayxn, x.ghichu })
                 .Select(grp => new cthanghoa
                 {
                     soct = grp.Key.soct,
                     ngayxn = grp.Key.ngayxn,
                     ghichu = grp.Key.ghichu
                 }).ToList();
            }
        }
    }
    /// <summary>
    /// One row of a stock movement report for a single item, lot, expiry and price combination over
    /// a date range.
    /// </summary>
    public class bctonkhohanghoa
    {

        /// <summary>
        /// Gives the sign of a line's quantity. Import gives +1, and every other value, Export
        /// included, gives -1.
        /// </summary>
        private static int negativeLoaixn(v_HanghoaLoaiXN v_HanghoaLoaiXN) { return (v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import) ? 1 : -1; }
        /// <summary>
        /// Signed quantity of one line, used only for the opening balance. Example: an Export line
        /// with soluong 5 contributes -5, an Import line with 5 contributes +5.
        /// </summary>
        private static decimal callSoluong(pshanghoa pshanghoa)
        {
            if (pshanghoa.IsNull()) { return 0; }
            return pshanghoa.soluong.toDecimalForce0() * bctonkhohanghoa.negativeLoaixn(pshanghoa.v_HanghoaLoaiXN);
        }
        /// <summary>
        /// Returns an empty list for null or empty input. Otherwise it returns one row per distinct
        /// (mahh, solo, handung, dongia), so the same item with two lots or two prices gives two
        /// rows.
        /// </summary>
        public static List<bctonkhohanghoa> CreateBCTonkhohanghoa(List<pshanghoa> pshanghoas, DateTime tuNgay, DateTime denNgay)
        {
            List<bctonkhohanghoa> lst = new List<bctonkhohanghoa>();
            if (pshanghoas.IsNotNullAndAny()) {
                // Date comparisons on the nullable ngayxn are false when it is null, so undated
                // lines fall into no bucket and affect no total. The range check includes both
                // ends and the time of day.
                lst = pshanghoas.GroupBy(x => new { x.mahh, x.solo, x.handung, x.dongia })
                 .Select(grp => new bctonkhohanghoa
                 {
                     mahh = grp.Key.mahh,
                     solo = grp.Key.solo,
                     handung = grp.Key.handung,
                     dongia = grp.Key.dongia,

                     tenhh = LabDataAccess.Dmhanghoa.GetDiengiai(grp.Key.mahh),
                     diengiai_donvitinh = Call.GetDiengiai_donvitinh(grp.Key.mahh),
                     tondauPshanghoas = grp.Where(x => x.ngayxn < tuNgay).ToList(),
                     tondau = grp.Where(x => x.ngayxn < tuNgay).Sum(x => callSoluong(x)),

                     nhapPshanghoas = grp.Where(x => x.v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import
                     && x.ngayxn >= tuNgay && x.ngayxn <= denNgay).ToList(),
                     nhap = grp.Where(x => x.v_HanghoaLoaiXN == v_HanghoaLoaiXN.Import
                     && x.ngayxn >= tuNgay && x.ngayxn <= denNgay).Sum(x => x.soluong).toDecimalForce0(),

                     xuatPshanghoas = grp.Where(x => x.v_HanghoaLoaiXN == v_HanghoaLoaiXN.Export
                     && x.ngayxn >= tuNgay && x.ngayxn <= denNgay).ToList(),
                     xuat = grp.Where(x => x.v_HanghoaLoaiXN == v_HanghoaLoaiXN.Export
                     && x.ngayxn >= tuNgay && x.ngayxn <= denNgay).Sum(x => x.soluong).toDecimalForce0()
                 }).ToList();
            }
            return lst;
        }

        [Display(AutoGenerateField = true, Name = "Mã số",
        Description = "Mã hàng hóa")]
        public string mahh { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên hàng hóa",
        Description = "Tên hàng hóa")]
        public string tenhh { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT",
        Description = "Diễn giải đơn vị tính")]
        public string diengiai_donvitinh { get; set; }

        [Display(AutoGenerateField = true, Name = "Số lô",
        Description = "Số lô")]
        public string solo { get; set; }
        [Display(AutoGenerateField = true, Name = "Hạn dùng",
        Description = "Hạn dùng")]
        public DateTime? handung { get; set; }

        [Display(AutoGenerateField = true, Name = "Đơn giá",
        Description = "Đơn giá")]
        public decimal? dongia { get; set; }

        [Display(AutoGenerateField = true, Name = "Đầu kỳ",
        Description = "Số lượng đầu kỳ báo cáo")]
        public decimal? tondau { get; set; }

        [Display(AutoGenerateField = true, Name = "Nhập",
        Description = "Số lượng nhập trong kỳ báo cáo")]
        public decimal? nhap { get; set; }

        [Display(AutoGenerateField = true, Name = "Xuất",
        Description = "Số lượng xuất trong kỳ báo cáo")]
        public decimal? xuat { get; set; }

        /// <summary>
        /// Computed only, with no setter. Example: tondau 10, nhap 5, xuat 3 give 12.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Cuối kỳ",
        Description = "Số lượng cuối kỳ báo cáo")]
        public decimal? toncuoi { get { return tondau.toDecimalForce0() + nhap.toDecimalForce0() - xuat.toDecimalForce0(); } }

        public List<pshanghoa> tondauPshanghoas { get; set; }
        public List<pshanghoa> nhapPshanghoas { get; set; }
        public List<pshanghoa> xuatPshanghoas { get; set; }
    }
    /// <summary>
    /// Picker row filled by the CreateChonhanghoa methods of dmhanghoa, pshanghoa and
    /// tonkhohanghoa.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class chonhanghoa
    {
        /// <summary>
        /// Holds the source record's Oid: the catalog item's Oid from dmhanghoa, the stock row's
        /// Oid from tonkhohanghoa, and 0 from pshanghoa.
        /// </summary>
        public long OidTonkho { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã số", Description = "Mã hàng hóa")]
        public string mahh { get; set; }
        [Display(AutoGenerateField = true, Name = "Tên hàng hóa", Description = "Tên hàng hóa")]
        public string tenhh { get; set; }
        [Display(AutoGenerateField = true, Name = "ĐVT", Description = "Đơn vị tính")]
        public string diengiai_donvitinh { get; set; }

        [Display(AutoGenerateField = true, Name = "Số lô", Description = "Số lô")]
        public string solo { get; set; }
        [Display(AutoGenerateField = true, Name = "Hạn dùng", Description = "Hạn dùng")]
        public DateTime? handung { get; set; }

        [Display(AutoGenerateField = true, Name = "Tồn kho", Description = "Số lượng tồn kho")]
        public decimal? soluong { get; set; }
        [Display(AutoGenerateField = true, Name = "Đơn giá", Description = "Đơn giá")]
        public decimal? dongia { get; set; }

    }
    /// <summary>
    /// Single stock movement line. Its direction is stored as text in loaixn and read through
    /// v_HanghoaLoaiXN.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class pshanghoa
    {

        #region Business CODE

        public long Oid { get; set; }
        public String ghichu { get; set; } = "";

        public pshanghoa()
        {
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số chứng từ", character_maximum_length_option = 20)]
        public string soct { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string mahh { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Ngày thực hiện")]
        public DateTime? ngayxn { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Số lượng", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 10, numeric_scale_option = 1)]
        public decimal? soluong { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Đơn giá", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? dongia { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Sắp xếp", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 2, numeric_scale_option = 0)]
        public decimal? sort { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Hạn dùng")]
        public DateTime? handung { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số lô", character_maximum_length_option = 50)]
        public string solo { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Loại xuất nhập", character_maximum_length_option = 50)]
        public string loaixn { get; set; }
        public long? OidTonkho { get; set; }

        /// <summary>
        /// The getter turns any failure to parse loaixn into Import. A line with a missing or
        /// unrecognised value is therefore treated as incoming and adds +1 times its quantity to
        /// the report's opening balance.
        /// </summary>
        public v_HanghoaLoaiXN v_HanghoaLoaiXN
        {
            get
            {
                try
                {
                    return loaixn.ToEnum<v_HanghoaLoaiXN>();
                }
                catch
                {
                    return v_HanghoaLoaiXN.Import;
                }
            }
            set
            {
                this.loaixn = value.toVString();
            }
        }
        /// <summary>
        /// Builds a picker row from a movement line, copying lot, expiry, price and quantity.
        /// OidTonkho is 0 here. The name and unit come from a two-step lookup: the item catalog
        /// first, then that item's unit code in the unit dictionary.
        /// </summary>
        public chonhanghoa CreateChonhanghoa(Dictionary<string, dmdonvitinh> dicDonvitinhs,
            Dictionary<string, dmhanghoa> dicDmhanghoas)
        {
            chonhanghoa c = new chonhanghoa()
            {
                OidTonkho = 0,
                mahh = this.mahh,
                tenhh = "",
                diengiai_donvitinh = "",
                solo = this.solo,
                handung = this.handung,
                dongia = this.dongia,
                soluong = this.soluong
            };
            // When the item is not in the catalog, both tenhh and diengiai_donvitinh stay "".
            if (dicDmhanghoas.IsNotNullAndAny() && dicDmhanghoas.ContainsKey(this.mahh))
            {
                var dmhanghoa = dicDmhanghoas[this.mahh];
                c.tenhh = dmhanghoa.tenhh;
                if (dicDonvitinhs.IsNotNullAndAny() && dmhanghoa.maso_donvitinh != null && dicDonvitinhs.ContainsKey(dmhanghoa.maso_donvitinh))
                {
                    c.diengiai_donvitinh = dicDonvitinhs[dmhanghoa.maso_donvitinh].diengiai;
                }
            }
            return c;
        }
        #endregion
    }
    /// <summary>
    /// Document header. bcpshanghoa fills only soct, ngayxn and ghichu. Pshanghoas and
    /// PshanghoasMarkDeleted start as null.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class cthanghoa
    {

        #region Business CODE

        public long Oid { get; set; }

        public cthanghoa()
        {
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số chứng từ", character_maximum_length_option = 20)]
        public string soct { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Ngày thực hiện")]
        public DateTime? ngayxn { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Ghi chú", character_maximum_length_option = 500)]
        public string ghichu { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Loại xuất nhập", character_maximum_length_option = 50)]
        public string loaixn { get; set; }

        public List<pshanghoa> Pshanghoas { get; set; }

        /// <summary>
        /// Same rule as on pshanghoa: text that cannot be parsed reads as Import.
        /// </summary>
        public v_HanghoaLoaiXN v_HanghoaLoaiXN
        {
            get
            {
                try
                {
                    return loaixn.ToEnum<v_HanghoaLoaiXN>();
                }
                catch
                {
                    return v_HanghoaLoaiXN.Import;
                }
            }
            set
            {
                this.loaixn = value.toVString();
            }
        }

        public List<pshanghoa> PshanghoasMarkDeleted { get; set; }
        #endregion
    }
    /// <summary>
    /// Stock balance record for one item, price, expiry and lot. tonkho holds the quantity on hand.
    /// </summary>
    [Category("xetnghiem")]
    [PELBETORAttributeOfClass(SchemaName = "xetnghiem")]
    public class tonkhohanghoa
    {

        #region Business CODE
        public long Oid { get; set; }

        public tonkhohanghoa()
        {
        }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string mahh { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Đơn giá", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 14, numeric_scale_option = 2)]
        public decimal? dongia { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.timestamp, field_description = "Hạn dùng")]
        public DateTime? handung { get; set; }
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Số lô", character_maximum_length_option = 50)]
        public string solo { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, field_description = "Số lượng", vdata_type = v_Data_type.decimal_v, numeric_precision_option = 10, numeric_scale_option = 1)]
        public decimal? tonkho { get; set; }

        /// <summary>
        /// Like pshanghoa.CreateChonhanghoa, except OidTonkho is this row's Oid and the quantity is
        /// taken from tonkho.
        /// </summary>
        public chonhanghoa CreateChonhanghoa(Dictionary<string, dmdonvitinh> dicDonvitinhs,
            Dictionary<string, dmhanghoa> dicDmhanghoas)
        {
            chonhanghoa c = new chonhanghoa()
            {
                OidTonkho = this.Oid,
                mahh = this.mahh,
                tenhh = "",
                diengiai_donvitinh = "",
                solo = this.solo,
                handung = this.handung,
                dongia = this.dongia,
                soluong = this.tonkho
            };
            if (dicDmhanghoas.IsNotNullAndAny() && dicDmhanghoas.ContainsKey(this.mahh))
            {
                var dmhanghoa = dicDmhanghoas[this.mahh];
                c.tenhh = dmhanghoa.tenhh;
                if (dicDonvitinhs.IsNotNullAndAny() && dmhanghoa.maso_donvitinh != null && dicDonvitinhs.ContainsKey(dmhanghoa.maso_donvitinh))
                {
                    c.diengiai_donvitinh = dicDonvitinhs[dmhanghoa.maso_donvitinh].diengiai;
                }
            }
            return c;
        }
        #endregion
    }
}
