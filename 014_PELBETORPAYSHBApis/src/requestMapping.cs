/*
 * Builds a signed mapping request from card, account and customer details and sends it through
 * OCall.SendData to the requestMapping resource. The constructor stamps a 12-digit requestID and
 * the current date and time, copies the inputs, and computes checkSum last, once every signed
 * field is set. The reply, read into requestMappingResult, carries a token, OTP hints and bank
 * transaction identifiers.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.PAY.SHB.Apis
{
    public class requestMapping
    {
        /// <summary>
        /// new requestMapping() picks this overload, so every field stays empty, including
        /// requestID and checkSum.
        /// </summary>
        public requestMapping() { }
        public string requestID { get; set; } = "";
        public string tranDate { get; set; } = "";
        public string cardNumber { get; set; } = "";
        public string accountNumber { get; set; } = "";
        public string accountName { get; set; } = "";
        public string expiredDate { get; set; } = "";
        public string CVV { get; set; } = "";
        public string email { get; set; } = "";
        public string mobileNumber { get; set; } = "";
        public string identifyNo { get; set; } = "";
        public string customerID { get; set; } = "";
        public string customerName { get; set; } = "";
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
        public requestMapping(string cardNumber = "", string accountNumber = "", string accountName = "", string expiredDate = "", string CVV = "", string email = "", string mobileNumber = "", string identifyNo = "", string customerID = "", string customerName = "", string ngaysinhbn = "")
        {
            // Twelve digits from gen_Digits, possibly with leading zeros or repeats.
            this.requestID = OCall.gen_Digits(12);
            this.tranDate = DateTime.Now.toStringChuan("dd/MM/yyyy HH:mm:ss");
            this.cardNumber = cardNumber;
            this.accountNumber = accountNumber;
            this.accountName = accountName;
            this.expiredDate = expiredDate;
            this.CVV = CVV;
            this.email = email;
            this.mobileNumber = mobileNumber;
            this.identifyNo = identifyNo;
            this.customerID = customerID;
            this.customerName = customerName;
            // The last argument is stored only in BM1; BM1 through BM10 are sent but are not part
            // of the checksum.
            this.BM1 = ngaysinhbn;
            // Joins the fields in exactly this order with no separators and ends with the bank
            // key; customerName and the BM fields are left out, and changing any signed field
            // after construction requires recomputing checkSum.
            this.checkSum = OCall.CreateMD5(requestID + tranDate + cardNumber + accountNumber + accountName + expiredDate + CVV + email + mobileNumber + identifyNo + customerID + OCall.BANK_KEY);
        }
        public requestMappingResult SendData()
        {
            try
            {
                var res = OCall.SendData("requestMapping", this.ToJsonNewtonSerialize());
                return res.ToJsonNewtonDeSerialize<requestMappingResult>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
    public class requestMappingResult
    {
        public string partnerCode { get; set; }
        public string BM2 { get; set; }
        public string BM1 { get; set; }
        public string BM4 { get; set; }
        /// <summary>
        /// Nullable here, so a missing code reads as null rather than the -1 default used by
        /// getTokenInfoResult and requestPaymentResult.
        /// </summary>
        public int? errorCode { get; set; }
        public string BM3 { get; set; }
        public string BM6 { get; set; }
        public string BM5 { get; set; }
        public string otpQuestion { get; set; }
        public string BM8 { get; set; }
        public string BM7 { get; set; }
        public string tranType { get; set; }
        public string BM9 { get; set; }
        public string otpRequire { get; set; }
        public string tranID { get; set; }
        public string errorDesc { get; set; }
        public string accountNumber { get; set; }
        public string customerName { get; set; }
        public string token { get; set; }
        public string bankTranID { get; set; }
        public string BM10 { get; set; }
        public string customerID { get; set; }
        public string bankTranDate { get; set; }
        public string tranDate { get; set; }
        public string authMethod { get; set; }
        public string cardNumber { get; set; }
    }
}
