/*
 * Models a token response as code, message and data, and tracks when the held token expires.
 * SetDateCreate stamps the creation time and computes the expiry from a count of minutes.
 * IsNeedGetNewToken then compares a given time against that expiry.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Token
    /// </summary>
    public class Token
    {
        public int code { get; set; }
        /// <summary>
        /// message
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// data
        /// </summary>
        public Data data { get; set; }

    }
    /// <summary>
    /// Data
    /// </summary>
    public class Data
    {
        /// <summary>
        /// chuỗi truy cập
        /// </summary>
        public string token { get; set; } = "";
        /// <summary>
        /// loại token
        /// </summary>
        public string token_type { get; set; } = "";
        DateTime? createDate = null;
        public DateTime? dateCreate { get { return createDate; } set { createDate = value; } }
        DateTime? expireDate = null;
        /// <summary>
        /// tg hết hạn
        /// </summary>
        public DateTime? dateExpire { get { return expireDate; } set { expireDate = value; } }
        /// <summary>
        /// chuyen dổi
        /// </summary>
        public void SetDateCreate(DateTime createTime, long sophutRefeshToken)
        {
            dateCreate = createTime;
            // Expiry is the creation time plus the given minutes: created at 10:00 with 30 gives
            // 10:30.
            dateExpire = createTime.AddMinutes(sophutRefeshToken);
        }
        public bool IsNeedGetNewToken(DateTime dateSys)
        {
            // A token whose expiry was never set always reports that a new one is needed.
            if (this.dateExpire == null) return true;
            var isOk = false;
            if (ClsExtensionMethods.IsNotNull(this.dateExpire) && ClsExtensionMethods.IsNotNull(dateSys))
            {
                // The comparison is strict. With expiry 10:30, the result is false at exactly
                // 10:30 and true at 10:31. If either IsNotNull check fails, the method also
                // returns true.
                if (dateSys > this.dateExpire) isOk = true;
            }
            else isOk = true;
            return isOk;
        }
    }
}
