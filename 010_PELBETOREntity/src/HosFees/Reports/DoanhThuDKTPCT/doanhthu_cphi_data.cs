/*
 * Holds the lists a report builder assigns and answers per-patient lookups against them. The
 * registration, doanhthu_bnnoitru and debt lists are turned into private dictionaries on first
 * lookup, keyed by each item's KeyNgoaiTru or KeyNoiTru. The get methods search those dictionaries
 * with the patient code joined to the visit ID. Each list must therefore be assigned before the
 * first get call of its kind. On a miss, every get method returns a new empty object instead of
 * null, and it passes any exception to AddString with the keys it was looking for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Entity.current;

#region doanhthu_cphi_data
namespace PELBETOR.Entity.HosFees.Reports.DoanhThuDKTPCT
{
    public class doanhthu_cphi_data
    {
        #region variable
        /// <summary>
        /// These are the sources for lstCLSThuoc. When the combined list is built, items from
        /// m_lstChiDinhCLS come before those from m_lstPSHDXN.
        /// </summary>
        private List<doanhthu_cphi_cls_thuoc> m_lstChiDinhCLS = null;
        private List<doanhthu_cphi_cls_thuoc> m_lstPSHDXN = null;
        private List<doanhthu_cphi_thuoctrongoi> m_lstCTTronGoi = null;

        private List<doanhthu_psdangky> m_lstPSDangKy = null;
        /// <summary>
        /// These caches are built from m_lstPSDangKy on first use. Once they are non-null they are
        /// never rebuilt, so replacing lstPSDangKy afterwards leaves lookups on the data seen at
        /// that first use.
        /// </summary>
        private Dictionary<string, doanhthu_psdangky> m_dicPSDangKy_NgoaiTru = null;
        private Dictionary<string, doanhthu_psdangky> m_dicPSDangKy_NoiTru = null;

        private List<doanhthu_bnnoitru> m_lstBNNoiTru = null;
        private Dictionary<string, doanhthu_bnnoitru> m_dicBNNoiTru = null;

        private List<doanhthu_congno> m_lstCongNo = null;
        /// <summary>
        /// Same lazy rule for m_lstCongNo, where m_dicBCongNo_NoiTru is the cache behind
        /// dicCongNo_NoiTru.
        /// </summary>
        private Dictionary<string, doanhthu_congno> m_dicCongNo_NgoaiTru = null;
        private Dictionary<string, doanhthu_congno> m_dicBCongNo_NoiTru = null;

        private List<doanhthu_cphi_cls_thuoc> m_lstCLSThuoc = null;

        /// <summary>
        /// Unlike the caches above, these two are only assigned from outside. Nothing here builds
        /// them, so they stay null until set.
        /// </summary>
        private Dictionary<string, doanhthu_dmbenhnhan> m_dicDMBenhNhan = null;
        private Dictionary<string, dmdonvi> m_dicDMDonVi = null;
        #endregion
        #region constructor
        public doanhthu_cphi_data()
        {
        }
        public doanhthu_cphi_data(List<doanhthu_cphi_cls_thuoc> pLstChiDinhCLS, List<doanhthu_cphi_cls_thuoc> pLstPSHDXN, List<doanhthu_cphi_thuoctrongoi> plstCTTronGoi)
        {
            m_lstChiDinhCLS = pLstChiDinhCLS;
            m_lstPSHDXN = pLstPSHDXN;
            m_lstCTTronGoi = plstCTTronGoi;
        }
        /// <summary>
        /// Takes an already merged list. If it is non-empty, lstCLSThuoc returns it as given. If it
        /// is null or empty, the getter falls back to merging the two source lists, which are unset
        /// here, so it yields an empty list.
        /// </summary>
        public doanhthu_cphi_data(List<doanhthu_cphi_cls_thuoc> pLstCLSThuoc, List<doanhthu_cphi_thuoctrongoi> plstCTTronGoi)
        {
            m_lstCLSThuoc = pLstCLSThuoc;
            m_lstCTTronGoi = plstCTTronGoi;
        }
        #endregion
        #region property
        public List<doanhthu_cphi_cls_thuoc> lstChiDinhCLS
        {
            get { return m_lstChiDinhCLS; }
            set { m_lstChiDinhCLS = value; }
        }
        public List<doanhthu_cphi_cls_thuoc> lstPSHDXN
        {
            get { return m_lstPSHDXN; }
            set { m_lstPSHDXN = value; }
        }
        public List<doanhthu_cphi_thuoctrongoi> lstCTTronGoi
        {
            get { return m_lstCTTronGoi; }
            set { m_lstCTTronGoi = value; }
        }

        public List<doanhthu_psdangky> lstPSDangKy
        {
            get { return m_lstPSDangKy; }
            set { m_lstPSDangKy = value; }
        }
        private Dictionary<string, doanhthu_psdangky> dicPSDangKy_NgoaiTru
        {
            get
            {
                // If lstPSDangKy is null or empty at first access, an empty dictionary is cached,
                // so later lookups miss even after the list is filled.
                if (m_dicPSDangKy_NgoaiTru.IsNull())
                {
                    m_dicPSDangKy_NgoaiTru = new Dictionary<string, doanhthu_psdangky>();
                    if (m_lstPSDangKy.IsNotNull() && m_lstPSDangKy.Count > 0)
                    {
                        // GroupBy keeps list order within each group, so for a duplicate
                        // KeyNgoaiTru the item nearest the end wins. For example, two items keyed
                        // "X" at positions 2 and 7 leave the one at 7.
                        m_dicPSDangKy_NgoaiTru = m_lstPSDangKy
                        .GroupBy(x => x.KeyNgoaiTru)
                        .ToDictionary(x => x.Key, x => x.Last());
                    }

                }
                return m_dicPSDangKy_NgoaiTru;
            }
            set { m_dicPSDangKy_NgoaiTru = value; }
        }
        private Dictionary<string, doanhthu_psdangky> dicPSDangKy_NoiTru
        {
            get
            {
                if (m_dicPSDangKy_NoiTru.IsNull())
                {
                    m_dicPSDangKy_NoiTru = new Dictionary<string, doanhthu_psdangky>();
                    if (m_lstPSDangKy.IsNotNull() && m_lstPSDangKy.Count > 0)
                    {
                        // Built from the same list keyed by KeyNoiTru, so one registration item
                        // can be found in both dictionaries under its two keys.
                        m_dicPSDangKy_NoiTru = m_lstPSDangKy
                        .GroupBy(x => x.KeyNoiTru)
                        .ToDictionary(x => x.Key, x => x.Last());
                    }

                }
                return m_dicPSDangKy_NoiTru;
            }
            set { m_dicPSDangKy_NoiTru = value; }
        }

        public List<doanhthu_bnnoitru> lstBNNoiTru
        {
            get { return m_lstBNNoiTru; }
            set { m_lstBNNoiTru = value; }
        }
        private Dictionary<string, doanhthu_bnnoitru> dicBNNoiTru
        {
            get
            {
                if (m_dicBNNoiTru.IsNull())
                {
                    m_dicBNNoiTru = new Dictionary<string, doanhthu_bnnoitru>();
                    if (m_lstBNNoiTru.IsNotNull() && m_lstBNNoiTru.Count > 0)
                    {
                        // Duplicate KeyNoiTru values resolve to the last doanhthu_bnnoitru in list
                        // order.
                        m_dicBNNoiTru = m_lstBNNoiTru
                        .GroupBy(x => x.KeyNoiTru)
                        .ToDictionary(x => x.Key, x => x.Last());
                    }

                }
                return m_dicBNNoiTru;
            }
            set { m_dicBNNoiTru = value; }
        }

        public List<doanhthu_congno> lstCongNo
        {
            get { return m_lstCongNo; }
            set { m_lstCongNo = value; }
        }
        private Dictionary<string, doanhthu_congno> dicCongNo_NgoaiTru
        {
            get
            {
                if (m_dicCongNo_NgoaiTru.IsNull())
                {
                    m_dicCongNo_NgoaiTru = new Dictionary<string, doanhthu_congno>();
                    if (m_lstCongNo.IsNotNull() && m_lstCongNo.Count > 0)
                    {
                        // Each doanhthu_congno is indexed by KeyNgoaiTru here and by KeyNoiTru in
                        // dicCongNo_NoiTru, with the last duplicate winning in each.
                        m_dicCongNo_NgoaiTru = m_lstCongNo
                        .GroupBy(x => x.KeyNgoaiTru)
                        .ToDictionary(x => x.Key, x => x.Last());
                    }

                }
                return m_dicCongNo_NgoaiTru;
            }
            set { m_dicCongNo_NgoaiTru = value; }
        }
        private Dictionary<string, doanhthu_congno> dicCongNo_NoiTru
        {
            get
            {
                if (m_dicBCongNo_NoiTru.IsNull())
                {
                    m_dicBCongNo_NoiTru = new Dictionary<string, doanhthu_congno>();
                    if (m_lstCongNo.IsNotNull() && m_lstCongNo.Count > 0)
                    {
                        m_dicBCongNo_NoiTru = m_lstCongNo
                        .GroupBy(x => x.KeyNoiTru)
                        .ToDictionary(x => x.Key, x => x.Last());
                    }

                }
                return m_dicBCongNo_NoiTru;
            }
            set { m_dicBCongNo_NoiTru = value; }
        }

        public List<doanhthu_cphi_cls_thuoc> lstCLSThuoc
        {
            get
            {
                // Rebuilds whenever the cached list is null or empty, so an empty list passed to
                // the setter is replaced. For example, 3 items in m_lstChiDinhCLS and 2 in
                // m_lstPSHDXN give 5 items, the first 3 from m_lstChiDinhCLS. If both sources are
                // empty, a fresh empty list is made on every read.
                if (m_lstCLSThuoc.IsNull() || m_lstCLSThuoc.Count == 0)
                {
                    // A new list is built, so adding to the result leaves the source lists
                    // unchanged, although all of them hold the same item objects.
                    m_lstCLSThuoc = new List<doanhthu_cphi_cls_thuoc>();
                    if (m_lstChiDinhCLS.IsNotNull() && m_lstChiDinhCLS.Count > 0)
                        m_lstCLSThuoc.AddRange(m_lstChiDinhCLS);
                    if (m_lstPSHDXN.IsNotNull() && m_lstPSHDXN.Count > 0)
                        m_lstCLSThuoc.AddRange(m_lstPSHDXN);
                }
                return m_lstCLSThuoc;
            }
            set
            {
                m_lstCLSThuoc = value;
            }
        }

        public Dictionary<string, doanhthu_dmbenhnhan> dicDMBenhNhan
        {
            get
            {
                return m_dicDMBenhNhan;
            }
            set
            {
                m_dicDMBenhNhan = value;
            }
        }
        public Dictionary<string, dmdonvi> dicDMDonVi
        {
            get
            {
                return m_dicDMDonVi;
            }
            set
            {
                m_dicDMDonVi = value;
            }
        }
        #endregion
        #region method
        /// <summary>
        /// The key is a plain concatenation: for example, pMaBN "BN01" and pSoID "5" look up
        /// "BN015". A miss returns a fresh doanhthu_bnnoitru, so callers can read its defaults
        /// without a null check.
        /// </summary>
        public doanhthu_bnnoitru getBNNoiTru(string pMaBN, string pSoID)
        {
            try
            {
                // The first call reaches the dicBNNoiTru getter, which builds the cache from
                // lstBNNoiTru as it stands at that moment.
                if (dicBNNoiTru.ContainsKey(pMaBN + pSoID))
                    return dicBNNoiTru[pMaBN + pSoID];
                return new doanhthu_bnnoitru();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin nhập viện - [{0}][{1}]".toVFormat(pMaBN, pSoID));
            }
        }

        /// <summary>
        /// Registrations are matched on KeyNgoaiTru here and on KeyNoiTru in getPSDangKy_NoiTru.
        /// The same pMaBN and pSoID can therefore find different items, or none, depending on which
        /// method is called.
        /// </summary>
        public doanhthu_psdangky getPSDangKy_NgoaiTru(string pMaBN, string pSoID)
        {
            try
            {
                if (dicPSDangKy_NgoaiTru.ContainsKey(pMaBN + pSoID))
                    return dicPSDangKy_NgoaiTru[pMaBN + pSoID];
                return new doanhthu_psdangky();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin đăng ký ngoại trú - [{0}][{1}]".toVFormat(pMaBN, pSoID));
            }
        }
        public doanhthu_psdangky getPSDangKy_NoiTru(string pMaBN, string pSoID)
        {
            try
            {
                if (dicPSDangKy_NoiTru.ContainsKey(pMaBN + pSoID))
                    return dicPSDangKy_NoiTru[pMaBN + pSoID];
                return new doanhthu_psdangky();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin đăng ký đã nhập viện - [{0}][{1}]".toVFormat(pMaBN, pSoID));
            }
        }

        /// <summary>
        /// Debt lookups follow the same pattern as registrations, and an unmatched key returns a
        /// zero-initialised doanhthu_congno.
        /// </summary>
        public doanhthu_congno getCongNo_NgoaiTru(string pMaBN, string pSoID)
        {
            try
            {
                if (dicCongNo_NgoaiTru.ContainsKey(pMaBN + pSoID))
                    return dicCongNo_NgoaiTru[pMaBN + pSoID];
                return new doanhthu_congno();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin công nợ khám ngoại trú - [{0}][{1}]".toVFormat(pMaBN, pSoID));
            }
        }
        public doanhthu_congno getCongNo_NoiTru(string pMaBN, string pSoID)
        {
            try
            {
                if (dicCongNo_NoiTru.ContainsKey(pMaBN + pSoID))
                    return dicCongNo_NoiTru[pMaBN + pSoID];
                return new doanhthu_congno();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin công nợ đã nhập viện - [{0}][{1}]".toVFormat(pMaBN, pSoID));
            }
        }

        /// <summary>
        /// Looks up dicDMBenhNhan by pMaBN alone, and that dictionary must be assigned first. If it
        /// is null, or pMaBN is null, the dictionary call throws and the catch passes the exception
        /// to AddString with the code.
        /// </summary>
        public doanhthu_dmbenhnhan getDMBenhNhan(string pMaBN)
        {
            try
            {
                if (dicDMBenhNhan.ContainsKey(pMaBN))
                    return dicDMBenhNhan[pMaBN];
                return new doanhthu_dmbenhnhan();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin bệnh nhân - [{0}]".toVFormat(pMaBN));
            }
        }
        /// <summary>
        /// Same rules for dicDMDonVi keyed by pMaDV. An unknown unit code yields a new dmdonvi
        /// rather than an exception.
        /// </summary>
        public dmdonvi getDMDonVi(string pMaDV)
        {
            try
            {
                if (dicDMDonVi.ContainsKey(pMaDV))
                    return dicDMDonVi[pMaDV];
                return new dmdonvi();
            }
            catch (Exception ex)
            {
                throw ex.AddString("Lỗi lấy thông tin đơn vị - [{0}]".toVFormat(pMaDV));
            }
        }
        #endregion
    }
}
#endregion
