/*
 * Holds two lazily built static lists of upper-case field names, ExecuteFields with 21 entries and
 * RefundTrxFields with 9, each created on its first read and then kept.
 */
using PELBETOR.Common;
using System.Collections.Generic;

namespace PELBETOR.PAY.EvsaVio.Hos.Entities
{
#pragma warning disable IDE1006 // Naming Styles
    public static class Field
    {
        /// <summary>
        /// Stays null until the matching property is first read; after that the same list instance
        /// is returned every time, so a caller that adds or removes entries changes it for all
        /// later readers.
        /// </summary>
        static List<string> fExecuteFields = null;
        static List<string> fRefundTrxFields = null;
        public static List<string> ExecuteFields
        {
            get
            {
                if (fExecuteFields == null)
                {
                    fExecuteFields = new List<string>() { "MTI",
                        "TRANSACTIONID",
                        "PROVIDERID",
                        "HOSPITALID",
                        "PROCESSINGCODE",
                        "ACCTNAME",
                        "ACCTNO",
                        "PAN",
                        "ISSUEDATE",
                        "IDENTIFYCARDNO",
                        "PHONENUMBER",
                        "BILLID",
                        "PATIENTID",
                        "SETTLEMENTAMOUNT",
                        "CURRENCY",
                        "PAYCHANNEL",
                        "REQUESTTIME",
                        "CLIENTIP",
                        "ADDITION1",
                        "ADDITION2",
                        "ADDITION3" };
                }
                return fExecuteFields;
            }
        }


        public static List<string> RefundTrxFields
        {
            get
            {
                if (fRefundTrxFields == null)
                {
                    // Shares MTI, BILLID, TRANSACTIONID, PROVIDERID, HOSPITALID, SETTLEMENTAMOUNT,
                    // CURRENCY and REQUESTTIME with ExecuteFields, in a different order, and adds
                    // REFUNDTRANID.
                    fRefundTrxFields = new List<string>() { "MTI",
                        "BILLID",
                        "TRANSACTIONID",
                        "PROVIDERID",
                        "HOSPITALID",
                        "SETTLEMENTAMOUNT",
                        "CURRENCY",
                        "REFUNDTRANID",
                        "REQUESTTIME"};
                }
                return fRefundTrxFields;
            }
        }
    }
}
