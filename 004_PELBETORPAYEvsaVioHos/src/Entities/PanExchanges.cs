/*
 * Splits a list of exchanges rows into ThanhToans, HuyThanhToans and NapTiens by comparing each
 * row's processingcode with a v_ProcessingCode value, and exposes the settlement-amount total of
 * each group.
 */
using PELBETOR.Common;
using PELBETOR.PAY.EvsaVio.Hos.PgTables;
using System.Collections.Generic;
using System.Linq;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities
{
    public class PanExchanges
    {
        public List<exchanges> ThanhToans { get; set; }
        public List<exchanges> HuyThanhToans { get; set; }
        public List<exchanges> NapTiens { get; set; }
        /// <summary>
        /// Starts at 0 and is not computed from the lists in this class.
        /// </summary>
        public decimal SoduHientai { get; set; } = 0;
        public PanExchanges()
        {
            Init();
        }
        public PanExchanges(List<exchanges> exchanges)
        {
            Init();
            // For a null or empty input all three lists stay null; otherwise each becomes a list,
            // possibly empty, of the rows whose processingcode equals the enum's integer value as
            // text.
            if (exchanges.IsNotNullAndAny())
            {
                ThanhToans = filterExchanges(exchanges, v_ProcessingCode.YeuCauThanhToan);
                HuyThanhToans = filterExchanges(exchanges, v_ProcessingCode.YeuCauDaoGiaoDich);
                NapTiens = filterExchanges(exchanges, v_ProcessingCode.YeuCauThucHienGiaoDichNapTien);
            }
        }

        private void Init()
        {
            SoduHientai = 0;
            ThanhToans = null;
            HuyThanhToans = null;
            NapTiens = null;
        }

        /// <summary>
        /// Each sum is 0 when its list is null or empty; Sum over decimal? skips rows with a null
        /// amount before toDecimalForce0 is applied.
        /// </summary>
        public decimal SumThanhToan { get { return getSum(ThanhToans); } }
        public decimal SumHuyThanhToan { get { return getSum(HuyThanhToans); } }
        public decimal SumNapTien { get { return getSum(NapTiens); } }
        private decimal getSum(List<exchanges> exchanges)
        {
            if (exchanges.IsNotNullAndAny())
                return exchanges.Sum(x => x.settlementamount).toDecimalForce0();
            else
                return 0;
        }
        private List<exchanges> filterExchanges(List<exchanges> exchanges, v_ProcessingCode v_ProcessingCode)
        {
            if (exchanges.IsNotNullAndAny())
                return exchanges
                    .Where(x => x.processingcode == ((int)v_ProcessingCode).toVString())
                    .ToList();
            else
                return null;
        }
    }
}
