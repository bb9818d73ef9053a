/*
 * Describes a transaction row in the "pay" schema and adds helpers around it: loaigiaodich and
 * Get_ProcessingCode read the text processingcode as a v_ProcessingCode, and CompareByVantin1110
 * checks the row against a RESPONSE object, recording the outcome in IsOKByVantin1110 and
 * GhiChuDoisoat. Properties without PELBETORAttribute, such as those two and isVpNhathuoc, hold
 * computed or in-memory state rather than described columns.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.PAY.EvsaVio.Hos.PgTables
{
    [PELBETORAttributeOfClass(SchemaName = "pay")]
    public class exchanges
    {
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Mã bệnh nhân")]
        public string patientid { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Số thẻ ATM")]
        public string pan { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Nghiệp vụ code PROCESSINGCODE")]
        public string processingcode { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Id giao dịch TRANSACTIONID")]
        public string transactionid { get; set; }
        /// <summary>
        /// Precision 20 with scale 6 allows up to 14 digits before the point and 6 after it.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.N,
           numeric_precision_option = 20, numeric_scale_option = 6, field_description = "Số tiền giao dịch SETTLEMENTAMOUNT")]
        public decimal? settlementamount { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30, field_description = "Tài khoản thực hiện")]
        public string taikhoan { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Ngày hệ thống")]
        public DateTime? ngay { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30, field_description = "Số chứng từ")]
        public string billid { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 30, field_description = "Id giao dịch TRANSACTIONID")]
        public string refundtransactionid { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, field_description = "Json giao dịch HOSPITAL")]
        public string hisinfo { get; set; }

        public string loaigiaodich
        {
            get
            {
                try
                {
                    // A number with no matching enum member still casts, so the result is its
                    // digits as text; only a conversion that throws gives "KXĐ".
                    string s = ((v_ProcessingCode)processingcode.toToInt32()).ToString();
                    // Strips both words from the member name, so YeuCauThanhToan gives "ThanhToan"
                    // and YeuCauThucHienGiaoDichNapTien gives "GiaoDichNapTien".
                    return s.replaceForce("YeuCau", "").replaceForce("ThucHien", "");
                }
                catch
                {
                    return "KXĐ";
                }


            }
        }

        public v_ProcessingCode Get_ProcessingCode()
        {
            try
            {
                return (v_ProcessingCode)processingcode.toToInt32();
            }
            catch
            {
                // Any exception during the conversion yields KiemTraThongTin.
                return v_ProcessingCode.KiemTraThongTin;
            }
        }



        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Tài khoản Viettin thực hiện")]
        public string UserId { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Mã hạch toán của VietinBank")]
        public string bank_trx_id { get; set; }
        /// <summary>
        /// Kept as text; DoiSoat parses it with the exact pattern yyyyMMddHHmmss.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T, character_maximum_length_option = 50, field_description = "Thời gian gửi yêu cầu, dành cho đối soát cuối ngày")]
        public string requesttime { get; set; }

        #region - Đối soát lại


        /// <summary>
        /// Precision 1 with scale 0 allows a single digit with no fraction.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.N,
            numeric_precision_option = 1, numeric_scale_option = 0, field_description = "Chi phí thuộc nhà thuốc")]
        public decimal? nhathuoc { get; set; }

        /// <summary>
        /// Null means the row has not been compared; CompareByVantin1110 sets it to true or false.
        /// </summary>
        public bool? IsOKByVantin1110 { get; set; } = null;
        public string GhiChuDoisoat { get; set; } = null;
        /// <summary>
        /// On a mismatch, each failing check appends its own line to GhiChuDoisoat, so a row that
        /// differs in both amount and BANK_TRX_ID gets two lines, with amounts formatted by n2,
        /// such as 1,500.00 against 1,000.00 under a culture using those separators.
        /// </summary>
        public void CompareByVantin1110(Entities.VanTin1110.RESPONSE rESPONSE)
        {
            // Lấy tổng của tiền, với mã giao dịch xuống là khớp
            if (settlementamount.toDecimalForce0() == rESPONSE.AMOUNT.toDecimalForce0()
                &&
                bank_trx_id == rESPONSE.BANK_TRX_ID)
            {
                IsOKByVantin1110 = true;
                // A match overwrites any earlier note, while a mismatch appends to it.
                GhiChuDoisoat = "Đã khớp với Evsavio";
            }
            else
            {
                IsOKByVantin1110 = false;
                if (settlementamount.toDecimalForce0() != rESPONSE.AMOUNT.toDecimalForce0())
                {
                    GhiChuDoisoat += (GhiChuDoisoat.IsEmpty() ? "" : "\n") + "Không khớp số tiền [BV:" + settlementamount.toDecimalForce0().ToString("n2") + "] so với [VTB:" + rESPONSE.AMOUNT.toDecimalForce0().ToString("n2") + "]";
                }
                // Null and empty ids count as equal in this check, because both sides fall back to
                // "".
                if ((rESPONSE.BANK_TRX_ID ?? "") != (bank_trx_id ?? ""))
                {
                    GhiChuDoisoat += (GhiChuDoisoat.IsEmpty() ? "" : "\n") + "Không khớp BANK_TRX_ID [BV:" + bank_trx_id + "] so với [VTB:" + rESPONSE.BANK_TRX_ID + "]";
                }
            }
        }


        public string groupngay
        {
            get
            {

                // Derives the text from ngay through toDateTime and toStringChuan on every read.
                return (ngay.toDateTime().toStringChuan());
            }
        }


        public bool isVpNhathuoc { get; set; }
        #endregion 
    }
}
