/*
 * Holds a dental customer record, numbers new customers from a shared counter and saves the
 * customer and its service registrations to PostgreSQL. CreateMakh either previews the next code
 * or, when saving, raises the counter in phatsinh.capso. Save calls it for new customers, builds a
 * single SQL batch of customer insert or update, registration inserts or updates and deletes for
 * RemoveOids, then runs it. Afterwards it reads back oids so that later saves update rows rather
 * than insert them. The printer subclass adds display-only values and is filled by copying a
 * customer through JSON.
 */
using PELBETOR.Common;
using PELBETOR.SQLPg;
using PELBETOR.ClsPostgres;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Dynamic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace PELBETOR.Mitevik.Dental.Class
{
    [Category("danhmuc")]
    public class dmkhachhang
    {
        /// <summary>
        /// Starts false and changes only through SetEditOnForm; while true, changing sonha also
        /// rewrites diachi.
        /// </summary>
        private bool IsEditOnForm;
        [Key]
        [Display(AutoGenerateField = true, Name = "Mã KH", Description = "Mã khách hàng", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string makh { set; get; }

        [Display(AutoGenerateField = true, Name = "Họ tên", Description = "Họ tên khách hàng", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string hoten { set; get; }

        [Display(AutoGenerateField = true, Name = "Ngày sinh", Description = "Ngày sinh", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngaysinh { set; get; }

        [Display(AutoGenerateField = true, Name = "Giới tính", Description = "Giới tính (0:Nữ,1:Nam)", GroupName = "numeric(1,0)")]
        public decimal? gioitinh { set; get; }

        [Display(AutoGenerateField = true, Name = "Địa chỉ", Description = "Địa chỉ", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string diachi { set; get; }

        private string fsonha = "";
        [Display(AutoGenerateField = true, Name = "Số nhà", Description = "Số nhà", GroupName = "varchar(255)")]
        [StringLength(255)]
        public string sonha
        {
            get { return fsonha; }
            // When editing on a form, the old house number's length is cut from diachi and the new
            // number is put in front. For example, with fsonha "12", diachi "12 Main St" (length
            // 10) and value "15", the right-hand 8 characters " Main St" are kept, trimmed and
            // prefixed, giving "15 Main St".
            set
            {
                if (fsonha != value)
                {
                    if (IsEditOnForm)
                    {
                        var xsonha = value.toVString() + " " + this.diachi.toVString().SubStringOnRight(this.diachi.toVString().Length - fsonha.toVString().Length).trimStartEndForce(" ");
                        this.diachi = xsonha.trimStartEndForce(" ");
                    }
                }
                // The backing field is always updated, even when diachi is left alone.
                fsonha = value;
            }
        }

        [Display(AutoGenerateField = true, Name = "Điện thoại", Description = "Điện thoại", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string dienthoai { set; get; }

        [Display(AutoGenerateField = true, Name = "Mã tỉnh", Description = "Mã tỉnh", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string matinh { set; get; } = "";

        [Display(AutoGenerateField = true, Name = "Mã huyện", Description = "Mã huyện", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string mahuyen { set; get; } = "";

        [Display(AutoGenerateField = true, Name = "Mã xã", Description = "Mã xã", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string maxa { set; get; } = "";

        [Display(AutoGenerateField = true, Name = "CMND", Description = "Chứng minh nhân dân", GroupName = "varchar(20)")]
        [StringLength(20)]
        public string cmnd { set; get; } = "";

        public dmkhachhang()
        {
            IsEditOnForm = false;
        }

        /// <summary>
        /// With onSaveDB false, the counter is only read, so repeated previews return the same
        /// code.
        /// </summary>
        public string CreateMakh(bool onSaveDB = false)
        {
            var loaixn = "dmkhachhang";
            try
            {
                var s = "";
                s += " UPDATE phatsinh.capso SET stt = stt+1 WHERE loaixn = " + loaixn.toPgVAR() + " RETURNING stt ";
                if (!onSaveDB) s = " SELECT stt FROM phatsinh.capso WHERE loaixn = " + loaixn.toPgVAR();

                var maxid = CmdPgSQL.GetString(s).toDecimalForce0();
                // A result of zero, from a missing counter row or an empty read, creates the row
                // with stt 1 when saving.
                if (maxid == 0)
                {
                    if (onSaveDB) CmdPgSQL.ExecuteSQL("INSERT INTO phatsinh.capso (loaixn,stt) VALUES (" + loaixn.toPgVAR() + ",1)");
                }
                // A preview adds one to the stored value, e.g. stt 41 gives "00000042"; a save
                // takes the value the UPDATE already raised (1 for a new counter), padded to eight digits.
                if (!onSaveDB || maxid == 0) maxid = maxid + 1;
                return maxid.ToString().PadLeft(8, '0');
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<psdichvu> Psdichvus { get; set; }

        /// <summary>
        /// Chooses between the insert path and the update path in Save.
        /// </summary>
        public bool IsNew { set; get; }


        public void SetEditOnForm(bool value)
        {
            IsEditOnForm = value;
        }

        public void Save()
        {
            try
            {
                var dateSys = PELBETOR.ClsPostgres.CmdPgSQL.DATESYS;
                var sql = "";
                if (IsNew)
                {
                    // The code is taken before any SQL is built, so every registration below gets
                    // the same makh.
                    this.makh = this.CreateMakh(true);
                    sql = this.CreateSQLInsertAllFields(default(v_Datetime));

                    // For a new customer, every registration is inserted and dated with the
                    // database date.
                    Psdichvus.ForEachIfNotNull(x =>
                    {
                        x.makh = this.makh;
                        x.ngaydk = dateSys;
                        sql += x.CreateSQLInsertAllFields();
                    });
                }
                else
                {
                    sql = this.CreateSQLUpdateAllFieldsByOid(v_Datetime.Now_Datetime);

                    Psdichvus.ForEachIfNotNull(x =>
                    {
                        x.makh = this.makh;
                        // A positive oid marks a registration already stored, so it is
                        // updated; the rest are inserted with today's date.
                        if (x.oid > 0)
                        {
                            sql += x.CreateSQLUpdateAllFieldsByOid(v_Datetime.SetValue);
                        }
                        else
                        {
                            x.ngaydk = dateSys;
                            sql += x.CreateSQLInsertAllFields(v_Datetime.SetValue);
                        }
                        // This fills a missing date only on the in-memory object, after its
                        // statement has already been added to the batch.
                        if (x.ngaydk == null) x.ngaydk = dateSys;

                    });

                }

                // Each oid in RemoveOids adds a DELETE of one registration row to the same batch.
                if (RemoveOids.IsNotNullAndAny())
                {
                    RemoveOids.ForEach(x =>
                    {
                        sql += $" DELETE FROM phatsinh.psdichvu WHERE oid = {x};";
                    });
                }

                // All statements run in one ExecuteSQL call, and nothing runs if the batch is
                // empty.
                if (sql.IsNotEmpty()) PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL(sql);
                // The rows just inserted take their oids, so that the next save updates them
                // instead of inserting them again.
                var prms = new System.Collections.Hashtable { { "@makh", this.makh } };
                // The customer oid is read only when it is not yet known, which is after the first
                // insert.
                if (this.oid <= 0) this.oid = Convert.ToInt64(CmdOver.Current.GetDataTable("SELECT oid FROM danhmuc.dmkhachhang WHERE makh = @makh", prms).Rows[0][0]);
                // Oids already held in the list are left out, so the remaining oids belong to the
                // rows just inserted.
                var known = Psdichvus.newListIfNull().Where(x => x.oid > 0).Select(x => x.oid).ToList();
                var oids = new Queue<long>(CmdOver.Current.GetDataTable("SELECT oid FROM phatsinh.psdichvu WHERE makh = @makh ORDER BY oid", prms).Rows
                    .Cast<DataRow>().Select(x => Convert.ToInt64(x[0])).Where(x => !known.Contains(x)));
                // New registrations take the leftover oids in ascending order, matched to their
                // order in the list.
                Psdichvus.newListIfNull().Where(x => x.oid <= 0).ToList().ForEach(x => x.oid = oids.Dequeue());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public long oid { set; get; }
        /// <summary>
        /// Filled from outside; Save turns each entry into a delete and does not clear the list.
        /// </summary>
        public List<long> RemoveOids { set; get; }

        /// <summary>
        /// A null address leaves the fields unchanged; otherwise diachi becomes the house number
        /// followed by the address text.
        /// </summary>
        public void SetDiachi(dmdiachi dmdiachi)
        {
            if (dmdiachi.IsNotNull())
            {
                this.matinh = dmdiachi.matinh;
                this.mahuyen = dmdiachi.mahuyen;
                this.maxa = dmdiachi.maxa;
                this.diachi = (this.sonha + " " + dmdiachi.diengiai).trimStartEndForce(" ");
            }
        }

        public dmkhachhang_printer CreatePrinter()
        {
            // The JSON round trip copies the serialized properties into a fresh printer object.
            return this.ToJsonNewtonSerialize().ToJsonNewtonDeSerializeForceNew<dmkhachhang_printer>();
        }
    }

    public class dmkhachhang_printer : dmkhachhang
    {
        public dmkhachhang_printer()
        {
        }

        public string gioitinh_dg
        {
            // Only 0 gives "Nữ"; 1, any other value and null give "Nam".
            get { return (this.gioitinh == 0) ? "Nữ" : "Nam"; }
        }

        public Image QR { get; set; }
        public string QrDisplay { get; set; }

        public string hoten_upper
        {
            get { return this.hoten.ToUpper(); }
        }

        /// <summary>
        /// tenxa, tenhuyen and tentinh all look up the commune code and differ only in which name
        /// column they return.
        /// </summary>
        public string tenxa
        {
            get { return PELBETOR.Mitevik.Dental.Class.diachi.GetTen("maxa", this.maxa, "tenxa"); }
        }
        public string tenhuyen
        {
            get { return PELBETOR.Mitevik.Dental.Class.diachi.GetTen("maxa", this.maxa, "tenhuyen"); }
        }
        public string tentinh
        {
            get { return PELBETOR.Mitevik.Dental.Class.diachi.GetTen("maxa", this.maxa, "tentinh"); }
        }

        public psdichvu_printer ketqua { set; get; }

    }
}
