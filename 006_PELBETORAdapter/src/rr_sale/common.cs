/*
 * Keeps five lookup lists of entities from the rr_sale.danhmuc namespace (donvitinh, nganhhanghoa,
 * nhacungcap, nhomhanghoa, quocgia) in static fields shared by the whole process. Each list
 * property loads its list through findEntity.findList the first time it is read while the field is
 * null, and the matching Reload method replaces the list so later reads see fresh data.
 * ReloadDataDmHanghoa refreshes all five in turn. Every failure is passed through LogException
 * with the current method and thrown on.
 */
using PELBETOR.Adapter.Common;
using PELBETOR.Entity.rr_sale.danhmuc;
using System;
using System.Collections.Generic;

using System.Diagnostics;
using PELBETOR.Common.Gas;
using PELBETOR.Common;

namespace PELBETOR.Adapter.rr_sale
{
    public static class Common
    {
        #region ListdonviTinh
        /// <summary>
        /// Null until first loaded, then replaced as a whole by ReloadListDonvitinh, so a caller
        /// holding the old list keeps that old instance.
        /// </summary>
        static List<donvitinh> fListDonvitinh;
        /// <summary>
        /// Replaces the cached list; if findList throws, the assignment never happens, the old list
        /// stays, and the exception is logged and rethrown.
        /// </summary>
        public static void ReloadListDonvitinh()
        {
            try
            {
                fListDonvitinh = findEntity.findList<donvitinh>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        /// <summary>
        /// Loads on first read; if findList gives null the field stays null and the next read
        /// queries again. Callers receive the cached instance itself, so changes made to it are
        /// seen by every other caller.
        /// </summary>
        public static List<donvitinh> ListDonvitinh
        {
            get
            {
                try
                {
                    if (fListDonvitinh.IsNull())
                        ReloadListDonvitinh();
                    return fListDonvitinh;
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new StackFrame().GetMethod());
                }
            }
        } 
        #endregion ListdonviTinh

        #region ListNganhhanghoa
        /// <summary>
        /// Same lazy load and whole-list replacement as the donvitinh list above.
        /// </summary>
        static List<nganhhanghoa> fListNganhhanghoa;
        public static void ReloadListNganhhanghoa()
        {
            try
            {
                fListNganhhanghoa = findEntity.findList<nganhhanghoa>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public static List<nganhhanghoa> ListNganhhanghoa
        {
            get
            {
                try
                {
                    if (fListNganhhanghoa.IsNull())
                        ReloadListNganhhanghoa();
                    return fListNganhhanghoa;
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new StackFrame().GetMethod());
                }
            }
        } 
        #endregion ListNganhhanghoa

        #region ListNhacungcap
        /// <summary>
        /// Same lazy load and whole-list replacement as the donvitinh list above.
        /// </summary>
        static List<nhacungcap> fListNhacungcap;
        public static void ReloadListNhacungcap()
        {
            try
            {
                fListNhacungcap = findEntity.findList<nhacungcap>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public static List<nhacungcap> ListNhacungcap
        {
            get
            {
                try
                {
                    if (fListNhacungcap.IsNull())
                        ReloadListNhacungcap();
                    return fListNhacungcap;
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new StackFrame().GetMethod());
                }
            }
        } 
        #endregion ListNhacungcap

        #region ListNhomhanghoa
        /// <summary>
        /// Same lazy load and whole-list replacement as the donvitinh list above.
        /// </summary>
        static List<nhomhanghoa> fListNhomhanghoa;
        public static void ReloadListNhomhanghoa()
        {
            try
            {
                fListNhomhanghoa = findEntity.findList<nhomhanghoa>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public static List<nhomhanghoa> ListNhomhanghoa
        {
            get
            {
                try
                {
                    if (fListNhomhanghoa.IsNull())
                        ReloadListNhomhanghoa();
                    return fListNhomhanghoa;
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new StackFrame().GetMethod());
                }
            }
        } 
        #endregion ListNhomhanghoa

        #region ListQuocgia
        /// <summary>
        /// Same lazy load and whole-list replacement as the donvitinh list above.
        /// </summary>
        static List<quocgia> fListQuocgia;
        public static void ReloadListQuocgia()
        {
            try
            {
                fListQuocgia = findEntity.findList<quocgia>();
            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }
        public static List<quocgia> ListQuocgia
        {
            get
            {
                try
                {
                    if (fListQuocgia.IsNull())
                        ReloadListQuocgia();
                    return fListQuocgia;
                }
                catch (Exception ex)
                {
                    throw ex.LogException(new StackFrame().GetMethod());
                }
            }
        } 
        #endregion ListQuocgia

        /// <summary>
        /// Reloads in the order listed; if one fails, the lists before it are already replaced, the
        /// ones after it keep their old data, and the exception passes through the failing method's
        /// catch and then this one.
        /// </summary>
        public static void ReloadDataDmHanghoa()
        {
            try
            {
                ReloadListDonvitinh();
                ReloadListNganhhanghoa();
                ReloadListNhacungcap();
                ReloadListNhomhanghoa();
                ReloadListQuocgia();


            }
            catch (Exception ex)
            {
                throw ex.LogException(new StackFrame().GetMethod());
            }
        }

    }
}
