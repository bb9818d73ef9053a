/*
 * Builds a request to revert a bank transaction identified by token and bankTranID, signs it with
 * an MD5 over both values and the bank key, and reads back the error code, description and
 * bankTranID.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.PAY.SHB.Apis
{
    public class doRevertTransaction
    {
        /// <summary>
        /// These properties have no initializers, so this constructor leaves all three null.
        /// </summary>
        public doRevertTransaction() { }
        public doRevertTransaction(string token = "", string bankTranID = "")
        {
            this.token = token;
            this.bankTranID = bankTranID;
            this.checkSum = OCall.CreateMD5(token + bankTranID + OCall.BANK_KEY);
        }
        public string token { get; set; }
        public string bankTranID { get; set; }
        public string checkSum { get; set; }
        public doRevertTransactionResult SendData()
        {
            try
            {
                var res = OCall.SendData("doRevertTransaction", this.ToJsonNewtonSerialize());
                return res.ToJsonNewtonDeSerialize<doRevertTransactionResult>();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
    public class doRevertTransactionResult
    {
        public string errorCode { get; set; }
        public string errorDesc { get; set; }
        public string bankTranID { get; set; }
    }
}
