/*
 * Merges a list of thuchi records into one thuchi that stands for all of them. Identifying fields
 * come from the first element, money fields are summed over every element, and a few text fields
 * take the first non-empty value. Numbering, print, deletion and e-invoice fields are reset to
 * empty strings, zero or DateTime.MinValue, and the caller's account, name, machine, period and
 * nhathuoc values fill the rest. Last, lydo is rebuilt by sorting each element's lydo into a "Thu
 * phí" group and one other group.
 */
using PELBETOR.Common;
using System;
using PELBETOR.Entity.current;
using System.Linq;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosFees.EHoaDonTong
{
    public class thuchitong : thuchi
    {
        /// <summary>
        /// The source records, stored as given. Only the list constructor sets it, so it stays null
        /// after the parameterless one.
        /// </summary>
        public List<thuchi> ListThuchi { get; set; }

        /// <summary>
        /// When lstThuchi fails IsNotNullAndAny, the body does nothing and every field keeps its
        /// default. Every element's lydo must be non-null, because the parsing loop calls Contains
        /// on it.
        /// </summary>
        public thuchitong(List<thuchi> lstThuchi, string taikhoanlv, string hotenlv, string tenmay, string thanglv, string namlv, decimal nhathuoc)
        {
            if (lstThuchi.IsNotNullAndAny())
            {
                this.ListThuchi = lstThuchi;
                // f supplies the single-valued fields such as mabn, makb, madt and tuoi, so those
                // reflect only the first record even when later ones differ.
                var f = lstThuchi.FirstOrNew();
                this.soct = "";
                this.loai = "blt";
                this.khct = "";
                this.ngayct = DateTime.MinValue;
                this.mabn = f.mabn;
                this.makb = f.makb;
                this.madt = f.madt;
                this.noitru = f.noitru;
                this.madv = f.madv;
                this.maphong = f.maphong;
                // Provisional value joined with " + ". It is replaced below whenever the parsing
                // step collects at least one entry.
                this.lydo = lstThuchi.Select((x) => x.lydo).toJoin(" + ");
                this.nguoigiao = f.nguoigiao;
                this.nguoinhan = hotenlv;
                // Each summed field adds up the same field of every element, e.g. tongtien 100000
                // and 50000 give 150000.
                this.tongtien = lstThuchi.Sum((x) => x.tongtien);
                this.ptthu = f.ptthu;
                this.thucthu = lstThuchi.Sum((x) => x.thucthu);
                this.dain = 0;
                this.taikhoan = taikhoanlv;
                this.tenmay = tenmay;
                this.xoa = 0;
                this.ngayxoa = DateTime.MinValue;
                this.thangkt = thanglv;
                this.namkt = namlv;
                this.quyen = "";
                this.sobl = "";
                this.psmato = "";
                this.psdabaocao = "";
                this.tygia = 0;
                this.soctbltong = "";
                this.thucthuct = lstThuchi.Sum((x) => x.thucthuct);
                // Takes diachi from the first element where it is non-empty, so a blank first
                // record does not blank the merged value. The same pattern is used for masothue,
                // tendonvibn and hinhthucthanhtoan.
                this.diachi = lstThuchi.Where((x) => x.diachi.IsNotEmpty()).FirstOrNew().diachi;
                this.masothue = lstThuchi.Where((x) => x.masothue.IsNotEmpty()).FirstOrNew().masothue;
                this.tendonvibn = lstThuchi.Where((x) => x.tendonvibn.IsNotEmpty()).FirstOrNew().tendonvibn;
                this.phienban = ClsAppRun.versionExeRunning;
                this.tuoi = f.tuoi;
                this.dvttuoi = f.dvttuoi;
                this.psptthu = f.psptthu;
                this.psvanchuyen = f.psvanchuyen;
                this.chuyenpt = 0;
                this.chuyenptluu = "";
                this.mienchitra_bh2 = 0;
                this.mienchitra = 0;
                this.theodoi = "";
                this.ngaymp = DateTime.MinValue;
                this.thangmp = "";
                this.nammp = "";
                this.hinhthucthanhtoan = lstThuchi.Where((x) => x.hinhthucthanhtoan.IsNotEmpty()).FirstOrNew().hinhthucthanhtoan;
                this.loaibldv = 0;
                this.miengiam = lstThuchi.Sum((x) => x.miengiam);
                this.thatthu = lstThuchi.Sum((x) => x.thatthu);
                this.tamung = lstThuchi.Sum((x) => x.tamung);
                this.thucthubh = lstThuchi.Sum((x) => x.thucthubh);
                this.thucthutp = lstThuchi.Sum((x) => x.thucthutp);
                this.thuesuat = 0;
                this.tachhd = f.tachhd;
                this.ptthu_bh2 = f.ptthu_bh2;
                this.thucthubh_bh2 = lstThuchi.Sum((x) => x.thucthubh_bh2);
                this.psvanchuyen_bh2 = f.psvanchuyen_bh2;
                this.solanin = 0;
                this.nhathuoc = nhathuoc;
                this.tachhd_ps = f.tachhd_ps;
                this.lydo_thuong = lstThuchi.Where((x) => x.lydo_thuong.IsNotEmpty()).Select((x) => x.lydo_thuong).toJoin("+");
                this.lydo_dichvu = lstThuchi.Where((x) => x.lydo_dichvu.IsNotEmpty()).Select((x) => x.lydo_dichvu).toJoin("+");
                this.thucthu_thuong = lstThuchi.Sum((x) => x.thucthu_thuong);
                this.thucthu_dichvu = lstThuchi.Sum((x) => x.thucthu_dichvu);
                this.mgdongchitracls = 0;
                this.thucthu_dongchitracls = 0;
                this.synchddt = 0;
                this.resulthddt = "";
                this.jsondatahddt = "";
                this.thatthuchenhlech = 0;
                this.khct_hddt = "";
                this.sobl_hddt = "";
                this.quyen_hddt = "";
                this.hddtprefixfkey = "";

                // thuphi and bhyt collect the pieces of each lydo by group. sBHYT keeps only the
                // first label seen for the non-"Thu phí" group, and that label heads the whole
                // group in the output.
                List<string> thuphi = new List<string>();
                List<string> bhyt = new List<string>();
                String sBHYT = "";
                lstThuchi.ForEach((x) =>
                {
                    // A lydo with parentheses is split on ')' into label-and-content pieces. E.g.
                    // "Thu phí (A) BHYT (B)" gives "Thu phí (A" and " BHYT (B". A label containing
                    // "Thu phí" sends A to thuphi, and any other label sends B to bhyt and becomes
                    // sBHYT if none is set yet.
                    if (x.lydo.Contains("(") && x.lydo.Contains(")"))
                    {
                        String chucnang = "";
                        foreach (var item in x.lydo.Split(')'))
                        {
                            if (item.trimStartEndForce(" ").IsNotEmpty() && item.Contains("("))
                            {
                                var r = item.split("(");
                                chucnang = r[0].trimStartEndForce(" ");
                                if (chucnang.Contains("Thu phí")) thuphi.Add(r[1].trimStartEndForce(" "));
                                else
                                {
                                    if (sBHYT.IsEmpty()) sBHYT = chucnang;
                                    bhyt.Add(r[1].trimStartEndForce(" "));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without parentheses, the whole lydo is one entry. It goes to thuphi if
                        // it contains "Thu phí", otherwise to bhyt with a label derived from it.
                        String taikhoan = "";
                        if (x.lydo.Contains("Thu phí")) taikhoan = "Thu phí";
                        else
                        {
                            // The label is the text before the first "BHYT", trimmed, with "BHYT"
                            // appended, so "abc BHYT def" yields "abcBHYT". A lydo without "BHYT"
                            // gets the label "BHYT".
                            if (x.lydo.Contains("BHYT")) taikhoan = x.lydo.split("BHYT")[0].trimStartEndForce(" ") + "BHYT";
                            else taikhoan = "BHYT";
                        }
                        if (taikhoan.Contains("Thu phí")) thuphi.Add(x.lydo);
                        else
                        {
                            if (sBHYT.IsEmpty()) sBHYT = taikhoan;
                            bhyt.Add(x.lydo);
                        }
                    }
                });

                if (thuphi.IsNotNullAndAny() || bhyt.IsNotNullAndAny())
                {
                    // The "Thu phí" group comes first, then " + " and the other group. E.g. thuphi
                    // [A], bhyt [B] and sBHYT "BHYT" give "Thu phí (A) + BHYT (B)".
                    this.lydo = "";
                    if (thuphi.IsNotNullAndAny()) this.lydo += "Thu phí (" + thuphi.toJoin(";") + ")";
                    if (bhyt.IsNotNullAndAny()) this.lydo += (this.lydo.IsNotEmpty() ? " + " : "") + sBHYT + " (" + bhyt.toJoin(";") + ")";
                }
            }
        }

        /// <summary>
        /// Leaves every field at its default and ListThuchi null.
        /// </summary>
        public thuchitong()
        {
        }

    }
}
