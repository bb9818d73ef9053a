/*
 * Serves named system settings kept in the PostgreSQL table current.system, backed by an in-memory
 * cache and a built-in table of default settings. Reads go through GetThamSo, which looks in three
 * places in order: the cached list lstThamSo, which is loaded whole on first access, then a
 * single-row database query, then the built-in defaults. A default that is found there is inserted
 * into the table before its value is returned. On first load, any stored description that differs
 * from the built-in text for the same exact name is rewritten in the database. ThemThamSo
 * reconciles the table by deleting a duplicate row when the duplicates agree on their value,
 * warning when they disagree, and inserting built-in settings that are still missing. All state is
 * static and shared process-wide, and failures are rethrown with added context text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using PELBETOR.Common.Gas;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.SQLPg;
using System.Windows.Forms;

namespace PELBETOR.Adapter
{
    /// <summary>
    /// Every member is static. Names are compared case-insensitively by the lookups, inserts,
    /// updates and duplicate checks. The description sync in lstThamSo is the exception: it uses
    /// exact-case dictionary keys.
    /// </summary>
    public class HOSSytem
    {

        #region Default

        /// <summary>
        /// Stays null until DefaultThamSo is first read. From then on it holds the same list for
        /// the life of the process.
        /// </summary>
        private static List<HOSIEntitySystem> _DefaultThamSo = null;

        /// <summary>
        /// Lazily builds the built-in settings list. Each entry passes a name, a multi-line
        /// description, a default value held as a string, the type Chuoi and a module tag. The
        /// names are unique even when case is ignored. ThemThamSo relies on this when it keys the
        /// list by lowercased name, and dicDefaultThamSo relies on it when it keys by exact name; a
        /// repeated name would make ToDictionary throw ArgumentException in both places.
        /// </summary>
        private static List<HOSIEntitySystem> DefaultThamSo
        {
            get
            {
                if (_DefaultThamSo == null)
                {
                    // These three locals are reused for every entry. Each block resets the
                    // description to "" before appending to it, so text never carries over from
                    // the previous entry. The constructor receives whatever the locals hold at the
                    // moment of each Add call.
                    var strTenTS = "";
                    var strDienGiai = "";
                    var objGiaTri = "";
                    _DefaultThamSo = new List<HOSIEntitySystem>();

                    strTenTS = "congdulieuBHXH.autoThangQT";
                    objGiaTri = "0";
                    strDienGiai = "";
                    // Each option line ends with AddEndNewLine, so the stored description shows
                    // one option per line. The closing " )" gets no trailing newline.
                    strDienGiai += "Cấu hình tự động tham số tháng quyết toán, năm quyết toán trên cổng giám định BHXH.(".AddEndNewLine();
                    strDienGiai += "     0: Không tự động không, mỗi tháng phải cấu hình lại tham số thangqt, namqt".AddEndNewLine();
                    strDienGiai += "     1: Tự động, lấy theo ngày làm việc hệ thống. VD: ngày làm việc 20/10/2016 thì thangqt=10, namqt = 2016".AddEndNewLine();
                    strDienGiai += " )";
                    // The first entry, for example, is stored with default "0" and the Admin
                    // module tag. If the table lacks this name, GetThamSo inserts it and returns
                    // "0".
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Admin));

                    strTenTS = "hoadon_inbangkechitiet";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép in bảng kê chi tiết phiếu thu sau khi in hóa đơn/biên lai (Tham số hoadontuin KHÁC 0).(".AddEndNewLine();
                    strDienGiai += "     0: Không cho phép".AddEndNewLine();
                    strDienGiai += "     1: Cho phép với tiền thuốc sẽ gom lại 1 dòng".AddEndNewLine();
                    strDienGiai += "     2: Cho phép với tiền thuốc in chi tiết theo từng mặt hàng".AddEndNewLine();
                    strDienGiai += "     3: In phiếu kết toán chi tiết".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "tamungtuin";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép cấu hình phiếu tạm ứng tự in .(".AddEndNewLine();
                    strDienGiai += "     0: Không cho phép".AddEndNewLine();
                    strDienGiai += "     1: Cho phép".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "lydothu_tiento_chiphiThuPhi";
                    // An empty default value is a real value, not a missing one. GetThamSo returns
                    // "" for it, exactly as it does for an unknown name after the warning.
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Chuỗi tiền tố phần chi phí Thu phí, % đồng chi trả BHYT trên lý do thu in trên biên lai, hóa đơn .(".AddEndNewLine();
                    strDienGiai += "     Rỗng: Mặc định (Chữ 'Thu phí')".AddEndNewLine();
                    strDienGiai += "     Ngược lại là chuỗi cấu hình. [Cần Thơ nên là DV KCB]".AddEndNewLine();
                    strDienGiai += "     Mô tả: Thu phí(XQ:58,000; GB:2,002,000;Thuốc&VTYT:104,558) + 20.00%BHYT(XQ:58,000; GB:2,002,000;)".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "lydothu_tiento_chiphiDichVu";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Chuỗi tiền tố phần chi phí dịch vụ, KCB theo yêu cầu trên lý do thu in trên biên lai, hóa đơn .(".AddEndNewLine();
                    strDienGiai += "     Rỗng: Mặc định (Chữ 'Chi phí dịch vụ')".AddEndNewLine();
                    strDienGiai += "     Ngược lại là chuỗi cấu hình. [Cần Thơ nên là DV KCB theo yêu cầu]".AddEndNewLine();
                    strDienGiai += "     Mô tả: Chi phí dịch vụ(GB:900,000)".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hoadontuin_khacmau";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép in hóa đơn khác mẫu nhau đối với loại chi phí thường và chi phí dịch vụ .(".AddEndNewLine();
                    strDienGiai += "     0: Mặc định (Chi phí thường và chi phí dịch vụ chung 1 mẫu)".AddEndNewLine();
                    strDienGiai += "     1: Chi phí thường và chi phí dịch vụ khác mẫu nhau".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "phieu01_cachghichiphi";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình cách thể hiện chi phí trên mẫu 01/BV đối với cột THÀNH TIỀN, QUỸ BHYT, KHÁC, NGƯỜI BỆNH .(".AddEndNewLine();
                    strDienGiai += " 0: Mặc định làm tròn đơn vị đồng.".AddEndNewLine();
                    strDienGiai += "    Và Dòng TỔNG nhóm chi phí và TỔNG CỘNG ghi BẰNG TỔNG các dòng chi phí chi tiết".AddEndNewLine();
                    strDienGiai += " 1: Ghi 2 số lẻ thập phân giống cổng giám định BHXH.".AddEndNewLine();
                    strDienGiai += "    Và Dòng tổng nhóm chi phí và tổng cộng ghi TỔNG các dòng chi phí chi tiết".AddEndNewLine();
                    strDienGiai += " 2: Làm tròn đơn vị đồng.".AddEndNewLine();
                    strDienGiai += "    Và Dòng tổng nhóm chi phí các dòng chi phí chi tiết)".AddEndNewLine();
                    strDienGiai += "    Và Dòng TỔNG CỘNG được tính lại dựa vào Tổng thành tiền và phần trăm đồng chi trả".AddEndNewLine();
                    strDienGiai += "    PS: Cộng các chi phí chi tiết sẽ không bằng dòng TỔNG CỘNG".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.TSChung));

                    // Like the other entries, the default value here is passed as a string, so any
                    // numeric meaning is left to the callers that parse it.
                    strTenTS = "mgdongchitracls";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Miễn giảm đồng chi trả BHYT chi phí thuộc Cận lâm sàng, dịch vụ trên phiếu thu viện phí .(".AddEndNewLine();
                    strDienGiai += "     0: Không sử dụng".AddEndNewLine();
                    strDienGiai += "     1: Sử dụng ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "vpnhathuoc_khocp";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mở rộng tham số thu tiền thuốc ngoại trú thuộc kho Nhà thuốc với cụ thể mã kho cấp phát. Chỉ có tác dụng khi [vpnhathuoc = 1].(".AddEndNewLine();
                    strDienGiai += "     Rỗng: Thu toàn bộ kho cấp phát thuộc nhà thuốc".AddEndNewLine();
                    strDienGiai += "     Khác rỗng: Mã kho cấp phát. Chỉ thấy những thuốc được xuất từ kho được cấu hình. ".AddEndNewLine();
                    strDienGiai += "                Ví dụ: 02 ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    // The account and password entries all default to empty strings. Each site
                    // supplies them through the giatri column, which this class returns verbatim.
                    strTenTS = "hddtvnpt.cadmin.username";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Tài khoản cadmin để sử dụng dịch vụ hóa đơn điện tử VNPT.".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtvnpt.cadmin.password";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mật khẩu cadmin để sử dụng sử dụng dịch vụ hóa đơn điện tử VNPT.".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtvnpt.ws.username";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Tài khoản Web services sử dụng dịch vụ hóa đơn điện tử VNPT.".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtvnpt.ws.password";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mật khẩu Web services để sử dụng dịch vụ hóa đơn điện tử VNPT.".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "congdulieuBHXH.cv4210";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình xml gửi lên cổng BHXH theo QUYẾT ĐỊNH 4210/QĐ-BYT .(".AddEndNewLine();
                    strDienGiai += "     0: Chưa áp dụng".AddEndNewLine();
                    strDienGiai += "     1: Áp dụng".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Admin));

                    strTenTS = "inphieuxuatkho.thuocd";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình in Thuốc,VTYT thuộc loại thuốc độc trên phiếu xuất kho .(".AddEndNewLine();
                    strDienGiai += "     0: In chung ".AddEndNewLine();
                    strDienGiai += "     1: In riêng ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Med));

                    strTenTS = "hinhthucthanhtoan_macdinh";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Giá trị mặc định hình thức thanh toán khi lập phiếu thu. (VD: Tiền mặt)";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "bcnghienht";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += " Báo cáo Nghiện/Hướng thần. Giá trị:(".AddEndNewLine();
                    strDienGiai += "     - 0: Theo thông tư 10/2010/TT-BYT và 11/2010/TT-BYT. ".AddEndNewLine();
                    strDienGiai += "     - 1: Theo thông tư 19/2014/TT-BYT. ".AddEndNewLine();
                    strDienGiai += "     - 2: Theo thông tư 20/2017/TT-BYT. ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Med));

                    strTenTS = "congdulieuBHXH.guitudong4210";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += " Chuẩn Xml khi gửi tự động lên cổng BHXH. Giá trị:(".AddEndNewLine();
                    strDienGiai += "     - 0: Theo Quyết định 917. ".AddEndNewLine();
                    strDienGiai += "     - 1: Theo Quyết định 4210. ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Admin));

                    strTenTS = "hddtviettel.sudung";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép sử dụng chức năng hóa đơn điện tử của Viettel khi lập phiếu thu.(".AddEndNewLine();
                    strDienGiai += "     0: Không ".AddEndNewLine();
                    strDienGiai += "     1: Có ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));
                    
                    strTenTS = "hddtviettel.taikhoan";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Tài khoản sử dụng hóa đơn điện tử nhà cung cấp Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.matkhau";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mật khẩu sử dụng hóa đơn điện tử nhà cung cấp Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.url";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Địa chỉ Web services nhà cung cấp Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.msthue";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mã số thuế đăng ký Web services nhà cung cấp Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.invoiceType";
                    // This entry and the template and series entries further down have non-empty
                    // defaults. These defaults are what GetThamSo inserts and returns the first
                    // time the name is asked for.
                    objGiaTri = "01GTKT";
                    strDienGiai = "";
                    strDienGiai += " Mã loại hóa đơn đang sử dụng và chỉ nhận các giá trị sau: 01GTKT, 02GTTT, 07KPTQ, 03XKNB, ".AddEndNewLine();
                    strDienGiai += " 04HGDL.tuân thủ theo quy định ký hiệu loại hóa đơn của Thông tư hướng dẫn thi ".AddEndNewLine();
                    strDienGiai += " hành nghị định số 51 / 2010 / NĐ - CP ".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.templateCode";
                    objGiaTri = "01GTKT0/001";
                    strDienGiai = "";
                    strDienGiai += " Mã mẫu hóa đơn, tuân thủ theo quy định ký hiệu mẫu hóa đơn của Thông tư hướng dẫn thi hành nghị định số 51 / 2010 / NĐ - CP".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.inhoadon";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép in hóa đơn điện tử trên form thu phí (".AddEndNewLine();
                    strDienGiai += "     0: Không ".AddEndNewLine();
                    strDienGiai += "     1: Có ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "tungoaitru.nhapvien";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cho phép lập tạm ứng ngoại trú khi bệnh nhân đã nhập viện.(".AddEndNewLine();
                    strDienGiai += "     0: Không ".AddEndNewLine();
                    strDienGiai += "     1: Có ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "nhathuoc.kiemtradathu";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình kiểm tra trạng thái đã thu tiền trước khi xuất kho.(".AddEndNewLine();
                    strDienGiai += "     0: Không kiểm tra ".AddEndNewLine();
                    strDienGiai += "     1: Kiểm tra và không xuất kho khi chưa thu tiền ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Printer));

                    strTenTS = "printer.intoavattu";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình cho phép in toa vật tư khi in phiếu.(".AddEndNewLine();
                    strDienGiai += "     0: Có in ".AddEndNewLine();
                    strDienGiai += "     1: Không in ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Printer));

                    strTenTS = "med.xuatnhapton.tachtutruc";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Thể hiện xuất tủ trực trên báo cáo xuất nhập tồn (Tab2).(".AddEndNewLine();
                    strDienGiai += "     0: Cộng vào cột xuất khác ".AddEndNewLine();
                    strDienGiai += "     1: Tách riêng thêm cột xuất tủ trực ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Med));

                    strTenTS = "hosfees.timtenbenhnhan";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình tìm kiếm theo tên bệnh nhân (".AddEndNewLine();
                    strDienGiai += "     0: Tìm theo tên ".AddEndNewLine();
                    strDienGiai += "     1: Tìm theo họ và tên ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hosfees.bctonghopdv";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình báo cáo tổng hợp và chi tiết theo dịch theo cách mới. (".AddEndNewLine();
                    strDienGiai += "     0: Không sử dụng ".AddEndNewLine();
                    strDienGiai += "     1: Có sử dụng ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    // The description documents a pipe-separated list of codes. No splitting
                    // happens in this class; callers receive the raw string.
                    strTenTS = "hosadmin.mabv_giayhentaikham";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình mã bệnh viện sử dụng cho GIẤY HẸN TÁI KHÁM. ".AddEndNewLine();
                    strDienGiai += "Sử dụng khi xuất xml, nếu mã nơi giới thiệu (ma_noi_chuyen) nằm trong danh sách cấu hình sẽ đưa về NULL".AddEndNewLine();
                    // AddEndNewLine binds to the literal on its right before the concatenation
                    // runs. The newline therefore lands after the whole option text, not after "
                    // (".
                    strDienGiai += " (" + "   Rỗng: Không sử dụng ".AddEndNewLine();
                    strDienGiai += "     Ngược lại: Có sử dụng, nhiều mã cách nhau bằng dấu |. VD: 96000 hoặc 96000|93000".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Admin));

                    strTenTS = "sothangluong_tt04";
                    // The default 45 is stored as the string "45". Callers must parse it
                    // themselves.
                    objGiaTri = "45";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình Số tháng lương cơ bản để tính ngưỡng BHTT theo Thông tư số 04/2017/TT-BYT ngày 14/4/2017 của Bộ trưởng Bộ Y tế. ".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.TSChung));

                    strTenTS = "printer.loadchiphikhitimten";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình load chi phí khi tìm kiếm bệnh nhân.(".AddEndNewLine();
                    strDienGiai += "     0: Mặc định (Load chi phí trong khi gõ tìm tên) ".AddEndNewLine();
                    strDienGiai += "     1: Phải nhấn phím Enter thì mới load chi phí ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Printer));

                    strTenTS = "hospre.lorrinor.url";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Địa chỉ webservices LORRINOR ".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Pre));

                    strTenTS = "hospre.lorrinor.username";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Tài khoản gửi dữ liệu LORRINOR ".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Pre));

                    strTenTS = "hospre.lorrinor.password";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Mật khẩu gửi dữ liệu LORRINOR ".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Pre));

                    strTenTS = "hosfees.phieuthutuin";
                    objGiaTri = "0";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình cho phép in phiếu thu tự thiết kế. (".AddEndNewLine();
                    strDienGiai += "     0: Không sử dụng ".AddEndNewLine();
                    strDienGiai += "     1: Có sử dụng ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "printer.ghichusoluongphimXQ";
                    objGiaTri = "";
                    strDienGiai = "";
                    strDienGiai += "Cấu hình chuỗi ghi chú số lượng phim XQ trên phiếu 01.(".AddEndNewLine();
                    strDienGiai += "     Rỗng: Không sử dụng ".AddEndNewLine();
                    strDienGiai += "     Khác rỗng: Có sử dụng. Bắt buộc phải có giá trị {soluong} trong chuỗi. ".AddEndNewLine();
                    strDienGiai += "                VD: Người bệnh/Người nhà người bệnh xác nhận: Đã nhận đủ {soluong} phim X-Quang/phim chụp cắt lớp vi tính. ".AddEndNewLine();
                    strDienGiai += " )";
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Printer));

                    strTenTS = "hddtviettel.NhaThuoc.invoiceSeries";
                    objGiaTri = "AC/18E";
                    strDienGiai = "";
                    strDienGiai += " Dãy số invoiceSeries mặc định của nhà thuốc khi sử dụng hóa đơn điện tử của Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));

                    strTenTS = "hddtviettel.invoiceSeries";
                    objGiaTri = "AB/18E";
                    strDienGiai = "";
                    strDienGiai += " Dãy số invoiceSeries mặc định của bệnh viện (viện phí) khi sử dụng hóa đơn điện tử của Viettel".AddEndNewLine();
                    _DefaultThamSo.Add(new HOSIEntitySystem(strTenTS, strDienGiai, objGiaTri, HOSIEntitySystem.v_Loai.Chuoi, HOSIEntitySystem.v_Module.Fees));
                }
                // Every call returns the same list instance. Anything that mutates the list
                // changes the defaults seen by every later caller.
                return _DefaultThamSo;
            }
        }
        /// <summary>
        /// Null until first use. Afterwards it maps each built-in exact name to its built-in
        /// description text.
        /// </summary>
        private static Dictionary<string, string> _dicDefaultThamSo = null;
        /// <summary>
        /// Built from DefaultThamSo with the default case-sensitive string comparer. A stored row
        /// named "TamUngTuIn" would therefore not match "tamungtuin" in the description sync.
        /// </summary>
        private static Dictionary<string, string> dicDefaultThamSo
        {
            get
            {
                if (_dicDefaultThamSo.IsNull())
                {
                    _dicDefaultThamSo = new Dictionary<string, string>();
                    _dicDefaultThamSo = DefaultThamSo.ToDictionary(x => x.TenTS, x => x.DienGiai);
                }
                return _dicDefaultThamSo;
            }
        }
        
        /// <summary>
        /// Inserts one setting with a single INSERT ... SELECT statement. If a row with the same
        /// name already exists (ignoring case), the SELECT yields no row, so nothing is inserted
        /// and no error is raised. Callers can therefore call it for names that may already exist.
        /// Every value goes through toPgVAR before it is spliced into the SQL text.
        /// </summary>
        private static void InsertSys(HOSIEntitySystem objSys)
        {
            try
            {
                var strSQL = "";
                strSQL += " INSERT INTO ";
                strSQL += " current.system(id,tents,diengiai,giatri,loai,module) ";
                // The id is one above the current highest id in the table, computed inside the
                // same statement as the insert. An empty table counts as 0, so the first id is 1.
                strSQL += "                 SELECT (SELECT CAST(COALESCE(MAX(id), 0) AS DECIMAL)+ 1 FROM current.system),";
                strSQL += "                 " + objSys.TenTS.toPgVAR() + ", ";
                strSQL += "                 " + objSys.DienGiai.toPgVAR() + ", ";
                strSQL += "                 " + objSys.GiaTri.toPgVAR() + ", ";
                strSQL += "                 " + objSys.Loai.toPgVAR() + ", ";
                strSQL += "                 " + objSys.Module.toPgVAR() + " ";
                // This guard is what makes repeated calls from ThemThamSo and GetThamSo harmless
                // for names that are already stored.
                strSQL += "                 WHERE NOT EXISTS (SELECT tents FROM current.system ";
                strSQL += "                                   WHERE UPPER(tents) = UPPER(" + objSys.TenTS.toPgVAR() + ")); ";
                CmdPgSQL.ExecuteSQL(strSQL);

            }
            catch (Exception exp)
            {
                // Adds the setting name to the exception, so a failure during a batch of inserts
                // identifies which entry it was.
                throw exp.AddString(string.Format("Lỗi thêm tham số [{0}]", objSys.TenTS.ToHTMLBoldItalic()));
            }
        }
        /// <summary>
        /// Returns the first row whose name matches pTenTS ignoring case, mapped to
        /// HOSIEntitySystem, or null when there is no match. The query has no ORDER BY, so when
        /// duplicates exist PostgreSQL gives no guarantee about which of them LIMIT 1 returns.
        /// </summary>
        private static HOSIEntitySystem GetThamSoFromDataBase(string pTenTS)
        {
            var strSQL = "";
            strSQL += " SELECT id, tents, diengiai, giatri, loai, module ";
            strSQL += " FROM current.system ";
            strSQL += " WHERE UPPER(tents) = UPPER(" + pTenTS.toPgVAR() + ")";
            strSQL += " LIMIT 1; ";
            // The query result goes through IsRowCountGreater0 before mapping, so an empty result
            // returns null instead of reaching First().
            var objDT = CmdPgSQL.GetDataTable(strSQL);
            if (objDT.IsRowCountGreater0())
                return objDT.ToList<HOSIEntitySystem>().First();
            return null;
        }
        /// <summary>
        /// Hàm lấy giá trị tham số
        /// </summary>
        /// <param name="pTenTS"></param>
        /// <returns></returns>
        public static string GetThamSo(string pTenTS)
        {
            try
            {
                // Reading lstThamSo here triggers the full table load and the description sync on
                // the very first call in the process. A null GiaTri is turned into "", so callers
                // never receive null from this path.
                var lstItemSys = lstThamSo
                    .Where(x => x.TenTS.ToLower() == pTenTS.ToLower())
                    .Select(x => x.GiaTri ?? "");
                // Hits in the cache return immediately without touching the database.
                if (lstItemSys.Any())
                    return lstItemSys.First();
                #region lấy tham số trong database

                // The name is not in the cache, so the table is queried directly. This catches
                // rows added after the cache was loaded.
                var objSys = GetThamSoFromDataBase(pTenTS);
                if (objSys.IsNotNull())
                {
                    // A row found in the database is appended to the cache, so the next call for
                    // the same name is served from memory.
                    lstThamSo.Add(objSys);
                    return objSys.GiaTri ?? "";
                }

                #endregion

                #region Them tham số

                // Neither the cache nor the table has the name, so the built-in defaults are
                // checked, ignoring case. A match is inserted into the table but not added to the
                // cache. The next call therefore finds it through GetThamSoFromDataBase and caches
                // it at that point.
                var lstDefault = DefaultThamSo.Where(x => x.TenTS.ToLower() == pTenTS.ToLower()).ToList();
                if (lstDefault.Any())
                {
                    InsertSys(lstDefault.First());
                    // The value returned is the built-in default, not a value re-read from the
                    // table after the insert.
                    return lstDefault.First().GiaTri ?? "";
                }

                #endregion

                // An unknown name shows a warning dialog and returns "". Callers cannot tell this
                // apart from a setting whose configured value is empty.
                XMsgBox.Warn(string.Format("Chưa có tham số [{0}].\nVui lòng liên hệ bộ phận thiết kế phần mềm.", pTenTS.ToHTMLBoldItalic()));
                return "";
            }
            catch (Exception exp)
            {
                // Any exception from the lookup, the query, the insert or the dialog is rethrown
                // with a generic message added.
                throw (exp.AddString("Lỗi lấy giá trị tham số hệ thống."));
            }
        }

        /// <summary>
        /// Overwrites the description of every row whose name matches ignoring case. No matching
        /// row means zero rows are updated and no error is raised. The cached lstThamSo entries
        /// keep their old DienGiai.
        /// </summary>
        public static void UpdateDienGiai(string pTenTS, string pDienGiai)
        {
            try
            {
                var strSQL = "";
                strSQL += " UPDATE current.system ";
                strSQL += " SET diengiai = " + pDienGiai.toPgVAR();
                strSQL += " WHERE UPPER(tents) = UPPER(" + pTenTS.toPgVAR() + ") ";
                CmdPgSQL.ExecuteSQL(strSQL);
            }
            catch (Exception exp)
            {
                // The rethrown message carries both the setting name and the description that
                // failed to save.
                throw (exp.AddString(string.Format("Lỗi cập nhật diễn giải tham số hệ thống.\n[{0}]: {1}.", pTenTS.ToHTMLBoldItalic(), pDienGiai.ToHTMLItalic())));
            }
        }
        /// <summary>
        /// Reconciles the table with the built-in defaults, working from the cached list. It first
        /// handles duplicate names, then inserts built-in settings that have no stored row. The
        /// cached list is not refreshed afterwards.
        /// </summary>
        public static void ThemThamSo()
        {
            try
            {
                // Keys the defaults by lowercased name. This only works because the built-in names
                // stay unique when case is ignored.
                var objDefaultSys = DefaultThamSo.ToDictionary(x => x.TenTS.ToLower(), x => x);
                // Finds names that occur more than once in the cache, ignoring case, and keeps one
                // representative entry per duplicated name.
                var objDups = lstThamSo
                            .GroupBy(x => x.TenTS.ToLower())
                            .Where(grp => grp.Count() > 1)
                            .Select(grp => grp.FirstOrNew())
                            .ToList();
                if (objDups.Any())
                {
                    foreach (var objDup in objDups)
                    {
                        // Collects the distinct values held by the cached entries matching the
                        // duplicated name. For example, two "tamungtuin" rows that both hold "0"
                        // give one distinct value and the duplicate is deleted. Values "0" and "1"
                        // give two distinct values, so a warning is shown and nothing is deleted.
                        var lstGiaTri = lstThamSo
                            .Where(x => x.TenTS.forceEqual(objDup.TenTS))
                            .Select(x => x.GiaTri)
                            .Distinct()
                            .ToList();
                        if (lstGiaTri.IsNotNull() && lstGiaTri.Count == 1)
                        {
                            // Deletes only the row whose id belongs to the first matching cached
                            // entry. With three identical rows, one call removes one of them.
                            var objSystem = new PELBETOR.Entity.current.system()
                            {
                                id = lstThamSo.Where(x => x.TenTS.forceEqual(objDup.TenTS)).FirstOrNew().Id,
                            };
                            CmdPgSQL.ExecuteSQL(
                                CmdSQL.getCMDDelete(objSystem, objSystem.OfColAndValue(() => objSystem.id))
                                );
                        }
                        else if (lstGiaTri.IsNotNull() && lstGiaTri.Count > 1)
                        {
                            // Lists the conflicting values joined together and leaves every
                            // conflicting row in place.
                            XMsgBox.Warn("Tham số {0} đã bị trùng và có giá trị cấu hình [{1}] khác nhau.\n{2}"
                                .toVFormat(objDup.TenTS.ToHTMLBold(), lstGiaTri.toJoin().ToHTMLBold(),
                                "Vui lòng liên hệ bộ phận phát triển phần mềm để XÓA TRÙNG.".ToHTMLBold()
                                ));
                        }
                    }
                }
                // Takes one entry per lowercased name from the cache and turns it into a new
                // HOSIEntitySystem through an XML serialize/deserialize round trip. The result is
                // keyed by lowercased name.
                var objOldSys = lstThamSo
                    .GroupBy(x => x.TenTS.ToLower())
                    .Select(grp => grp.FirstOrNew().toSerializeXml().toSerializeModel<HOSIEntitySystem>())
                    .ToDictionary(x => x.TenTS.ToLower(), x => x);
                // Except compares whole key/value pairs. A default is dropped here only when both
                // its lowercased name and its entity compare equal to a stored one. Any default
                // that survives but already exists in the table is then skipped by the NOT EXISTS
                // guard in InsertSys.
                var lstAddSys = objDefaultSys.Except(objOldSys);

                if (lstAddSys.Any())
                {
                    foreach (var item in lstAddSys)
                    {
                        try
                        {
                            // Inserts run one at a time. The first failure stops the loop, and
                            // rows inserted before it remain.
                            InsertSys(item.Value);
                        }
                        catch (Exception exp)
                        {
                            // The failing name is added here, and the outer catch then appends its
                            // own generic message on top.
                            throw (exp.AddString(string.Format("Lỗi thêm tham số [{0}].", item.Key.ToHTMLBoldItalic())));
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw (exp.AddString(string.Format("Lỗi thêm tham số tự động.")));
            }
        }
        /// <summary>
        /// Null until lstThamSo is first read. Nothing in this class resets it afterwards. Rows
        /// added or deleted by other means after the load are seen only when GetThamSo falls
        /// through to the database.
        /// </summary>
        private static List<HOSIEntitySystem> m_lstThamSo = null;
        /// <summary>
        /// Danh sách tham số chuyên dụng của 
        /// hệ thống
        /// </summary>
        public static List<HOSIEntitySystem> lstThamSo
        {
            get
            {
                // Declared outside the try so the catch block can include it in the error message.
                var lstUpdateDienGiai = new List<HOSIEntitySystem>();
                try
                {
                    if (m_lstThamSo == null)
                    {
                        m_lstThamSo = new List<HOSIEntitySystem>();
                        string strSQL = "";
                        strSQL += " SELECT id, tents, diengiai, giatri, loai, module ";
                        strSQL += " FROM current.system ";
                        // Loads every row of the table in a single query, with no filter.
                        m_lstThamSo = CmdPgSQL.GetDataTable(strSQL).ToList<HOSIEntitySystem>();
                        if (m_lstThamSo.IsNotNull() && m_lstThamSo.Count > 0)
                        {
                            // Picks rows whose exact name is a built-in default but whose stored
                            // description differs from the built-in text. For example, a stored
                            // "tamungtuin" row with other wording gets an UPDATE that writes the
                            // built-in text.
                            lstUpdateDienGiai = m_lstThamSo
                                .Where(x => dicDefaultThamSo.ContainsKey(x.TenTS)
                                    && dicDefaultThamSo[x.TenTS] != x.DienGiai)
                                .ToList();
                            if (lstUpdateDienGiai.Any())
                            {
                                // Only the database is updated here. The entries just loaded into
                                // m_lstThamSo keep the old description until the process reloads.
                                foreach (var objSys in lstUpdateDienGiai)
                                    UpdateDienGiai(objSys.TenTS, dicDefaultThamSo[objSys.TenTS]);
                            }
                        }
                    }
                    return m_lstThamSo;
                }
                catch (Exception exp)
                {
                    // The message includes the XML of the cache, the pending updates and the
                    // defaults dictionary. m_lstThamSo is assigned before the sync runs, so if the
                    // sync fails, later reads return the loaded list and do not retry the sync.
                    throw exp.AddString("Lỗi lấy tham số hệ thống.\n{0}\n{1}\n{2}"
                        .toVFormat(m_lstThamSo.toSerializeXml(), lstUpdateDienGiai.toSerializeXml(), dicDefaultThamSo.toSerializeXml()));
                }
            }
        }
        /// <summary>
        /// method thực hiện xóa tham số theo tên
        /// </summary>
        /// <param name="pTenTS"></param>
        public static void DelThamSo(string pTenTS)
        {
            // Converts the name with toVString and does nothing when the result is empty.
            // Otherwise it deletes rows through a field-based delete on tents. The cached
            // lstThamSo is not touched, so GetThamSo can keep returning a deleted value from
            // memory.
            try
            {
                var objSys = new PELBETOR.Entity.current.system()
                {
                    tents = pTenTS.toVString()
                };
                if (objSys.tents.IsNotEmpty())
                {
                    CmdPgSQL.ExecuteSQL(
                        objSys.CreateSQLDeleteByFields(objSys.OfParaName(x => x.tents))
                    );
                }

            }
            catch (Exception exp)
            {
                // Failures are passed to CommonMethod.LogException together with the current
                // method, and whatever it returns is thrown.
                throw CommonMethod.LogException(exp, new System.Diagnostics.StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// method thực hiện xóa tham số theo danh sách tên
        /// </summary>
        /// <param name="arrTenTS"></param>
        public static void DelThamSo(params string[] arrTenTS)
        {
            // A null or empty array does nothing. Each name goes to the single-string overload,
            // which C# prefers for a string argument. The first failure ends the loop, and earlier
            // deletions stay.
            try
            {
                if (arrTenTS.IsNotNull() && arrTenTS.Length > 0)
                    foreach (var item in arrTenTS)
                        DelThamSo(item);
            }
            catch (Exception exp)
            {
                throw CommonMethod.LogException(exp, new System.Diagnostics.StackFrame().GetMethod());
            }
        }

        /// <summary>
        /// Starts empty. Only a non-empty result is effectively cached.
        /// </summary>
        private static string m_mabvbh = "";

        /// <summary>
        /// method thực hiện lấy thông tin mã bệnh viện bảo hiểm
        /// </summary>
        public static string mabvbh
        {
            get
            {
                // An empty result leaves the field empty, so every read calls GetThamSo("mabvbh")
                // again. If the setting exists nowhere, each of those calls shows the
                // missing-setting warning.
                if (m_mabvbh.IsEmpty())
                    m_mabvbh = GetThamSo("mabvbh");
                return m_mabvbh;
            }
        }
        #endregion
    }
}
