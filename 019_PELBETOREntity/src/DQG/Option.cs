/*
 * Settings object holding the send mode, an error wait in seconds, a refresh interval in minutes,
 * two Login sets and an optional list of OptionLoinhuan bands. A static preset table,
 * OptionLoinhuansSo10, is built once by the static constructor and shared by every instance.
 * V_KindSendToString turns the send mode into a display label.
 */
using Roo.Exe;
using System.Collections.Generic;

namespace PELBETOR.Entity.DQG
{
    public class Option
    {
        /// <summary>
        /// A static, publicly writable field shared across the process. The static constructor
        /// fills it before Option is first used.
        /// </summary>
        public static List<OptionLoinhuan> OptionLoinhuansSo10;
        public V_KindSend VKindSend { get; set; } = V_KindSend.Send_Chungtu_ContainMaDQG;

        /// <summary>
        /// Defaults to 10 seconds.
        /// </summary>
        public int? SecondsWaitError { get; set; } = 10;

        public List<OptionLoinhuan> OptionLoinhuans { get; set; } = new List<OptionLoinhuan>();

        public bool? IsUseOptionLoinhuans { get; set; } = false;

        /// <summary>
        /// The default of 1440 minutes equals 24 hours.
        /// </summary>
        public long? SoPhutRefeshToken { get; set; } = 1440;

        public Login LoginNhathuoc { get; set; }

        public Login LoginBenhvien { get; set; }

        /// <summary>
        /// Repeats the property defaults and also creates both Login objects, so neither is null on
        /// a new Option.
        /// </summary>
        public Option()
        {
            this.LoginBenhvien = new Login();
            this.LoginNhathuoc = new Login();
            this.VKindSend = V_KindSend.Send_Chungtu_ContainMaDQG;
            this.SecondsWaitError = 10;
            this.OptionLoinhuans = new List<OptionLoinhuan>();
            this.IsUseOptionLoinhuans = false;
            this.SoPhutRefeshToken = 1440;
        }

        static Option()
        {
            // Five bands with inclusive bounds from MinGianhap to MaxGianhap. For example, 3000
            // falls in the 1001 to 5000 band, which has Loinhuan 10. Values above 100000000 match
            // no band.
            OptionLoinhuansSo10 = new List<OptionLoinhuan>()
            {
                new OptionLoinhuan(){ MinGianhap =0,MaxGianhap=1000,Loinhuan=15},
                new OptionLoinhuan(){ MinGianhap =1001,MaxGianhap=5000,Loinhuan=10},
                new OptionLoinhuan(){ MinGianhap =5001,MaxGianhap=100000,Loinhuan=7},
                new OptionLoinhuan(){ MinGianhap =100001,MaxGianhap=1000000,Loinhuan=5},
                new OptionLoinhuan(){ MinGianhap =1000001,MaxGianhap=100000000,Loinhuan=2}


            };
        }

        /// <summary>
        /// Only two enum values have labels. Any other value falls through to the final label.
        /// </summary>
        public static string V_KindSendToString(V_KindSend vKindSend)
        {
            switch (vKindSend)
            {
                case V_KindSend.Send_Chungtu_ContainMaDQG:
                    return ("Gửi chứng từ khi có hàng hóa được cấu hình mã Dược quốc gia");
                case V_KindSend.Send_Chungtu_FullMaDQG:
                    return ("Gửi chứng từ khi tất cả hàng hóa được cấu hình mã Dược quốc gia");
            }
            return ("Chưa xác định");
        }

    }

    public class OptionLoinhuan
    {

        public decimal? MinGianhap { get; set; }
        public decimal? MaxGianhap { get; set; }

        public decimal? Loinhuan { get; set; }
    }
}
