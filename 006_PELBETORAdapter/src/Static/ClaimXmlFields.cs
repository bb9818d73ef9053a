/*
 * Keeps the names of claim XML fields that are numbers written with two digits after the decimal
 * point. The list is built on first read and kept in a static field, so later reads return the
 * same list object.
 */
using PELBETOR.Common;
using PELBETOR.Entity.HosBHXH.EGiamDinh;
using System.Collections.Generic;

namespace PELBETOR.Adapter.Static
{
    public static class ClaimXmlFields
    {
        #region Các trường Kiểu số - Định dạng 2 số sau dấu "."

        /// <summary>
        /// Null until the first read of LstFields_N2; nothing in this class sets it back to null.
        /// </summary>
        static List<string> m_LstFields_N2;
        public static List<string> LstFields_N2
        {
            get
            {
                // The list is built only when it has not yet been cached, so the eight entries are
                // added once per process.
                if (m_LstFields_N2.IsNull())
                {
                    List<string> lstFields = new List<string>();

                    // Five fields come from TONG_HOP and three from CHI_TIET_THUOC, giving eight
                    // entries in this order.
                    lstFields.Add(O.OfCol(() => O.newOf<TONG_HOP>().T_THUOC));
                    lstFields.Add(O.OfCol(() => O.newOf<TONG_HOP>().T_VTYT));
                    lstFields.Add(O.OfCol(() => O.newOf<TONG_HOP>().T_TONGCHI));
                    lstFields.Add(O.OfCol(() => O.newOf<TONG_HOP>().T_BHTT));
                    lstFields.Add(O.OfCol(() => O.newOf<TONG_HOP>().T_BNTT));

                    lstFields.Add(O.OfCol(() => O.newOf<CHI_TIET_THUOC>().DON_GIA));
                    lstFields.Add(O.OfCol(() => O.newOf<CHI_TIET_THUOC>().SO_LUONG));
                    lstFields.Add(O.OfCol(() => O.newOf<CHI_TIET_THUOC>().THANH_TIEN));

                    m_LstFields_N2 = lstFields;
                }
                return m_LstFields_N2;
            }
        }

        #endregion
    }
}
