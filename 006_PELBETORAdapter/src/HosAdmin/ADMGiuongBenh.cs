/*
 * Reports whether a bed row with a given madv, loai and ma_giuong already exists in dmgiuongbenh.
 * The string overload builds a probe entity and defers to the entity overload.
 */
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.current;
using PELBETOR.Entity.HosAdmin.EDMGiuongBenh;
using System.Collections.Generic;

namespace PELBETOR.Adapter.HosAdmin
{
    public class ADMGiuongBenh
    {
        public ELogin login = null;
        public DMLoai dmloai = new DMLoai();
        public ADMGiuongBenh(ELogin login)
        {
            this.login = login;
            #region CHECK
            // The dmgiuongbenh type is passed to CmdOver.Current.check before any lookup.
            CmdOver.Current.check(typeof(dmgiuongbenh));
            #endregion
        }

        #region [FUNCTION]
        public bool checkExist(string madv, string loai, string ma_giuong)
        {
            dmgiuongbenh tmpGiuongBenh = new dmgiuongbenh
            {
                madv = madv,
                loai = loai,
                ma_giuong = ma_giuong
            };
            return (checkExist(tmpGiuongBenh));
        }
        /// <summary>
        /// Matches on all three fields at once. A null result and an empty list both mean absent,
        /// and any match returns true.
        /// </summary>
        public bool checkExist(dmgiuongbenh item)
        {
            List<dmgiuongbenh> lstHaveThis = Common.findEntity.findListByDefaultSQL<dmgiuongbenh>(item,
                item.OfName(x => x.madv),
                item.OfName(x => x.loai),
                item.OfName(x => x.ma_giuong)
            );
            if (lstHaveThis.IsNotNull() && lstHaveThis.Count > 0)
                return true;
            return false;
        }
        #endregion
    }
}
