namespace PELBETOR.Entity.Enum.BHXH
{
    /// <summary>
    /// Bệnh nhân lấy vào bảng kê.
    /// </summary>
    public enum v_LoadBenhNhan
    {
        GUI_GIAMDINH,
        TATCA_CHIPHI,
        GUI_SELNERIX,
        BHYT = 3,
        KhongLayX = 4,
        CheckNoiTru = 5,
        CheckNgoaiTru = 6,
        TAT_CA_BENH_NHAN = TATCA_CHIPHI,
        BenhNhanNoiTru = 7,
        GIAY_RAVIEN = 8,
        THU_PHI = 9,
        BNBaoHiem = 10,
    }

    /// <summary>
    /// Quyết định BHYT theo đó dữ liệu XML được lập.
    /// </summary>
    public enum v_QuyetDinh
    {
        QD917,
        QD4210,
        // The QD130 dossier follows the money rules of QĐ 4210 (the EGiamDinh lines compute them for QD4210 only).
        QD130 = QD4210,
        QD4750 = 3,
        QD3176 = 4,
        HIEU_LUC_TU_01072017 = 5,
        HIEU_LUC_TRUOC_01072017 = 6,
        _ = 7,
        Type1 = 8,
        YES = 9,
        GoiDMMoi = 10,
        Y43 = 11,
        v_QĐ4210Cong = 12,
    }

    /// <summary>
    /// Loại hồ sơ khám chữa bệnh.
    /// </summary>
    public enum v_LoaiHoSoKCB
    {
        NgoaiTru,
        NoiTru,
        DieuDuongTu9H,
        BenhAnNgoaiTru,
        DieuDuong,
        ToaConBH2,
        ToaConXuatVien,
        NOI_TRU_TN,
        NOI_TRU_DT,
        NOI_TRU_SS,
        NOI_TRU_KS,
        _,
        HoSoThaiSanCon,
        NGOAI_TRU_XN,
        _1,
        _2,
        _3,
        _4,
        _5,
        HSBA_NGOAI_TRU,
        KhamBenhNgoaiTru,
        HoSoSoSinhCon,
        KCB,
        GIAY_CHUNG_SINH_THUONG,
        GIAY_CHUNG_SINH_PHAU_THUAT,
        D2,
        D3,
        D4,
        D5,
        BA_NOI_TRU,
        NoiTru_Extent,
        GiayChuyenVien,
        HoSoNoiTruBanNgay,
        PhauThuatThuThuat,
        NgoaiTru_CapToaThuoc_Ngoai,
        NoiTru_ThanhToanRieng,
        NoiTru_KhongThanhToan,
        NgoaiTruRaVien,
        NgoaiTru_Phong_NgaydieuTri,
        NoiTruRaVien,
        NoiTruRaVien_ThemTheBHYTVaToaRaVien,
        NoiTruRaVien_ThemTheBHYTVaToaDieuTri,
        KCBBanNgay,
        RangHamMat,
        RangHamMat_NoiTru,
        TieuPhau,
        HSK_GIAY_HOP_THE_KO_TSD_6月,
        Noitru = NoiTru,
        DIEU_TRI_NGOAI_TRU = BenhAnNgoaiTru,
        DIEU_TRI_NOI_TRU = NoiTru,
        // psxml.loaihosokcb keeps this value's name and its readers compare it with 'NGOAI_TRU'; Mono's
        // ToString() of a value with several names gives the one declared on this line (NGOAITRU stood here).
        NGOAITRU = NgoaiTru,
        NGOAI_TRU = NgoaiTru,
        NOITRU = NoiTru,
        // The names the pieces give the same record kind: an outpatient visit (psdangky) and an inpatient stay.
        KhamBenh = NgoaiTru,
        HoSoNgoaiTru = NgoaiTru,
        HoSoNoiTru = NoiTru
    }

    /// <summary>
    /// Loại phiếu ký số.
    /// </summary>
    public enum LoaiPhieuKySoEnum
    {
    }

    /// <summary>
    /// Dữ liệu cần lấy khi lập hồ sơ giám định.
    /// </summary>
    public enum v_LoadDataFor
    {
        Null,
        AD00_ALL,
        DichVuYTeDichVu,
        IN_DON_THUOC_TU_XML,
        IN_XML6_HS_BA_THUOC___DICH_VU___TONGHOP,
        PTTT,
        PsXML,
        THUAT,
        ThuocVTYTeBHYT,
        ThuocVTYTeGoi1Goi2_KhongBHYT,
        Tất_cả,
        VTYT_Form4506,
        Vienphi,
        XML06,
        XML6__TAU_TONGHOP__HISV4,
        XtraReport2_HSCV_ToDieuTri,
        XuatGiamDinh,
        _4750
    }

    /// <summary>
    /// Tách thẻ theo quyết định 4210.
    /// </summary>
    public enum v_QuyetDinh4210Tachthe
    {
        Theodinhdang,
        GopThe,
        CO,
        CHUA,
        QĐ4210TachThe3_NoiTruRaBenh_ToaDieuTri,
        QĐ4210TachThe4_NoiTruRaVien,
        v_QuyetDinh4210Tachthe_NoTachThe,
        v_QuyetDinh4210Tachthe_UseTachThe
    }

    /// <summary>
    /// Thông điệp gửi Bộ Y tế: XML1 the check-in (XMLM0001), XML2 the check-out (XMLM0002).
    /// </summary>
    public enum v_ThongDiepBYT
    {
        XML1,
        XML2
    }
}
