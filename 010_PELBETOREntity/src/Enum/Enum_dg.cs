/*
 * Turns configuration enum values into Vietnamese display labels, one static method per enum,
 * covering billing, drug-store and electronic-invoice settings. Each method is a single switch
 * over its argument with no shared state, so the methods can be called in any order and
 * independently of each other. A value the switch does not list, such as an integer cast to the
 * enum that matches no member, falls through to a fallback label instead of throwing. That
 * fallback is an empty string in some methods and the text "Chưa xác định" in others, so callers
 * cannot test for one common sentinel across all methods.
 */
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.HosFees.Hddt;
using System;

namespace PELBETOR.Entity.Enum
{
    /// <summary>
    /// Holds only stateless mappings. When a member is added to one of these enums, it needs a
    /// matching case here, or it will be shown with the method's fallback label.
    /// </summary>
    public static class Enum_dg
    {
        /// <summary>
        /// Maps the four visit kinds to labels. Any other value yields an empty string; for
        /// example, (v_LoaiKCB)99 returns "" rather than raising an error.
        /// </summary>
        public static string v_LoaiKCB_dg(v_LoaiKCB vLoaiKCB)
        {
            switch (vLoaiKCB)
            {
                case v_LoaiKCB.NgoaiTru:
                    return "Ngoại trú";
                case v_LoaiKCB.NoiTru:
                    return "Nội trú";
                case v_LoaiKCB.BANgoaiTru:
                    return "BA Ngoại trú";
                case v_LoaiKCB.TatCa:
                    return "Tất cả";
                // An empty-string fallback, unlike most invoice methods below, which return "Chưa
                // xác định".
                default:
                    return "";
            }
        }
        /// <summary>
        /// Three sending moments are listed: when the receipt is saved, when it is printed, or
        /// manually through a separate function. Unlike v_LoaiKCB_dg, an unlisted value returns
        /// "Chưa xác định" through the default branch.
        /// </summary>
        public static string v_SendInv_dg(v_SendInv vSendInv)
        {
            switch (vSendInv)
            {
                case v_SendInv.WhenSaveThuchi:
                    return "Gửi khi lập phiếu thu";
                case v_SendInv.WhenPrintThuchi:
                    return "Gửi khi in phiếu thu";
                case v_SendInv.SendActiveByUser:
                    return "Gửi thủ công (Sử dụng chức năng riêng để gửi)";
                default:
                    return "Chưa xác định";
            }
        }

        /// <summary>
        /// Only Always and GetWhenExpired are listed. With no default branch, any other value
        /// leaves the switch and reaches the return after it.
        /// </summary>
        public static string v_GetTokenVat_dg(v_GetTokenVat vGetTokenVat)
        {
            switch (vGetTokenVat)
            {
                case v_GetTokenVat.Always:
                    return "Luôn luôn lấy token mới";
                case v_GetTokenVat.GetWhenExpired:
                    return "Lấy token mới khi hết hạn";
            }
            // Reached for every value not matched above, so the method always returns a string.
            return "Chưa xác định";
        }
        /// <summary>
        /// Labels say which date the setting is applied by: the order date, the discharge date or
        /// the admission date. Unlisted values give "".
        /// </summary>
        public static string v_LoaiNgayApDungToString(v_LoaiNgayApDung vLoaiNgayApDung)
        {
            switch (vLoaiNgayApDung)
            {
                case v_LoaiNgayApDung.TheoNgaychidinh:
                    return "Theo ngày chỉ định";
                case v_LoaiNgayApDung.TheoNgayravien:
                    return "Theo ngày ra viện";
                case v_LoaiNgayApDung.TheoNgayvaovien:
                    return "Theo ngày vào viện";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Each label quotes, in square brackets, the column name that matches the enum member,
        /// e.g. macls_byt_qd7603 for the option tied to decision 7603.
        /// </summary>
        public static string v_ColValueToString(v_ColValue vColValue)
        {
            switch (vColValue)
            {
                case v_ColValue.macls_byt:
                    return "Mặc định (Lấy cột Mã BYT [macls_byt])";
                case v_ColValue.macls_byt_qd7603:
                    return "Theo Quyết định 7603 (Lấy cột Mã BYT QĐ7603 [macls_byt_qd7603])";
            }
            // Fallback for any value other than the two listed members.
            return "";
        }
        /// <summary>
        /// The parameter type is written relative to the current namespace, so Enum.HosFees here
        /// resolves to PELBETOR.Entity.Enum.HosFees.
        /// </summary>
        public static string v_SoleOnTongHopDVToString(Enum.HosFees.v_SoleOnTongHopDV vSoleOnTongHopDV)
        {
            // None is labelled as showing no decimal places and MotSole as showing one decimal
            // place; any other value returns "".
            switch (vSoleOnTongHopDV)
            {
                case Enum.HosFees.v_SoleOnTongHopDV.None:
                    return "Mặc định (Không số lẻ)";
                case Enum.HosFees.v_SoleOnTongHopDV.MotSole:
                    return "Thể hiện 1 số lẻ";
            }
            return "";
        }
        /// <summary>
        /// Chooses how the receipt kind for a service is decided: by the catalogue, or by the
        /// collect-service function together with the receipt-type choice on the free-collection
        /// form. Unlisted values give "".
        /// </summary>
        public static string v_LoaibldvToString(Enum.HosFees.v_Loaibldv vLoaibldv)
        {
            switch (vLoaibldv)
            {
                case Enum.HosFees.v_Loaibldv.TheoDmquyenbl:
                    return "Theo danh mục";
                case Enum.HosFees.v_Loaibldv.TheoBtnThudich_RdBienlai:
                    return "Theo chức năng thu dịch vụ (Form thu phí) và loại biên lai (Form thu tự do)";

            }
            return "";
        }
        /// <summary>
        /// A plain use/don't-use pair whose fallback is an empty string, not "Chưa xác định".
        /// </summary>
        public static string v_TutrucNhathuocToString(Enum.HosFees.v_TutrucNhathuoc vTutrucNhathuoc)
        {
            switch (vTutrucNhathuoc)
            {
                case Enum.HosFees.v_TutrucNhathuoc.NotUse:
                    return "Không sử dụng";
                case Enum.HosFees.v_TutrucNhathuoc.Use:
                    return "Sử dụng";

            }
            return "";
        }
        /// <summary>
        /// Labels separate taxable from non-taxable cost types, with the key words written in
        /// capitals. Unlisted values give "".
        /// </summary>
        public static string v_LoaibldvThuocNTToString(Enum.HosFees.v_LoaibldvThuocNT vLoaibldvThuocNT)
        {
            switch (vLoaibldvThuocNT)
            {
                case Enum.HosFees.v_LoaibldvThuocNT.ChiuThue:
                    return "Thuộc dạng chi phí CÓ CHỊU THUẾ";
                case Enum.HosFees.v_LoaibldvThuocNT.KhongChiuThue:
                    return "Thuộc dạng chi phí KHÔNG CHỊU THUẾ";

            }
            return "";
        }
        /// <summary>
        /// The parameter has the same name as its enum, but the case labels are written with the
        /// Enum.HosFees prefix, so they refer to the type and not the parameter.
        /// </summary>
        public static string v_BKBienLaiThehienUserAndKhoaDieutriToString(Enum.HosFees.v_BKBienLaiThehienUserAndKhoaDieutri v_BKBienLaiThehienUserAndKhoaDieutri)
        {
            switch (v_BKBienLaiThehienUserAndKhoaDieutri)
            {
                case Enum.HosFees.v_BKBienLaiThehienUserAndKhoaDieutri.Co:
                    return "Có thể hiện";
                case Enum.HosFees.v_BKBienLaiThehienUserAndKhoaDieutri.Khong:
                    return "Không thể hiện";
            }
            return "";
        }
        /// <summary>
        /// The parameter shares its name with the enum. C# lets v_PrintInvoice.Phieuthu in the
        /// cases bind to the enum member because the parameter's type is that same-named enum. If
        /// the parameter type changed, those case labels would stop compiling.
        /// </summary>
        public static string v_PrintInvoiceToString(v_PrintInvoice v_PrintInvoice)
        {
            // Three print targets: the receipt, the portal invoice as PDF, or the portal invoice
            // as HTML, whose label calls it faster than PDF.
            switch (v_PrintInvoice)
            {
                case v_PrintInvoice.Phieuthu:
                    return "In phiếu thu";
                case v_PrintInvoice.HoadonOnPortalPdf:
                    return "In hóa đơn trên cổng dạng Pdf";
                case v_PrintInvoice.HoadonOnPortalHtml:
                    return "In hóa đơn trên cổng dạng Html (tốc độ nhanh hơn Pdf)";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Direct printing uses the default printer; ShowDialog lets the user pick a printer and
        /// page count. Unlisted values give "".
        /// </summary>
        public static string v_PrintDirectToString(v_PrintDirect v_PrintDirect)
        {
            switch (v_PrintDirect)
            {
                case v_PrintDirect.Direct:
                    return "Trực tiếp bằng máy in mặc định";
                case v_PrintDirect.ShowDialog:
                    return "Tùy chọn máy in và số trang in";
            }
            return "";
        }
        /// <summary>
        /// The case labels use the fully qualified enum name while the parameter type uses the
        /// imported short name; both refer to the same type through the
        /// PELBETOR.Entity.HosFees.Hddt using directive.
        /// </summary>
        public static string v_SendOK_UpdateThuchiAsPortalToString(v_SendOK_UpdateThuchiAsPortal vSendOK_UpdateThuchiAsPortal)
        {
            switch (vSendOK_UpdateThuchiAsPortal)
            {
                // Co's label lists the four receipt fields that are written back after a
                // successful send: invoice number, book, symbol and issue date.
                case PELBETOR.Entity.HosFees.Hddt.v_SendOK_UpdateThuchiAsPortal.Co:
                    return "Cập nhật lại giá trị trên MIRORIA.Hospital [Số hóa đơn, Quyển, Ký hiệu, Ngày lập]";
                case PELBETOR.Entity.HosFees.Hddt.v_SendOK_UpdateThuchiAsPortal.Khong:
                    return "Không cập nhật giá trị ";
            }
            // Unlike the print methods above, this fallback is "Chưa xác định".
            return "Chưa xác định";
        }
        /// <summary>
        /// Picks which account is recorded as the invoice creator: none, the account that made the
        /// receipt, or the account logged in when the invoice is sent.
        /// </summary>
        public static string v_UserCreateInvoiceToString(v_UserCreateInvoice v_UserCreateInvoice)
        {
            switch (v_UserCreateInvoice)
            {
                case v_UserCreateInvoice.NotUse:
                    return "Không sử dụng";
                case v_UserCreateInvoice.UserCreateThuchi:
                    return "Dùng tài khoản lập phiếu thu trên HIS";
                case v_UserCreateInvoice.UserSendInvoice:
                    return "Dùng tài khoản gửi phiếu phiếu thu lên Portal (tài khoản đăng nhập lúc gửi hóa đơn)";
                default:
                    return "Chưa xác định";
            }
        }
        /// <summary>
        /// The labels describe where the creation time comes from, an outside time source or the
        /// local server clock, rather than repeating the member names UnixTime and CSharpTime.
        /// </summary>
        public static string v_TimeFormatViettelToString(v_TimeFormatViettel v_TimeFormatViettel)
        {
            switch (v_TimeFormatViettel)
            {
                case v_TimeFormatViettel.UnixTime:
                    return "Sử dụng giờ lập theo Google";
                case v_TimeFormatViettel.CSharpTime:
                    return "Sử dụng giờ lập theo máy chủ tại đơn vị";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Three choices for sending the birth year. CoLoaiKH_Khac1 sends it only for receipts
        /// whose customer type is not a company or business.
        /// </summary>
        public static string v_SendNamSinhViettelToString(v_SendNamSinhViettel v_SendNamSinhViettel)
        {
            switch (v_SendNamSinhViettel)
            {
                case v_SendNamSinhViettel.Co:
                    return "Có truyền";
                case v_SendNamSinhViettel.Khong:
                    return "Không truyền";
                case v_SendNamSinhViettel.CoLoaiKH_Khac1:
                    return "Có truyền (chỉ áp dụng loại phiếu thu không thuộc loại Công ty, doanh nghiệp)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Co and Khong are not symmetric here: Co shows a bare "Có" while Khong shows "Không sử
        /// dụng".
        /// </summary>
        public static string v_ThuesuatTheoDmQuyenblToString(Enum.HosFees.v_ThuesuatTheoDmQuyenbl vThuesuatTheoDmQuyenbl)
        {
            switch (vThuesuatTheoDmQuyenbl)
            {
                case Enum.HosFees.v_ThuesuatTheoDmQuyenbl.Co:
                    return "Có";
                case Enum.HosFees.v_ThuesuatTheoDmQuyenbl.Khong:
                    return "Không sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Parameter and case labels use the fully qualified type, which is the same enum the
        /// imported namespace would resolve to.
        /// </summary>
        public static string v_SendKyhieuQuyenHoadonToString(PELBETOR.Entity.HosFees.Hddt.v_SendKyhieuQuyenHoadon v_SendKyhieuQuyenHoadon)
        {
            switch (v_SendKyhieuQuyenHoadon)
            {
                // Chooses where the invoice symbol and book come from: the shared configuration or
                // the receipt the user created.
                case PELBETOR.Entity.HosFees.Hddt.v_SendKyhieuQuyenHoadon.UseByOption:
                    return "Sử dụng theo cấu hình chung";
                case PELBETOR.Entity.HosFees.Hddt.v_SendKyhieuQuyenHoadon.UseByPhieuthuInThuchi:
                    return "Sử dụng theo phiếu thu người dùng đã lập";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Whether self-printed receipts are used; any other value returns "Chưa xác định".
        /// </summary>
        public static string v_UsePhieuthutuinToString(PELBETOR.Entity.HosFees.Hddt.v_UsePhieuthutuin v_UsePhieuthutuin)
        {
            switch (v_UsePhieuthutuin)
            {
                case PELBETOR.Entity.HosFees.Hddt.v_UsePhieuthutuin.Co:
                    return "Sử dụng phiếu thu tự in";
                case PELBETOR.Entity.HosFees.Hddt.v_UsePhieuthutuin.Khong:
                    return "Không sử dụng phiếu thu tự in";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Whether detail invoices are created for the non-insurance part; only Co and Khong are
        /// listed.
        /// </summary>
        public static string v_UseCreateDetailInvoiceKhongBHYTToString(v_UseCreateDetailInvoiceKhongBHYT v_UseCreateDetailInvoiceKhongBHYT)
        {
            switch (v_UseCreateDetailInvoiceKhongBHYT)
            {
                case v_UseCreateDetailInvoiceKhongBHYT.Co:
                    return "Sử dụng";
                case v_UseCreateDetailInvoiceKhongBHYT.Khong:
                    return "Không sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The parameter name differs from the enum name, so the case labels refer to the type
        /// directly and need no name-resolution rule.
        /// </summary>
        public static string v_UsePhieuthutuinNhathuocToString(v_UsePhieuthutuinNhathuoc v_UseHddtNhathuoc)
        {
            switch (v_UseHddtNhathuoc)
            {
                case v_UsePhieuthutuinNhathuoc.Co:
                    return "Sử dụng";
                case v_UsePhieuthutuinNhathuoc.Khong:
                    return "Không sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// CaHai means both sync modes, by system date and by document date, are offered together.
        /// </summary>
        public static string v_ShowButtonSyncCuoiNgayToString(v_ShowButtonSyncCuoiNgay v_ShowButtonSyncCuoiNgay)
        {
            switch (v_ShowButtonSyncCuoiNgay)
            {
                case v_ShowButtonSyncCuoiNgay.ByDateSYS:
                    return "Thực hiện đồng bộ theo ngày hệ thống";
                case v_ShowButtonSyncCuoiNgay.ByNgayctThuchi:
                    return "Thực hiện đồng bộ theo ngày chứng từ";
                case v_ShowButtonSyncCuoiNgay.CaHai:
                    return "Cả hai chức năng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Whether internal receipts are pushed to the electronic invoice portal.
        /// </summary>
        public static string v_PhieuthuNoiBoSendHddtToString(v_PhieuthuNoiBoSendHddt v_PhieuthuNoiBoSendHddt)
        {
            switch (v_PhieuthuNoiBoSendHddt)
            {
                case v_PhieuthuNoiBoSendHddt.Co:
                    return "Có đưa lên cổng hóa đơn điện tử";
                case v_PhieuthuNoiBoSendHddt.Khong:
                    return "Không đưa lên cổng hóa đơn điện tử";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The braces in these labels are literal text, because the strings are not interpolated.
        /// ByMabnMakb's label shows the two codes joined by a dot. Passing these labels as a format
        /// string to string.Format would treat {mabn} as a placeholder.
        /// </summary>
        public static string v_SendMabenhnhanToString(v_SendMabenhnhan v_SendMabenhnhan)
        {
            switch (v_SendMabenhnhan)
            {
                case v_SendMabenhnhan.ByMabn:
                    return "Truyền mã số bệnh nhân ({mabn})";
                case v_SendMabenhnhan.ByMakb:
                    return "Truyền mã số khám bệnh ({makb})";
                case v_SendMabenhnhan.ByMabnMakb:
                    return "Truyền mã số bệnh nhân và mã khám bệnh ({mabn}.{makb})";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The first member is labelled as no configuration and falls back to a named template. The
        /// other three choose how invoice detail lines are built: the collection reason as a single
        /// line, per-item lines with one common VAT rate, or per-item lines with the VAT entered in
        /// the drug catalogue.
        /// </summary>
        public static string v_NhathuocOptionInvoiceToString(v_NhathuocOptionInvoice v_NhathuocOptionInvoice)
        {
            switch (v_NhathuocOptionInvoice)
            {
                case v_NhathuocOptionInvoice.NoUseHoahao:
                    return "Không cấu hình (Sử dụng BV Bình An Mẫu)";
                case v_NhathuocOptionInvoice.UseNoDetail:
                    return "Sử dụng lý do thu làm một dòng chi tiết hóa đơn";
                case v_NhathuocOptionInvoice.UseDetailByCommonVat:
                    return "Chi tiết hàng hóa với VAT chung";
                case v_NhathuocOptionInvoice.UseDetailByVatDmthuoc:
                    return "Chi tiết hàng hóa với VAT nhập trên danh mục thuốc";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Five retrieval forms: HTML in-app, an HTML file opened in a browser, a lookup URL opened
        /// in a browser, PDF, or the PDF representation copy.
        /// </summary>
        public static string v_TypeDownloadInvoiceToString(v_TypeDownloadInvoice v_TypeDownloadInvoice)
        {
            switch (v_TypeDownloadInvoice)
            {
                case v_TypeDownloadInvoice.ByHtml:
                    return "In hóa đơn dạng Html";
                case v_TypeDownloadInvoice.ByOpenHtmlFile:
                    return "In hóa đơn dạng Html (Mở html bằng trình duyệt web)";
                case v_TypeDownloadInvoice.ByOpenUrl:
                    return "Mở trình duyệt web tra cứu hóa đơn";
                case v_TypeDownloadInvoice.ByPdf:
                    return "In hóa đơn dạng Pdf";
                case v_TypeDownloadInvoice.ByPdfRepresentation:
                    return "In hóa đơn dạng Pdf (Bản thể hiện)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Separator used in the amount text of the collection reason; the comma is labelled as the
        /// default.
        /// </summary>
        public static string v_PhanCachSoTienLydothuToString(v_PhanCachSoTienLydothu v_PhanCachSoTienLydothu)
        {
            switch (v_PhanCachSoTienLydothu)
            {
                case v_PhanCachSoTienLydothu.DauPhay:
                    return "Dấu phẩy (mặc định)";
                case v_PhanCachSoTienLydothu.DauCham:
                    return "Dấu chấm";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// As with the print method above, the parameter's name matches its enum, so the case
        /// labels rely on the same C# rule that resolves a name shared by a parameter and its type.
        /// </summary>
        public static string V_KindDetailInvoiceToString(V_KindDetailInvoice V_KindDetailInvoice)
        {
            // NoUse disables detail lines. The other two members give a line per lab test or drug
            // item, or one line per cost warehouse group.
            switch (V_KindDetailInvoice)
            {
                case V_KindDetailInvoice.NoUse:
                    return "Không sử dụng";
                case V_KindDetailInvoice.CoByChitietClsThuoc:
                    return "Sử dụng (Chi tiết theo từng mặt hàng Cls, Thuốc)";
                case V_KindDetailInvoice.CoByGrouptheoKho:
                    return "Sử dụng (Chi tiết theo loại KHO chi phí)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Two create-and-print variants, plain PDF and PDF representation, plus NoUse.
        /// </summary>
        public static string v_CreateAndPrintInvoiceButtonToString(v_CreateAndPrintInvoiceButton V_CreateAndPrintInvoice)
        {
            switch (V_CreateAndPrintInvoice)
            {
                case v_CreateAndPrintInvoiceButton.NoUse:
                    return "Không sử dụng";
                case v_CreateAndPrintInvoiceButton.CreateAndPrintPdf:
                    return "Lập và in dạng pdf";
                case v_CreateAndPrintInvoiceButton.CreateAndPrintPdfRepresentation:
                    return "Lập và in dạng pdf bản thể hiện";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The labels tell the user that InMain blocks other actions until it finishes, while
        /// InBackground does not. The enum value itself only selects the label.
        /// </summary>
        public static string v_CreateAndPrintInvoiceButtonByProcessToString(v_CreateAndPrintInvoiceButtonByProcess v_CreateAndPrintInvoiceButtonByProcess)
        {
            switch (v_CreateAndPrintInvoiceButtonByProcess)
            {
                case v_CreateAndPrintInvoiceButtonByProcess.InMain:
                    return "Trong tiến trình chính (Phải chờ thực hiện xong, mới thực hiện thao tác khác)";
                case v_CreateAndPrintInvoiceButtonByProcess.InBackground:
                    return "Trong tiến trình phụ (Có thể thực hiện thao tác khác)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Khong's label notes that skipping the customer import makes invoice creation faster.
        /// </summary>
        public static string V_VNPTImportKhachhangToString(V_VNPTImportKhachhang V_VNPTImportKhachhang)
        {
            switch (V_VNPTImportKhachhang)
            {
                case V_VNPTImportKhachhang.Co:
                    return "Có sử dụng";
                case V_VNPTImportKhachhang.Khong:
                    return "Không sử dụng (Tốc độ lập hóa đơn nhanh hơn)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Five values for this service field: empty, the patient's age text, or the birth-year
        /// text. Each text form also has a variant limited to receipts whose customer type is not a
        /// company or business.
        /// </summary>
        public static string V_VNPTValueOfKindOfServiceToString(V_VNPTValueOfKindOfService V_VNPTValueOfKindOfService)
        {
            switch (V_VNPTValueOfKindOfService)
            {
                case V_VNPTValueOfKindOfService.Rong:
                    return "Giá trị rỗng";
                case V_VNPTValueOfKindOfService.ChuoiTuoi:
                    return "Truyền chuỗi tuổi bệnh nhân";
                case V_VNPTValueOfKindOfService.ChuoiNamsinh:
                    return "Truyền chuỗi năm bệnh nhân";
                case V_VNPTValueOfKindOfService.ChuoiTuoi_LoaiKH_Khac1:
                    return "Truyền chuỗi tuổi bệnh nhân (chỉ áp dụng loại phiếu thu không thuộc loại Công ty, doanh nghiệp)";
                case V_VNPTValueOfKindOfService.ChuoiNamsinh_LoaiKH_Khac1:
                    return "Truyền chuỗi năm bệnh nhân (chỉ áp dụng loại phiếu thu không thuộc loại Công ty, doanh nghiệp)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// A plain Co/Khong pair for the create-and-download option.
        /// </summary>
        public static string V_VAT_UseCreateAndDownloadInvToString(V_VAT_UseCreateAndDownloadInv V_VAT_UseCreateAndDownloadInv)
        {
            switch (V_VAT_UseCreateAndDownloadInv)
            {
                case V_VAT_UseCreateAndDownloadInv.Co:
                    return "Có sử dụng";
                case V_VAT_UseCreateAndDownloadInv.Khong:
                    return "Không sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Basic and BearerToken are labelled as the older basic method and the newer token method.
        /// </summary>
        public static string V_Viettel_KindAuthToString(V_Viettel_KindAuth V_Viettel_KindAuth)
        {
            switch (V_Viettel_KindAuth)
            {
                case V_Viettel_KindAuth.Basic:
                    return "Phương thức cơ bản [Phiên bản cũ 1.0]";
                case V_Viettel_KindAuth.BearerToken:
                    return "Phương thức Token [Phiên bản mới 2.0]";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Chooses whether the drug store shares the hospital's portal or uses a separate portal.
        /// </summary>
        public static string V_PortalNhaThuocToString(V_PortalNhaThuoc V_PortalNhaThuoc)
        {
            switch (V_PortalNhaThuoc)
            {
                case V_PortalNhaThuoc.SuDungChungBenhVien:
                    return "Sử dụng cùng một cổng portal";
                case V_PortalNhaThuoc.SuDungRiengPortalKhac:
                    return "Sử dụng trên portal riêng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// With Use, the label says free-collection receipts send the tax rate the user picks on
        /// the form.
        /// </summary>
        public static string V_Thutudo_ThuesuatToString(V_Thutudo_Thuesuat V_Thutudo_Thuesuat)
        {
            switch (V_Thutudo_Thuesuat)
            {
                case V_Thutudo_Thuesuat.NotUse:
                    return "Không sử dụng";
                case V_Thutudo_Thuesuat.Use:
                    return "Sử dụng (Phiếu thu tự do sẽ truyền thuế suất theo người dùng chọn trên form)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Three levels for deleting an invoice made under another account: allowed, allowed with a
        /// warning, or not allowed.
        /// </summary>
        public static string V_XoaHD_KhacTaiKhoanToString(V_XoaHD_KhacTaiKhoan V_XoaHD_KhacTaiKhoan)
        {
            switch (V_XoaHD_KhacTaiKhoan)
            {
                case V_XoaHD_KhacTaiKhoan.Chophep:
                    return "Được xóa";
                case V_XoaHD_KhacTaiKhoan.Canhbao:
                    return "Được xóa có cảnh báo";
                case V_XoaHD_KhacTaiKhoan.KhongChophep:
                    return "Không được xóa";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// A bare yes/no label pair; any other value returns "Chưa xác định".
        /// </summary>
        public static string V_Replace_Char_BHYTToString(V_Replace_Char_BHYT V_Replace_Char_BHYT)
        {
            switch (V_Replace_Char_BHYT)
            {
                case V_Replace_Char_BHYT.Co:
                    return "Có";
                case V_Replace_Char_BHYT.Khong:
                    return "Không";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// CoLoaiKH_Khac1 sends the patient's age only for receipts whose customer type is not a
        /// company or business.
        /// </summary>
        public static string V_VAT_SendTuoiBnToString(V_VAT_SendTuoiBn V_VAT_SendTuoiBn)
        {
            switch (V_VAT_SendTuoiBn)
            {
                case V_VAT_SendTuoiBn.Co:
                    return "Có";
                case V_VAT_SendTuoiBn.Khong:
                    return "Không";
                case V_VAT_SendTuoiBn.CoLoaiKH_Khac1:
                    return "Có, chỉ áp dụng phiếu thu không thuộc loại Công ty, doanh nghiệp";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Chooses whether the creator field carries the account name or the account holder's full
        /// name.
        /// </summary>
        public static string V_VAT_usernamecreatorToString(V_VAT_usernamecreator V_VAT_usernamecreator)
        {
            switch (V_VAT_usernamecreator)
            {
                case V_VAT_usernamecreator.Taikhoan:
                    return "Tài khoản";
                case V_VAT_usernamecreator.HotenTaikhoan:
                    return "Họ tên tài khoản";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// A bare yes/no label pair, like the one for the character-replacement setting above.
        /// </summary>
        public static string V_VAT_DetailLyDoThuongVaDichVuToString(V_VAT_DetailLyDoThuongVaDichVu V_VAT_DetailLyDoThuongVaDichVu)
        {
            switch (V_VAT_DetailLyDoThuongVaDichVu)
            {
                case V_VAT_DetailLyDoThuongVaDichVu.Co:
                    return "Có";
                case V_VAT_DetailLyDoThuongVaDichVu.Khong:
                    return "Không";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Use/NoUse pair for sending invoices from the drug-store fee form.
        /// </summary>
        public static string v_UseSendInv_Form_XFrmVPNhaThuocToString(v_UseSendInv_Form_XFrmVPNhaThuoc v_UseSendInv_Form_XFrmVPNhaThuoc)
        {
            switch (v_UseSendInv_Form_XFrmVPNhaThuoc)
            {
                case v_UseSendInv_Form_XFrmVPNhaThuoc.NoUse:
                    return "Không sử dụng";
                case v_UseSendInv_Form_XFrmVPNhaThuoc.Use:
                    return "Có sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The labels only say whether the product amount-to-total change is used. Khong is listed
        /// first here, but order in a switch does not affect the result.
        /// </summary>
        public static string V_VNPTChangeXMLProduct_AmoutToTotalToString(V_VNPTChangeXMLProduct_AmoutToTotal V_VNPTChangeXMLProduct_AmoutToTotal)
        {
            switch (V_VNPTChangeXMLProduct_AmoutToTotal)
            {
                case V_VNPTChangeXMLProduct_AmoutToTotal.Khong:
                    return "Không sử dụng";
                case V_VNPTChangeXMLProduct_AmoutToTotal.Co:
                    return "Có sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Whether the TT78 rules apply; only Khong and Co are listed.
        /// </summary>
        public static string V_VATApDungTT78ToString(V_VATApDungTT78 V_VATApDungTT78)
        {
            switch (V_VATApDungTT78)
            {
                case V_VATApDungTT78.Khong:
                    return "Không sử dụng";
                case V_VATApDungTT78.Co:
                    return "Có sử dụng";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// With Co, the label tells the user that a reason must be entered before a delete.
        /// </summary>
        public static string V_NhapLyDoXoaToString(V_NhapLyDoXoa V_NhapLyDoXoa)
        {
            switch (V_NhapLyDoXoa)
            {
                case V_NhapLyDoXoa.Khong:
                    return "Không sử dụng";
                case V_NhapLyDoXoa.Co:
                    return "Có sử dụng, phải nhập lý do khi thực hiện xóa";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// ImportAndPublishInvMTT32 is labelled as the cash-register invoice type with the MTT32
        /// tag. The similarly named method below uses the same member names but shows only MTT.
        /// </summary>
        public static string V_VNPTImportAndPublishInvToString(V_VNPTImportAndPublishInv V_VNPTImportAndPublishInv)
        {
            switch (V_VNPTImportAndPublishInv)
            {
                case V_VNPTImportAndPublishInv.ImportAndPublishInv:
                    return "Bình thường";
                case V_VNPTImportAndPublishInv.ImportAndPublishInvMTT32:
                    return "HĐĐT giành cho Máy tính tiền (MTT32)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The labels answer a yes/no question rather than naming the members: BinhThuong shows
        /// "Không" and Nhap shows "Có".
        /// </summary>
        public static string V_VNPTLoaiHDToString(V_VNPTLoaiHD V_VNPTLoaiHD)
        {
            switch (V_VNPTLoaiHD)
            {
                case V_VNPTLoaiHD.BinhThuong:
                    return "Không";
                case V_VNPTLoaiHD.Nhap:
                    return "Có";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Same member names as the import-and-publish method above, but ImportAndPublishInvMTT32
        /// is labelled MTT without the 32.
        /// </summary>
        public static string V_VATImportAndPublishInvToString(V_VATImportAndPublishInv V_VATImportAndPublishInv)
        {
            switch (V_VATImportAndPublishInv)
            {
                case V_VATImportAndPublishInv.ImportAndPublishInv:
                    return "Bình thường";
                case V_VATImportAndPublishInv.ImportAndPublishInvMTT32:
                    return "HĐĐT giành cho Máy tính tiền (MTT)";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// The two invoice kinds that can be created: a sales invoice or a VAT invoice.
        /// </summary>
        public static string V_VATLoaiHDLapToString(PELBETOR.Entity.HosFees.Hddt.V_VATLoaiHDLap v_VATLoaiHDLap)
        {
            switch (v_VATLoaiHDLap)
            {
                case PELBETOR.Entity.HosFees.Hddt.V_VATLoaiHDLap.Sale:
                    return "Hoá đơn bán hàng";
                case PELBETOR.Entity.HosFees.Hddt.V_VATLoaiHDLap.GTGT:
                    return "Hoá đơn GTGT";
            }
            return "Chưa xác định";
        }
        /// <summary>
        /// Unlike the other methods, this one has no "To" in its name, so callers must use the name
        /// exactly as written. With Co, the ID card number is taken from the patient record
        /// automatically.
        /// </summary>
        public static string V_TuDongLayCCCDString(V_TuDongLayCCCD V_TuDongLayCCCD)
        {
            switch (V_TuDongLayCCCD)
            {
                case V_TuDongLayCCCD.Khong:
                    return "Không sử dụng";
                case V_TuDongLayCCCD.Co:
                    return "Tự động lấy CMND/CCCD từ thông tin bệnh nhân";
            }
            return "Chưa xác định";
        }
    }
}
