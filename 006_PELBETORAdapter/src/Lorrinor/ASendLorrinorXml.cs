using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PELBETOR.Adapter.Common;
using PELBETOR.Adapter.DataTransferLib;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Common;
using PELBETOR.Entity.Enum.Lorrinor;
using PELBETOR.Entity.Lorrinor.XmlArv;

namespace PELBETOR.Adapter.Lorrinor
{
    /// <summary>
    /// Sends the Lorrinor (HIV/ARV) packages through the data-transfer service (DataTransferLib.DataSender) at the
    /// address and account of the system settings lorrinor.url, lorrinor.taikhoan, lorrinor.matkhau; the reply is
    /// the service's ket_qua.
    /// </summary>
    public class ASendLorrinorXml
    {
        /// <summary>
        /// Set once by the constructor and not read by Send.
        /// </summary>
        public ELogin Login = null;

        /// <summary>
        /// Url, Username and the password are read from the system settings on every send, so a
        /// changed setting takes effect on the next package.
        /// </summary>
        public string Url => HisSystemObj.FindGiaTriSYSSring("lorrinor.url");
        public string Username => HisSystemObj.FindGiaTriSYSSring("lorrinor.taikhoan");
        public string Tenbv => HisSystemObj.FindGiaTriSYSSring("tenbv");

        public ASendLorrinorXml(ELogin login)
        {
            Login = login;
        }

        public ket_qua sendGoidulieuKCBSync(Goi_du_lieu_kcb_sync goiDuLieu) => Send(goiDuLieu.toSerializeXml());

        public ket_qua sendGoidulieuKCBBanDauSync(Goi_du_lieu_kcb goiDuLieu) => Send(goiDuLieu.toSerializeXml());

        private ket_qua Send(string xml)
        {
            try
            {
                var sender = new DataSender(Url, Username, HisSystemObj.FindGiaTriSYSSring("lorrinor.matkhau"));
                // Both package kinds go out as KBDSync (cast to short, so 0), with the XML sent as
                // UTF-8 bytes.
                string reply = sender.SendData(new MemoryStream(Encoding.UTF8.GetBytes(xml)), (short)v_PackageType.KBDSync);
                // An empty reply gives null instead of an exception, so callers must check for
                // null.
                if (reply.IsEmpty()) return null;
                using (var reader = new StringReader(reply))
                    return (ket_qua)new XmlSerializer(typeof(ket_qua)).Deserialize(reader);
            }
            catch (Exception ex)
            {
                // Every failure, including a reply that is not a ket_qua, is logged with the XML
                // that was sent, and the exception LogException returns is thrown.
                throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), xml);
            }
        }
    }
}
