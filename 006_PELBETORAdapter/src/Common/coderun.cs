/*
 * Keeps named runtime settings in a database table of code/value rows, and seeds each missing row
 * from built-in defaults the first time it is read by enum. The lazily built lstCodeRun list holds
 * the default value and description for most v_coderun members, often as JSON of an options
 * object. getCode(v_coderun) first makes sure the table structure exists, then reads the value;
 * when no row exists it inserts the matching default and returns it. The string overloads and
 * setCode/delCode build SQL text by hand and act on the same table, with no defaults and no
 * structure check.
 */
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Entity;
using PELBETOR.Entity.BADT;
using PELBETOR.Entity.current;
using PELBETOR.Entity.DQG;
using PELBETOR.Entity.HosAdmin;
using PELBETOR.Entity.HosAdmin.Inputs;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.HosBHXH.EBKChiPhiKCB;
using PELBETOR.Entity.HosFees;
using PELBETOR.Entity.HosFees.Hddt.ERoleUser;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis;
using PELBETOR.Entity.HosFees.VnptHddt;
using PELBETOR.Entity.HosPrinter;
using PELBETOR.Entity.HosQuality;
using PELBETOR.Entity.Misa.Amis;
using PELBETOR.Entity.PAY.POS;
using PELBETOR.Entity.PAY.QR;
using PELBETOR.Entity.Sms;
using PELBETOR.Entity.Smscenter;
using PELBETOR.Entity.WiseEyeOn39;
using PELBETOR.PAY.EvsaVio.Hos;
using PELBETOR.SQLPg;
using System;
using System.Diagnostics;
using System.Linq;

namespace PELBETOR.Adapter.Common
{
    /// <summary>
    /// Static gateway over the coderun table; every member shares the cached default list and the
    /// one-time structure flag.
    /// </summary>
    public static class coderun
    {
        /// <summary>
        /// Backing store for lstCodeRun; null until the first read of the property, then kept for
        /// the life of the process.
        /// </summary>
        private static System.Collections.Generic.List<PELBETOR.Entity.current.coderun> m_lstCodeRun;

        /// <summary>
        /// Built on first access and reused afterwards, so any default that reads system values
        /// captures them at that moment.
        /// </summary>
        public static System.Collections.Generic.List<PELBETOR.Entity.current.coderun> lstCodeRun
        {
            get
            {
                // The list is filled only once; later reads return the same instance, including
                // any changes a caller made to it.
                if (m_lstCodeRun.IsNull())
                {
                    m_lstCodeRun = new System.Collections.Generic.List<PELBETOR.Entity.current.coderun>();

                    // Each entry pairs a code (the enum member's text), a human-readable
                    // description and a default value; simple flags use the strings "0" or "1".
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.printer_inphieu01_print_by_pagesettings.toVString(), description = "Chuyển đổi cách in thông qua PageSettings của window (0:Cách cũ không chuyển, 1:Chuyển qua in bằng pageSettings)", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.fees_hddt_vnpt_mabvbh.toVString(), description = "Mã bệnh viện được sử dụng hóa đơn điện tử, chuỗi mabvbh, xét điều kiện có chứa", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.obvolio_IN14EC16EA05GL76NA89_012018_2.toVString(), description = "30/01/2018", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.obvolio_IN14EC16EA05GL76NA89_032018_0.toVString(), description = "02/04/2018", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.check_status_sannhi_soctrang_1.toVString(), description = "", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.obvolio_IN14EC16EA05GL76NA89_022018_0.toVString(), description = "", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.obvolio_IN14EC16EA05GL76NA89_022018_2.toVString(), description = "", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_vnpt_update_thuchi.toVString(), description = "", value = "0" });
                    // The invoice-sync flags differ by default: hospital-fee invoices start
                    // disabled ("0") while pharmacy invoices start enabled ("1").
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_send_portal_when_save_vienphi.toVString(), description = "Đồng bộ hóa đơn viện phí khi lưu (0: Không, 1: Có)", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_send_portal_when_save_nhathuoc.toVString(), description = "Đồng bộ hóa đơn nhà thuốc khi lưu (0: Không, 1: Có)", value = "1" });
                    // The default is an amount held as text, "200000"; callers must parse it
                    // themselves because every value is stored as a string.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_thucthu_must_send_portal_nhathuoc.toVString(), description = "Số tiền bắt buộc đồng bộ hóa đơn điện tử", value = "200000" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_invoice_item_nhathuoc.toVString(), description = "Cách thức chi tiết hóa đơn điện tử hệ thống Viettel (0:Gom chung, 1:Chi tiết từng hàng hóa)", value = "1" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_vatnhap_from_dmkho_nhathuoc.toVString(), description = "Lấy thông tin VAT nhập trong bảng dmkho (0:Lấy trong dmthuoc, 1:Lấy trong dmkho)", value = "1" });

                    // Structured settings store a JSON serialization of a freshly constructed
                    // options object, so the default is whatever that type's constructor leaves in
                    // its properties.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_norvira_option.toVString(), description = "Cấu hình VAT Cần Thơ khi kết nối với MIRORIA.Hospital", value = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hos_quality_tv.toVString(), description = "Cấu hình màn hình form Tivi thể hiện thời gian khám bệnh", value = new EThoiGianKB_TV().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_vnpt_option.toVString(), description = "Cấu hình VNPT khi kết nối với MIRORIA.Hospital", value = new PELBETOR.Entity.HosFees.VnptHddt.OptionHis().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_print_invoice_fees.toVString(), description = "Cấu hình phiếu thu tự in bằng nút trên lưới chứng từ", value = new PELBETOR.Entity.Common.EOptionPrint().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_print_phieuthu_quatavo_mauthuphi_giongmaubh_fees.toVString(), description = "Cấu hình phiếu thu của đối tượng thu phí giống BHYT", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_roleuser_hddt.toVString(), description = "Phân quyền tài khoản sử dụng hóa đơn điện tử", value = new RootRole().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_smsclient_obvolio.toVString(), description = "Phân đơn vị cho Sms client", value = new EOptionSmsClient().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.send_dulieubandau_lorrinor.toVString(), description = "Thực hiện gửi dữ liệu ban đầu", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_viettel_option.toVString(), description = "Cấu hình Viettel Cần Thơ khi kết nối với MIRORIA.Hospital", value = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.admin_warning_replication.toVString(), description = "Thể hiện thông báo đồng bộ", value = "0" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.services_send_dataLorrinor_hangngay.toVString(), description = "Kiểm tra việc gửi giá trị hằng ngày Lorrinor", value = "" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.printer_outtv_option.toVString(), description = "Cấu hình màn hình form Tivi phòng phát thuốc BHYT", value = new EOuttvOption().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.printer_bk6556_option.toVString(), description = "Cấu hình phiếu 01", value = new PELBETOR.Entity.HosBHXH.EBKChiPhiKCB.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.dmcls_option_macls_byt.toVString(), description = "Cấu hình áp dụng cột macls_byt", value = new EDmclsOption_macls_byt().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.optionOnModuleFees.toVString(), description = "Cấu hình sử dụng module Fees", value = new PELBETOR.Entity.HosFees.EOptionFees().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.EOptionBHXH.toVString(), description = "Cấu hình sử dụng gửi dữ liệu BHXH", value = new PELBETOR.Entity.HosBHXH.EOptionBHXH().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.EOptionDQG.toVString(), description = "Cấu hình sử dụng liên thông nhà thuốc", value = new PELBETOR.Entity.DQG.Option().ToJsonNewtonSerialize() });
                    // This default is filled from system settings at build time, with mabvbh used
                    // both as the account code and as the facility code, and the name and address
                    // looked up by key.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.EGetAccountDQG.toVString(), description = "Cấu hình sử dụng liên thông nhà thuốc - Thông tin tài khoản", value = new PELBETOR.Entity.DQG.InfoAccount() { mabvbh = HisSystemObj.mabvbh, Benhvien = new Infobenhvien() { macskcb = HisSystemObj.mabvbh, tencskcb = HisSystemObj.FindGiaTriSYSSring("tenbv"), diachi = HisSystemObj.FindGiaTriSYSSring("diachi") } }.ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_smscenter.toVString(), description = "Cấu hình sử dụng trung tâm tin nhắn MIRORIA.Hospital", value = new OptionApi().ToJsonNewtonSerialize() });

                    // Feature switches store a serialized ExpiresToken whose CodeFeature repeats
                    // the entry's own code, so the token names the feature it belongs to.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.fees_feature_use_vienphinhathuoc.toVString(), description = "Chức năng thu tiền viện phí riêng dành cho nhà thuốc", value = new PELBETOR.Entity.Common.ExpiresToken() { CodeFeature = v_coderun.fees_feature_use_vienphinhathuoc.toVString(), KindToken = PELBETOR.Entity.Common.KindToken.MIRORIA }.ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.fees_feature_use_gomhoadonvabienlai.toVString(), description = "Chức năng thu tiền dịch vụ và viện phí trên một hóa đơn", value = new PELBETOR.Entity.Common.ExpiresToken() { CodeFeature = v_coderun.fees_feature_use_gomhoadonvabienlai.toVString(), KindToken = PELBETOR.Entity.Common.KindToken.MIRORIA }.ToJsonNewtonSerialize() });
                    // Row colours are stored as 32-bit ARGB integers, for example
                    // Color.Linen.ToArgb(), so the JSON holds numbers rather than colour names.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hrm_OptionWiseEyeOn39.toVString(), description = "Tùy chọn cài đặt chấm công bệnh viện Sao Mai", value = new OptionWiseEyeOn39() { RowEvenLichtruc = System.Drawing.Color.Linen.ToArgb(), RowOddLichtruc = System.Drawing.Color.Honeydew.ToArgb() }.ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_easyInvoice_option.toVString(), description = "Tùy chọn kết nối với EasyInvoice", value = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_Viettak_option.toVString(), description = "Tùy chọn kết nối với Viettak", value = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.fees_feature_use_tonghopchiphi.toVString(), description = "Chức năng Tổng hợp chi phí tại Fees (BV Sao Mai)", value = new PELBETOR.Entity.Common.ExpiresToken() { CodeFeature = v_coderun.fees_feature_use_tonghopchiphi.toVString(), KindToken = PELBETOR.Entity.Common.KindToken.MIRORIA }.ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hosquality_option.toVString(), description = "Quản lý bình chọn (Vote)", value = new PELBETOR.Entity.HosQuality.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.printer_option.toVString(), description = "Cấu hình tùy chọn module Printer", value = new OptionPrinter().ToJsonNewtonSerialize() });
                    // Unlike the other entries built from the same Option type, this one also
                    // creates its OptionApiVinhHuy member, so that section appears populated in
                    // the stored JSON.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_allhisoption.toVString(), description = "Tùy chọn kết nối hóa đơn điện tử (tất cả đối tác)", value = new PELBETOR.Entity.HosFees.Hddt.NorviRa.EHis.Option() { OptionApiVinhHuy = new OptionApiVinhHuy() }.ToJsonNewtonSerialize() });
                    // Serializes a shared defaults collection instead of a new instance, so the
                    // seeded value is that collection's content at first access.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hddt_InvoiceLyDo.toVString(), description = "Danh sách lý do mặc định dùng để phân tích Lý do thu", value = PELBETOR.Entity.HosFees.InvoiceLyDo.InvoiceLyDoDefaults.ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.dqg_chonnhieukho.toVString(), description = "Chọn nhiều kho khi gửi dữ liệu Dược Quốc Gia", value = new PELBETOR.Entity.Common.ExpiresToken() { CodeFeature = v_coderun.dqg_chonnhieukho.toVString(), KindToken = PELBETOR.Entity.Common.KindToken.MIRORIA }.ToJsonNewtonSerialize() });

                    // This entry's token kind is Demo, while the other feature tokens use
                    // MIRORIA.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.smscenter_token.toVString(), description = "Chọn nhiều kho khi gửi dữ liệu Dược Quốc Gia", value = new PELBETOR.Entity.Common.ExpiresToken() { CodeFeature = v_coderun.smscenter_token.toVString(), KindToken = PELBETOR.Entity.Common.KindToken.Demo }.ToJsonNewtonSerialize() });

                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.pay_qrcode_option.toVString(), description = "Cấu hình sử dụng QR-Code", value = new PELBETOR.Entity.PAY.QR.Option().ToJsonNewtonSerialize() });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.pay_pos_option.toVString(), description = "Cấu hình sử dụng máy quét POS", value = new PELBETOR.Entity.PAY.POS.Option().ToJsonNewtonSerialize() });
                    // CreateBy is set to "coderun" to mark the options object as seeded from this
                    // table's defaults.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.pay_viettin_thekb.toVString(), description = "Cấu hình Thẻ khám bệnh", value = new PELBETOR.PAY.EvsaVio.Hos.Option() { CreateBy = "coderun" }.ToJsonNewtonSerialize() });
                    // An empty default still gets a row inserted; getCode then returns "" for it
                    // on every call, because its second query finds the row.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.hrm_menu_visible.toVString(), description = "Cấu hình menu HRM", value = "" });

                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.option_misa_amis.toVString(), description = "Cấu hình kết nối tới Misa.Amis", value = new PELBETOR.Entity.Misa.Amis.Option().ToJsonNewtonSerialize() });

                    // This entry uses a literal code and an empty JSON object as its value;
                    // getCode(v_coderun.MabvIsUsePrivateCodeBy) finds it only if the enum member's
                    // text equals this literal.
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = "MabvIsUsePrivateCodeBy", description = "Cấu hình mã hóa các chức năng riêng từng khách hàng", value = "{}" });
                    m_lstCodeRun.Add(new PELBETOR.Entity.current.coderun() { code = v_coderun.badt.toVString(), description = "Cấu hình chức năng đối với bệnh án điện tử", value = new PELBETOR.Entity.BADT.Option().ToJsonNewtonSerialize() });
                }
                // Members such as kxd and qrcode_qrListener have no entry here, so getCode never
                // seeds a row for them.
                return m_lstCodeRun;
            }
        }

        /// <summary>
        /// Set once ClsDBStruc.Check succeeds, so the structure check runs at most once per process
        /// unless it throws.
        /// </summary>
        private static bool m_checkStruc = false;

        /// <summary>
        /// Ensures the database table matches the coderun entity before getCode reads from it.
        /// </summary>
        private static void checkStruc()
        {
            try
            {
                // The flag is set only after Check returns, so a failed check is retried on the
                // next call.
                if (m_checkStruc.IsFasle())
                {
                    ClsDBStruc.Check(typeof(PELBETOR.Entity.current.coderun));
                    m_checkStruc = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrows wrapped with the current method so the failure records where it
                // happened.
                throw ex.newException(new StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Member names are turned into code keys with toVString, so renaming a member changes the
        /// key it reads and the default it matches.
        /// </summary>
        [Serializable]
        public enum v_coderun
        {
            /// <summary>
            /// kxd has no default entry, so getCode returns an empty string for it unless a row was
            /// stored by other means.
            /// </summary>
            kxd,
            printer_inphieu01_print_by_pagesettings,
            fees_hddt_vnpt_mabvbh,
            obvolio_IN14EC16EA05GL76NA89_012018_2,
            check_status_sannhi_soctrang_1,
            obvolio_IN14EC16EA05GL76NA89_022018_0,
            obvolio_IN14EC16EA05GL76NA89_022018_2,
            hddt_vnpt_update_thuchi,
            hddt_viettel_send_portal_when_save_vienphi,
            hddt_viettel_send_portal_when_save_nhathuoc,
            hddt_viettel_thucthu_must_send_portal_nhathuoc,
            hddt_viettel_invoice_item_nhathuoc,
            hddt_viettel_vatnhap_from_dmkho_nhathuoc,
            obvolio_IN14EC16EA05GL76NA89_032018_0,
            hddt_norvira_option,
            hos_quality_tv,
            hddt_vnpt_option,
            option_print_invoice_fees,
            option_print_phieuthu_quatavo_mauthuphi_giongmaubh_fees,
            option_roleuser_hddt,
            option_smsclient_obvolio,
            send_dulieubandau_lorrinor,
            hddt_viettel_option,
            admin_warning_replication,
            services_send_dataLorrinor_hangngay,
            printer_outtv_option,
            printer_bk6556_option,
            dmcls_option_macls_byt,
            optionOnModuleFees,
            EOptionBHXH,
            EOptionDQG,
            EGetAccountDQG,
            option_smscenter,
            fees_feature_use_vienphinhathuoc,
            fees_feature_use_gomhoadonvabienlai,
            hrm_OptionWiseEyeOn39,
            hddt_easyInvoice_option,
            hddt_Viettak_option,
            fees_feature_use_tonghopchiphi,
            hosquality_option,
            printer_option,
            hddt_allhisoption,
            hddt_InvoiceLyDo,
            dqg_chonnhieukho,
            smscenter_token,
            pay_qrcode_option,
            pay_pos_option,
            pay_viettin_thekb,
            hrm_menu_visible,
            /// <summary>
            /// qrcode_qrListener is declared here but has no entry in lstCodeRun, so reading it
            /// through getCode never inserts a default.
            /// </summary>
            qrcode_qrListener,
            option_misa_amis,
            MabvIsUsePrivateCodeBy,
            badt,
        }

        /// <summary>
        /// Returns the stored value for the enum's code, inserting the built-in default when no row
        /// exists. Example on an empty table:
        /// getCode(hddt_viettel_thucthu_must_send_portal_nhathuoc) finds no value and no row,
        /// inserts the "200000" default and returns "200000"; the next call reads "200000" straight
        /// from the first query.
        /// </summary>
        public static string getCode(v_coderun enumCodeRun)
        {
            try
            {
                // Runs before any query so a missing or outdated table is handled first.
                checkStruc();

                // Only code is set; the entity serves as the filter source for the generated
                // SELECT statements.
                PELBETOR.Entity.current.coderun entity = new PELBETOR.Entity.current.coderun() { code = enumCodeRun.toVString() };
                // The first query selects the value field filtered on code with an equality
                // comparison, so code matching here depends on the exact text that toVString
                // produces.
                string sql = PELBETOR.SQLPg.GenerateSelect.CreateSQLSelectOfFieldsByFields(entity, v_Compare.Equal, v_Datetime.ngay, v_Coalesce.Empty, O2.OfParaName<PELBETOR.Entity.current.coderun>(entity, x => new { value = x.value }), O2.OfParaName<PELBETOR.Entity.current.coderun>(entity, x => new { code = x.code }));
                string value = CmdPgSQL.GetString(sql);
                // An empty result means either that the row is missing or that its stored value is
                // empty; the next query tells these apart.
                if (value.IsEmpty())
                {
                    // Selects the code column itself, so a non-empty result proves the row exists
                    // even when its value is empty.
                    sql = PELBETOR.SQLPg.GenerateSelect.CreateSQLSelectOfFieldsByFields(entity, v_Compare.Equal, v_Datetime.ngay, v_Coalesce.Empty, O2.OfParaName<PELBETOR.Entity.current.coderun>(entity, x => new { code = x.code }), O2.OfParaName<PELBETOR.Entity.current.coderun>(entity, x => new { code = x.code }));
                    // Only a truly missing row reaches the seeding step; a row whose value is
                    // empty is left alone and "" is returned.
                    if (CmdPgSQL.GetString(sql).IsEmpty())
                    {
                        // Looks up the default by code; forceEqual is the matching rule, so the
                        // default list and the database may differ in how they compare codes.
                        PELBETOR.Entity.current.coderun newItem = lstCodeRun.Where(x => x.code.forceEqual(enumCodeRun.toVString())).FirstOrNew();
                        // When no default matches, the returned item has no code and nothing is
                        // inserted, so the method returns the empty value.
                        if (newItem.code.IsNotEmpty())
                        {
                            // Inserts the whole default entry, description included, so later
                            // calls find the row in the first query.
                            CmdSQL.ExcuteCMDInsert(newItem);
                            value = newItem.value;
                        }
                    }
                }

                // Returns "" when the code has neither a stored value nor a default.
                return value;
            }
            catch (Exception ex)
            {
                // The enum argument is attached to the wrapped exception so the failing code is
                // known.
                throw ex.newException(new StackFrame().GetMethod(), new object[] { enumCodeRun });
            }
        }

        /// <summary>
        /// Reads a value by any code text, matching case-insensitively and taking one row; it runs
        /// no structure check and inserts no default, so a missing row yields whatever GetString
        /// returns for no result.
        /// </summary>
        public static string getCode(string coderun)
        {
            string sql = "";
            sql += " SELECT {0} FROM {1} ".toVFormat("value", O.OfTable(PELBETOR.Entity.currentObj.coderun));
            // Both sides are upper-cased, so "Badt" and "badt" read the same row; LIMIT 1 picks
            // one arbitrary row if several differ only in case.
            sql += " WHERE UPPER({0})=UPPER({1}) LIMIT 1; ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.code), coderun.toVString().toPgVAR());
            string value = CmdPgSQL.GetString(sql);
            return value;
        }

        /// <summary>
        /// Updates the value of an existing row only; if the code has no row yet, nothing is
        /// written, so call getCode first to seed it.
        /// </summary>
        public static void setCode(v_coderun enumCodeRun, string value)
        {
            string sql = "";
            sql += " UPDATE {0} ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.coderun));
            sql += " SET {0}={1} ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.value), value.toPgVAR());
            // Matches the code exactly, unlike the case-insensitive string read and delete.
            sql += " WHERE {0}={1} ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.code), enumCodeRun.toVString().toPgVAR());
            CmdPgSQL.ExecuteSQLReturn(sql);
        }

        /// <summary>
        /// Upsert by code text: updates the value, and when no row changed, inserts a new row with
        /// this code and value.
        /// </summary>
        public static void setCode(string coderun, string value)
        {
            string sql = "";
            sql += " UPDATE {0} ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.coderun));
            sql += " SET {0}={1} ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.value), value.toPgVAR());
            sql += " WHERE {0}={1} ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.code), coderun.toPgVAR());
            // The affected-row count decides whether the insert below is needed.
            int result = CmdPgSQL.ExecuteSQLReturn(sql);
            // A count of zero means no row has this exact code text, so a code differing only in
            // case from a stored one gets a second row.
            if (result <= 0)
            {
                // The new row has only code and value set, so its description stays at the
                // entity's default.
                PELBETOR.Entity.current.coderun entity = new PELBETOR.Entity.current.coderun() { code = coderun.toVString(), value = value };
                CmdPgSQL.ExecuteSQL(GenerateInsert.CreateSQLInsertAllFields(entity), null);
            }
        }

        /// <summary>
        /// Deletes rows whose code equals the enum's text exactly; a later getCode call then seeds
        /// the default again.
        /// </summary>
        public static void delCode(v_coderun enumCodeRun)
        {
            string sql = "";
            sql += " DELETE FROM {0} ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.coderun));
            sql += " WHERE {0}={1} ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.code), enumCodeRun.toVString().toPgVAR());
            CmdPgSQL.ExecuteSQL(sql, null);
        }

        /// <summary>
        /// Deletes by code text, case-insensitively, so every row whose code differs only in case
        /// is removed.
        /// </summary>
        public static void delCode(string coderun)
        {
            string sql = "";
            sql += " DELETE FROM {0} ".toVFormat(O.OfTable(PELBETOR.Entity.currentObj.coderun));
            // Upper-casing both sides widens the match compared with delCode(v_coderun), which
            // compares exactly.
            sql += " WHERE UPPER({0})=UPPER({1}) ".toVFormat(O2.OfName<PELBETOR.Entity.current.coderun>(PELBETOR.Entity.currentObj.coderun, x => x.code), coderun.toVString().toPgVAR());
            CmdPgSQL.ExecuteSQL(sql, null);
        }
    }
}
