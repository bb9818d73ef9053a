/*
 * Provides shared survey helpers: a display label for each vote type, and lazily cached names of
 * the local machine. Each machine property reads its source only while its cached field is null or
 * empty. A failing read is swallowed, so the property returns an empty string and tries again on
 * the next call.
 */
using PELBETOR.Common;
using Roo.Exe;
using System;

namespace PELBETOR.Entity.HosQuality
{
    //Option Quản lý theo dõi khảo sát dịch vụ bệnh viện
    public class Option
    {
        //Chuyển kiểu chọn VoteType sang string để hiển thị
        public static string V_TypeVoteToString(V_TypeVote v_TypeVote)
        {
            // Only CheckBox and Radio have labels; any other value falls through to the empty
            // string returned below.
            switch (v_TypeVote)
            {
                case V_TypeVote.CheckBox:
                    return "Lựa chọn CheckBox";
                case V_TypeVote.Radio:
                    return "Lựa chọn Radio";
                default:
                    break;
            }

            return "";
        }

        private static string fMachineName = "";

        private static string fmachineid = "";

        public static string MachineName
        {
            get
            {
                if ((fMachineName ?? "") == "")
                {
                    try
                    {
                        // Storing the value lets later reads skip the environment lookup.
                        fMachineName = System.Environment.MachineName;
                    }
                    catch
                    {
                    }

                }

                return fMachineName;
            }
        }

        public static string Machineid
        {
            get
            {
                if ((fmachineid ?? "") == "")
                {
                    try
                    {
                        fmachineid = ClientInfo.GetComputerID();
                    }
                    catch
                    {
                    }

                }

                return fmachineid;
            }
        }
    }
}
