/*
 * Builds a signed payment request that charges transAmount in VND against a token and sends it to
 * the requestPayment resource through OCall.SendData. The reply goes into requestPaymentResult,
 * which carries the amounts, fee and VAT details, the accounts, the bank transaction and OTP
 * hints.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.PAY.SHB.Apis
{
    public class requestPayment
    {
        /// <summary>
        /// Leaves requestID, tranDate and checkSum empty; only the two-argument constructor signs
        /// the request.
        /// </summary>
        public requestPayment() { }
        public requestPayment(string token = "", string transAmount = "")
        {
            this.requestID = OCall.gen_Digits(12);
            // Date only, unlike the date and time used by requestMapping; this same string enters
            // the checksum.
            this.tranDate = DateTime.Now.toStringChuan("dd/MM/yyyy");
            this.token = token;
            this.transAmount = transAmount;//số tiền gd
            this.currency = "VND";
            // Signs requestID, date, token, amount and currency in that order, followed by the
            // bank key; transAmount is hashed exactly as given, so "100000" and "100000.00" give
            // different checksums for the same sum, and the BM fields are not signed.
            this.checkSum = OCall.CreateMD5(requestID + this.tranDate + token + transAmount + currency + OCall.BANK_KEY);
        }
        public string requestID { get; set; } = "";
        public string tranDate { get; set; } = "";
        public string token { get; set; } = "";
        public string transAmount { get; set; } = "";
        public string currency { get; set; } = "";
        public string BM1 { get; set; } = "";
        public string BM2 { get; set; } = "";
        public string BM3 { get; set; } = "";
        public string BM4 { get; set; } = "";
        public string BM5 { get; set; } = "";
        public string BM6 { get; set; } = "";
        public string BM7 { get; set; } = "";
        public string BM8 { get; set; } = "";
        public string BM9 { get; set; } = "";
        public string BM10 { get; set; } = "";
        public string checkSum { get; set; } = "";
        public requestPaymentResult SendData()
        {
            try
            {
                var res = OCall.SendData("requestPayment", this.ToJsonNewtonSerialize());
                return res.ToJsonNewtonDeSerialize<requestPaymentResult>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
    public class requestPaymentResult
    {
        public string BM2 { get; set; } = "";
        public string BM1 { get; set; } = "";
        public string BM4 { get; set; } = "";
        /// <summary>
        /// Starts at -1, so a reply without errorCode does not read as 0.
        /// </summary>
        public long errorCode { get; set; } = -1;
        public string BM3 { get; set; } = "";
        public string BM6 { get; set; } = "";
        public string BM5 { get; set; } = "";
        public string otpQuestion { get; set; } = "";
        public string BM8 { get; set; } = "";
        public string BM7 { get; set; } = "";
        public string BM9 { get; set; } = "";
        public string otpRequire { get; set; } = "";
        public string errorDesc { get; set; } = "";
        public string vatAmount { get; set; } = "";
        public string bankTranID { get; set; } = "";
        public string transAmount { get; set; } = "";
        public string feeAmount { get; set; } = "";
        public string avalBalance { get; set; } = "";
        public string transType { get; set; } = "";
        public string BM10 { get; set; } = "";
        public string creditAcct { get; set; } = "";
        public string bankTranDate { get; set; } = "";
        public string feeAcct { get; set; } = "";
        public string vatAcct { get; set; } = "";
        public string authMethod { get; set; } = "";
        public string debitAcct { get; set; } = "";
    }
}
