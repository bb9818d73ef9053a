using PELBETOR.Common;
using System;

namespace PELBETOR.Entity
{
    /// <summary>
    /// Loại bệnh nhân của BenhnhanInfo (the kinds that are called).
    /// </summary>
    public enum KindBenhnhan
    {
        Ngoaitru,
        BANoitruTTCon,
        BANoiTruBH2,
        Edefault
    }
    public class BenhnhanInfo
    {
        public string Mabn { get; set; }
        public string Makb { get; set; }
        public string Maba { get; set; }
        public string MabaTTCon { get; set; }
        public string MabaBH2 { get; set; }
        /// <summary>
        /// Ngoaitru is the default only until the constructor assigns the caller's kind.
        /// </summary>
        public KindBenhnhan KindBenhnhan { get; set; } = KindBenhnhan.Ngoaitru;
        public string Holot { get; set; }
        public string Ten { get; set; }
        /// <summary>
        /// Concatenated on every read. With both parts null the result is a single space, never
        /// null.
        /// </summary>
        public string Hotenbenhnhan => Holot + " " + Ten;
        public DateTime? Ngaysinh { get; set; }
        public string Dienthoai { get; set; }
        public BenhnhanInfo() { }

        /// <summary>
        /// The same codes under the names the order-slip adapter reads (Mabn, Makb, Maba).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string mabn { get => Mabn; set => Mabn = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string makb { get => Makb; set => Makb = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string maba { get => Maba; set => Maba = value; }
        /// <summary>
        /// Loại khám chữa bệnh that filters the patient's orders, and the orders loaded.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Enum.Hos.v_LoaiKCB VLoaiKCB { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<current.chidinhcls> DSChidinhCls { get; set; }
        public BenhnhanInfo(KindBenhnhan kindBenhnhan, string mabn, string makb, string maba, string mabattcon, string mababh2)
        {
            KindBenhnhan = kindBenhnhan;
            Mabn = mabn;
            Makb = makb;
            Maba = maba;
            MabaTTCon = mabattcon;
            MabaBH2 = mababh2;
        }

        public void CheckInputInfo()
        {
            // Mabn and Makb are required for every kind and are checked first.
            if (Mabn.IsEmpty()) throw new Exception("Mã bệnh nhân không thể rỗng");
            if (Makb.IsEmpty()) throw new Exception("Mã khám bệnh không thể rỗng");
            // Maba is required for every kind whose enum name starts with "BA". The two
            // checks below add to that check rather than replace it, so a kind can need both Maba
            // and its own record number.
            if (KindBenhnhan.ToString().StartsWith("BA", StringComparison.Ordinal))
            {
                if (Maba.IsEmpty()) throw new Exception("Mã bệnh án không thể rỗng khi loại bệnh nhân " + KindBenhnhan.toVString());
            }
            if (KindBenhnhan == KindBenhnhan.BANoitruTTCon)
            {
                if (MabaTTCon.IsEmpty()) throw new Exception("Mã bệnh án con không thể rỗng khi loại bệnh nhân " + KindBenhnhan.toVString());
            }
            if (KindBenhnhan == KindBenhnhan.BANoiTruBH2)
            {
                if (MabaBH2.IsEmpty()) throw new Exception("Mã bệnh án BH2 không thể rỗng khi loại bệnh nhân " + KindBenhnhan.toVString());
            }
        }

        public string ToCustomJson()
        {
            var contactResolver = new PropertyRenameAndIgnoreSerializerContractResolver();
            // Hotenbenhnhan is derived from Holot and Ten, so it is left out of the JSON and only
            // the stored parts are written.
            contactResolver.AddIgnoreProperty(nameof(Hotenbenhnhan));
            return this.ToJsonNewtonSerializeByContractResolver(contactResolver);
        }
    }
}
