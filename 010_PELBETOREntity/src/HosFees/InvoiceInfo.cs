/*
 * Holds what is needed to print and issue one receipt: header text fields, payment totals and the
 * service and drug line items. The constructor creates a thuchi record, and several properties
 * (reasons, split amounts, transaction id, lookup code) copy from it on first read while their own
 * field is still empty or zero, then keep that value. SetCalProperty turns pNgayHd and thucthu
 * into printable strings, so those two must be set first. CreateAllChiPhi merges both kinds of
 * lines into lstChiPhi. SetTenNhanvienChidinhCls writes doctor names into detail rows, and the
 * ghichu properties total those rows per doctor, so it should run before they are read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees.Hddt.EasyInvoice;
using PELBETOR.Entity.HosFees.Hddt.NorviRa.EPortal;

namespace PELBETOR.Entity.HosFees
{
    public class InvoiceInfo
    {
        public string resulthddt { get; set; } = "";

        public string urlPortalViewInvoice { get; set; } = "";
        public string matracuu_hddt { get; set; } = "";
        /// <summary>
        /// thuchi and STTValneRix start as new objects, so the null checks below only matter after
        /// a caller assigns null to thuchi.
        /// </summary>
        public InvoiceInfo()
        {
            thuchi = new thuchi();
            STTValneRix = new InvoiceSTTValneRix();
        }

        public string pBangChu { get; set; }
        public string pChanDoan { get; set; }
        public string pDiaChiBN { get; set; }
        public string pDiaChiDVBN { get; set; }
        public string pGioiTinh { get; set; }
        public string pHoTen { get; set; }
        public string pKyHieu { get; set; }
        public string pMaSoThueBN { get; set; }
        public string pMienGiamThatThu { get; set; }
        public string pNam { get; set; }
        public string pNgay { get; set; }
        public string pNgayIn { get; set; }
        public string pNguoiNop { get; set; }
        public string pNguoiThu { get; set; }
        public string pNoiDung { get; set; }
        public string pPTVat { get; set; }
        public string pQuyen { get; set; }
        public string pSoBL { get; set; }
        public string pSoCT { get; set; }
        public string pTenDV { get; set; }
        public string pTenDVBN { get; set; }
        public string pThang { get; set; }
        public string pThucThu { get; set; }
        public string pThucThuTruocVat { get; set; }
        public string pThucThuVat { get; set; }
        public string pTuoi { get; set; }
        public string pDVTTuoi { get; set; }
        public string pKyHieuQuyen { get; set; }
        public string pQuyenKyHieu { get; set; }
        public string pNam2So { get; set; }
        public string pSoID { get; set; }

        public string pMaBN { get; set; }
        public string pTenDT { get; set; }
        public string pHinhThucThanhToan { get; set; }
        public decimal pDtBHYT { get; set; }


        /// <summary>
        /// Combines age and age unit with a space; a 5 with unit text u reads "5 u". The setter
        /// throws away whatever is assigned, so the value always comes from pTuoi and pDVTTuoi.
        /// </summary>
        public string pTuoi_DVTuoi {
            get { return pTuoi + " " + pDVTTuoi; }
            set { }
        }
        public List<InvoiceItemCLS> lstCls { get; set; }
        public List<InvoiceItemThuoc> lstThuoc { get; set; }
        public List<InvoiceItemCLS> lstChiPhi { get; set; }

        /// <summary>
        /// Read-only; gives thuchi.hddtprefixfkey, or an empty string when thuchi has been set to
        /// null.
        /// </summary>
        public string FKeyVNPT
        {
            get
            {
                if(thuchi.IsNotNull())
                    return thuchi.hddtprefixfkey;
                return "";
            }
        }
        public string HddtVNPT_Url_Portal { get; set; }
        public decimal ThatThuChenhLech { get; set; }
        public string Khct_hddt { get; set; }
        public string Quyen_hddt { get; set; }
        public string Sobl_hddt { get; set; }
        public decimal thucthu { get; set; }
        public thuchi thuchi { get; set; }

        public decimal pVPNhaThuoc { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal kl = 0;
        public decimal pBHYTThanhToan
        {
            get { return kl; }
            set { kl = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal km = 0;
        public decimal pNguoiBenhTra
        {
            get { return km; }
            set { km = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal kn = 0;
        public decimal pThuThemVaDichVu
        {
            get { return kn; }
            set { kn = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal ko = 0;
        public decimal pPhanTram
        {
            get { return ko; }
            set { ko = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal kp = 0;
        public decimal pPhanTramThanhToan
        {
            get { return kp; }
            set { kp = value; }
        }

        public string PrefixFkey { get; set; }

        private string fIdTransactionVat = "";

        /// <summary>
        /// Filled on first read only when no value is stored yet, thuchi exists, its synchddt
        /// equals 1 and its resulthddt holds text. That text is parsed as a ResultOutputCreate and
        /// Data.IdTransaction is kept. If any condition fails, the result stays empty and the check
        /// runs again on the next read.
        /// </summary>
        public string IdTransactionVat
        {
            get
            {
                if (fIdTransactionVat.IsEmpty() && thuchi.IsNotNull() && thuchi.synchddt.Equals(1m) && thuchi.resulthddt.IsNotEmpty())
                {
                    var resultOutputCreate = thuchi.resulthddt.ToJsonNewtonDeSerialize<ResultOutputCreate>();
                    if (resultOutputCreate.IsNotNull() && resultOutputCreate.Data.IsNotNull())
                        fIdTransactionVat = resultOutputCreate.Data.IdTransaction;
                }

                return fIdTransactionVat;
            }
            set { fIdTransactionVat = value; }
        }

        private string fHddtUrlPortal = "";
        public string HddtUrlPortal
        {
            get { return fHddtUrlPortal; }
            set { fHddtUrlPortal = value; }
        }

        private string flydo_thuong = null;
        /// <summary>
        /// Copies thuchi.lydo_thuong as a string while the stored value is null or empty. A value
        /// set to an empty string is therefore replaced by thuchi's value on the next read.
        /// </summary>
        public string lydo_thuong
        {
            get
            {
                if (flydo_thuong.IsEmpty() && thuchi.IsNotNull())
                    flydo_thuong = thuchi.lydo_thuong.toVString();
                return flydo_thuong;
            }
            set { flydo_thuong = value; }
        }

        private string flydo_dichvu = null;
        /// <summary>
        /// Same copy-on-read rule as lydo_thuong, using thuchi.lydo_dichvu.
        /// </summary>
        public string lydo_dichvu
        {
            get
            {
                if (flydo_dichvu.IsEmpty() && thuchi.IsNotNull())
                    flydo_dichvu = thuchi.lydo_dichvu.toVString();
                return flydo_dichvu;
            }
            set { flydo_dichvu = value; }
        }


        private decimal fthucthu_thuong = 0;
        /// <summary>
        /// Zero means "not loaded": while the field is 0 each read copies thuchi.thucthu_thuong.
        /// Setting 0 cannot stop that copy while thuchi is present.
        /// </summary>
        public decimal thucthu_thuong { get {
                if(fthucthu_thuong == 0 && thuchi.IsNotNull())
                    fthucthu_thuong = thuchi.thucthu_thuong;
                return fthucthu_thuong;
            }
            set { fthucthu_thuong = value; } }

        private decimal fthucthu_dichvu = 0;
        /// <summary>
        /// Same zero-means-unloaded rule as thucthu_thuong, reading thuchi.thucthu_dichvu.
        /// </summary>
        public decimal thucthu_dichvu
        {
            get
            {
                if (fthucthu_dichvu == 0 && thuchi.IsNotNull())
                    fthucthu_dichvu = thuchi.thucthu_dichvu;
                    return fthucthu_dichvu;
            }
            set { fthucthu_dichvu = value; }
        }

        public string qrData { get; set; } = "";
        public string db_loai { get; set; } = "";
        public DateTime pNgayHd { get; set; }


        /// <summary>
        /// pNgayHd and thucthu must be set before this runs. pNam is the full year and pNam2So is
        /// its last two characters. Month 7 becomes "07" and day 9 becomes "09". The "###,###"
        /// format groups thousands, so 1234567 gives "1,234,567" with the current culture's
        /// separator, while 0 gives an empty string. The last line joins day, month and year into
        /// one phrase for the printed date.
        /// </summary>
        public void SetCalProperty()
        {
            pNam = pNgayHd.Year.toVString();
            pNam2So = pNam.Substring(pNam.Length - 2, 2);
            pKyHieuQuyen = pKyHieu + "-" + pQuyen;
            pQuyenKyHieu = pQuyen + "-" + pKyHieu;
            pThang = pNgayHd.Month.toVString().PadLeft(2, '0');
            pNgay = pNgayHd.Day.toVString().PadLeft(2, '0');
            pBangChu = this.thucthu.ToStringNumberVN();
            pThucThu = this.thucthu.ToString("###,###");
            pNgayHdNgayThangNam = "Ngày " + pNgay + " tháng " + pThang + " năm " + pNam;
        }
        /// <summary>
        /// Rebuilds lstChiPhi from scratch on every call, so calling it again does not duplicate
        /// lines. Service lines come first, then drug lines. When both source lists are empty, one
        /// line for the whole amount is added.
        /// </summary>
        public void CreateAllChiPhi(bool oneItemThuoc = false)
        {
            this.lstChiPhi = new List<InvoiceItemCLS>();


            // Empty lists are created for null inputs, so after this call lstCls and lstThuoc are
            // never null.
            if (lstCls.IsNull())
                lstCls = new List<InvoiceItemCLS>();
            if (lstThuoc.IsNull())
                lstThuoc = new List<InvoiceItemThuoc>();

            // Overwrites any category label the items already carry, so each service line and each
            // drug line gets its fixed group label.
            lstCls.ForEachIfNotNull(x =>
            {
                x.tenloaichiphi = "CẬN LÂM SÀNG - DỊCH VỤ";
            });

            lstThuoc.ForEachIfNotNull(x =>
            {
                x.tenloaichiphi = "THUỐC - VTYT";
            });


            if (lstCls.IsNotNullAndAny())
            {
                // ToList copies the list but not the items, so later edits to a lstChiPhi entry
                // also change the matching lstCls entry.
                this.lstChiPhi.AddRange(lstCls.ToList());
            }
            if (lstThuoc.IsNotNullAndAny())
            {
                // Each drug is mapped to a service-shaped line: mahh becomes macls, tenhh becomes
                // tencls, and the selling price giaban becomes dongia. The other money and flag
                // fields are copied unchanged.
                List<InvoiceItemCLS> lstTmp = lstThuoc.Select(x => new InvoiceItemCLS()
                {
                    dtbhyt = x.dtbhyt,
                    macls = x.mahh,
                    tencls = x.tenhh,
                    dvt = x.dvt,
                    dongia = x.giaban,
                    giabh = x.giabh,
                    soctvp = x.soctvp,
                    soctvphd = x.soctvphd,
                    chon = x.chon,
                    bhyt = x.bhyt,
                    soluong = x.soluong,
                    thanhtien = x.thanhtien,
                    tcon = x.tcon,
                    thanhtienbh = x.thanhtienbh,
                    chenhlech = x.chenhlech,
                    maba_bh2 = x.maba_bh2,
                    chiphinb = x.chiphinb,
                    tenloaichiphi = x.tenloaichiphi
                }).ToList();
                // With oneItemThuoc false, every drug stays a separate line.
                if (!oneItemThuoc)
                {
                    this.lstChiPhi.AddRange(lstTmp);
                }
                else
                {

                    // Collapses all drugs into one line with quantity 1, whose unit price and
                    // total both equal the sum of thanhtien. For example, drugs at 10,000 and
                    // 5,000 give one line priced 15,000. thanhtienbh and chenhlech are also
                    // summed. The other fields are taken from the first drug only, and the line is
                    // named by its category label.
                    InvoiceItemCLS first = lstTmp.First();
                    decimal tong = lstTmp.Sum(y=>y.thanhtien);
                    
                    
                    this.lstChiPhi.Add(new InvoiceItemCLS()
                    {
                        dtbhyt = first.dtbhyt,
                        macls = "THUOC.VTYT",
                        tencls = first.tenloaichiphi,
                        dvt = "Lần",
                        dongia = tong,
                        soctvp = first.soctvp,
                        soctvphd = first.soctvphd,
                        chon = first.chon,
                        bhyt = first.bhyt,
                        soluong = 1,
                        thanhtien = tong,
                        tcon = first.tcon,
                        thanhtienbh = lstTmp.Sum(y=>y.thanhtienbh),
                        chenhlech = lstTmp.Sum(y => y.chenhlech),
                        maba_bh2 = first.maba_bh2,
                        chiphinb = first.chiphinb,
                        tenloaichiphi = first.tenloaichiphi

                    });
                }




            }

            // lstChiPhi was created at the top of the method and cannot be null here, so this only
            // catches the case with no lines at all. It adds a single line of quantity 1 that uses
            // pNoiDung as its text and thucthu as both price and total, so the invoice is never
            // issued without items.
            if (lstChiPhi.IsNullOrNotAny())
            {
                lstChiPhi.Add(new InvoiceItemCLS()
                {
                    bdichvu = false,
                    bhyt = 0,
                    bmiengiam = false,
                    chenhlech = 0,
                    chiphinb = 0,
                    chon = true,
                    dathu = true,
                    dichvu = 0,
                    diengiai = pNoiDung,
                    dongia = thucthu,
                    dtbhyt = 0,
                    dvt = "Lần",
                    giabh = 0,
                    kho = "DV",
                    kholydo = "DV",
                    ktcao = 0,
                    ldanh = 0,
                    loaixn = "",
                    maba_bh2 = "",
                    macls = "",
                    maloaicls = "",
                    ptmiengiam = 0,
                    pttraituyen = 0,
                    tencls = pNoiDung,
                    tenloaichiphi = "CẬN LÂM SÀNG - DỊCH VỤ",
                    thanhtien = thucthu,
                    soluong = 1
                });
            }
        }

        public string pTenBacsiRatoa { get; set; }

        public string pSoTaikhoanthue { get; set; }
        public string pLienIn { get; set; }

        public InvoiceSTTValneRix STTValneRix { get; set; } 

        /// <summary>
        /// Looks up each detail row's manv in dsNhanvien, ignoring case, and stores family name
        /// plus a space plus given name in hotenbs. Does nothing when the staff list is empty. The
        /// names persist only because dsChitietCls and dsChitietThuoc return their cached parsed
        /// list. After a parse failure they return a fresh empty list, and nothing is written.
        /// </summary>
        public void SetTenNhanvienChidinhCls(List<dmnhanvien> dsNhanvien)
        {
            if (dsNhanvien.IsNotNullAndAny())
            {
                if (lstCls.IsNotNullAndAny())
                {
                    lstCls.ForEach(x =>
                    {
                        if (x.dsChitietCls.IsNotNullAndAny())
                        {
                            x.dsChitietCls.ForEach(y =>
                            {
                                if (y.IsNotNull())
                                {
                                    // When several staff entries share a code, the first match
                                    // supplies both name parts.
                                    var lst = dsNhanvien.Where(z => z.manv.EqualsIgnoreCase(y.manv));
                                    y.hotenbs = lst.FirstOrNew().holot + " " + lst.FirstOrNew().ten;
                                }

                            });
                        }
                    });
                }

                if (lstThuoc.IsNotNullAndAny())
                {

                    lstThuoc.ForEach(x =>
                    {
                        if (x.dsChitietThuoc.IsNotNullAndAny())
                        {
                            x.dsChitietThuoc.ForEach(y =>
                            {
                                if (y.IsNotNull())
                                {
                                    var lst = dsNhanvien.Where(z => z.manv.EqualsIgnoreCase(y.manv));
                                    y.hotenbs = lst.FirstOrNew().holot + " " + lst.FirstOrNew().ten;
                                }

                            });
                        }
                    });
                }
            }
        }
        /// <summary>
        /// Collects the detail rows of every service line and drops duplicates under the row type's
        /// own equality. It then groups the rows by hotenbs and sums thanhtien, giving one
        /// "name:amount" line per doctor joined by newlines. Two rows of 100000 and 50000 for the
        /// same name give "name:150,000". Without SetTenNhanvienChidinhCls, the grouping uses
        /// whatever hotenbs the parsed rows carried.
        /// </summary>
        public string ghichuCls_thanhtienTheoNVChidinh
        {
            get
            {
                if (lstCls.IsNotNullAndAny())
                {
                    List<InvoiceItemCLSChitiet> dsChitietAll = new List<InvoiceItemCLSChitiet>();
                    var lst1 = lstCls.Where(x => x.dsChitietCls.IsNotNullAndAny());
                    if (lst1.IsNotNullAndAny())
                    {
                        lst1.ForEachIfNotNull(x =>
                        {
                            dsChitietAll.AddRange(x.dsChitietCls);
                        });

                        // Distinct drops a row only when it is equal to another under
                        // InvoiceItemCLSChitiet's equality; the amounts are summed after this
                        // step.
                        dsChitietAll = dsChitietAll.Distinct().ToList();

                        if (dsChitietAll.IsNotNullAndAny())
                        {
                            dsChitietAll = dsChitietAll.GroupBy(x => x.hotenbs).Select(grp => new InvoiceItemCLSChitiet()
                            {
                                hotenbs = grp.Key,
                                thanhtien = grp.Sum(x => x.thanhtien)
                            }).ToList();


                            return dsChitietAll.Select(x => x.hotenbs + ":" + x.thanhtien.toDecimal().ToString("###,###")).toJoin("\n");
                        }
                    }




                }
                return "";
            }
        }

        /// <summary>
        /// Same per-doctor totals as the service version, built from the drug lines' dsChitietThuoc
        /// rows. Returns an empty string when no drug line has detail rows.
        /// </summary>
        public string ghichuThuoc_thanhtienTheoNVChidinh
        {
            get
            {
                if (lstThuoc.IsNotNullAndAny())
                {
                    List<InvoiceItemCLSChitiet> dsChitietAll = new List<InvoiceItemCLSChitiet>();
                    var lst1 = lstThuoc.Where(x => x.dsChitietThuoc.IsNotNullAndAny());
                    if (lst1.IsNotNullAndAny())
                    {
                        lst1.ForEachIfNotNull(x =>
                        {
                            dsChitietAll.AddRange(x.dsChitietThuoc);
                        });

                        dsChitietAll = dsChitietAll.Distinct().ToList();

                        if (dsChitietAll.IsNotNullAndAny())
                        {
                            dsChitietAll = dsChitietAll.GroupBy(x => x.hotenbs).Select(grp => new InvoiceItemCLSChitiet()
                            {
                                hotenbs = grp.Key,
                                thanhtien = grp.Sum(x => x.thanhtien)
                            }).ToList();

                            return dsChitietAll.Select(x => x.hotenbs + ":" + x.thanhtien.toDecimal().ToString("###,###")).toJoin("\n");
                        }
                        return "";
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Puts the service totals first, then the drug totals, separated by a newline. An empty
        /// part is left out, so no stray blank line appears.
        /// </summary>
        public string ghichuClsThuoc_thanhtienTheoNVChidinh
        {
            get
            {
                string a = ghichuCls_thanhtienTheoNVChidinh;
                string b = ghichuThuoc_thanhtienTheoNVChidinh;

                if(a.IsNotEmpty() && b.IsNotEmpty())
                    return a+"\n"+b;
                if(a.IsNotEmpty() && b.IsEmpty())
                    return a;
                if(a.IsEmpty() && b.IsNotEmpty())
                    return b;
                return "";
            }
        }
        private string fCodeViewInvoiceHddt = "";
        /// <summary>
        /// Loaded only while the stored code is empty. This object's own resulthddt takes priority
        /// over thuchi.resulthddt. Text that cannot be parsed as a ResultResponse is ignored
        /// without logging. A response without data or invoices is logged, and the code stays
        /// empty, so the next read tries again.
        /// </summary>
        public string CodeViewInvoiceHddt
        {
            get
            {
                if (fCodeViewInvoiceHddt.IsEmpty())
                {
                    var result = resulthddt.toVString();
                    if (result.IsEmpty())
                        result = thuchi.resulthddt.toVString();
                    
                    
                    if (result.IsNotEmpty())
                    {
                        ResultResponse resultResponse = null;
                        try
                        {
                            resultResponse = result.ToJsonNewtonDeSerialize<ResultResponse>();
                        }
                        catch
                        {
                            resultResponse = null;
                        }
                        
                        if (resultResponse.IsNotNull())
                        {
                            try
                            {
                                // First() throws on an empty invoice list, and a null Data or
                                // Invoices also throws. The catch logs these and leaves the code
                                // empty.
                                fCodeViewInvoiceHddt = resultResponse.Data.Invoices.First().LookupCode;
                            }
                            catch (Exception ex)
                            {
                                Roo.Exe.Utils.LogException(ex, "", new StackFrame().GetMethod());
                            }
                        }
                    }
                }
                return fCodeViewInvoiceHddt;
            }
            set { fCodeViewInvoiceHddt = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? kq = null;
        public DateTime? ngaysinhBn { get => kq; set => kq = value; }
        public QRPay QRPay { get; set; } = null;
        public string pNgayHdNgayThangNam { get; set; }
        public string matheBHYT { get; set; } = "";
    }

    /// <summary>
    /// One printable invoice line. Service items use it directly, drug items are converted into it
    /// by CreateAllChiPhi, and lstChiPhi holds the merged result.
    /// </summary>
    public class InvoiceItemCLS
    {
        /// <summary>
        /// A new item carries the service category label by default, which matches the label
        /// CreateAllChiPhi assigns to service lines.
        /// </summary>
        public string tenloaichiphi { get; set; } = "CẬN LÂM SÀNG - DỊCH VỤ";

        public string macls { get; set; }

        public string tencls { get; set; }

        public string dvt { get; set; }

        public string kho { get; set; }

        public decimal ktcao { get; set; }

        public decimal dongia { get; set; }

        public decimal giabh { get; set; }

        public decimal dichvu { get; set; }

        public decimal bhyt { get; set; }

        public decimal dtbhyt { get; set; }

        public bool chon { get; set; }

        public decimal soluong { get; set; }

        public decimal chenhlech { get; set; }

        public decimal thanhtien { get; set; }

        public decimal thanhtienbh { get; set; }

        public decimal tcon { get; set; }

        public decimal pttraituyen { get; set; }

        public decimal ldanh { get; set; }

        public decimal ptmiengiam { get; set; }

        public bool bdichvu { get; set; }

        public bool bmiengiam { get; set; }

        public string soctvp { get; set; }

        public string soctvphd { get; set; }

        public string diengiai { get; set; }

        public string kholydo { get; set; }

        public bool dathu { get; set; }

        public string loaixn { get; set; }

        public string soctvpcl { get; set; }
        public string maba_bh2 { get; set; }
        public decimal chiphinb { get; set; }
        public string maloaicls { get; set; }

        /// <summary>
        /// Holds the per-doctor breakdown as JSON objects separated by commas, which dsChitietCls
        /// parses.
        /// </summary>
        public string thanhtienTheoManv { get; set; }

        private List<InvoiceItemCLSChitiet> fdsChitietCls = null;
        /// <summary>
        /// On first read, trims commas from both ends of thanhtienTheoManv and wraps it in
        /// brackets. It then parses the text as a list of detail rows, so "{a},{b}," becomes
        /// "[{a},{b}]". A successful parse is cached, and that same list is returned each time. On
        /// any exception a new empty list is returned and nothing is cached, so edits to that list
        /// are lost and the parse is retried.
        /// </summary>
        public List<InvoiceItemCLSChitiet> dsChitietCls
        {
            get
            {
                try
                {
                    if (fdsChitietCls.IsNull())
                    {
                        fdsChitietCls = thanhtienTheoManv
                            .trimStartEndForce(",")
                            .addPrefixString("[",true)
                            .addSubfixString("]",true)
                            .ToJsonNewtonDeSerialize<List<InvoiceItemCLSChitiet>>();
                    }
                    return fdsChitietCls;
                }
                catch
                {
                    return new List<InvoiceItemCLSChitiet>();
                }
            }
        }

        /// <summary>The line as the Viettel converter reads it: name and amount of the service, and its tax rate.</summary>
        public string itemName { get => tencls; set => tencls = value; }
        /// <summary>
        /// Writes straight through to thanhtien, so setting sotien also changes the totals that
        /// CreateAllChiPhi and the per-doctor notes add up.
        /// </summary>
        public decimal sotien { get => thanhtien; set => thanhtien = value; }
        public string thuesuat { get; set; }
    }
}
