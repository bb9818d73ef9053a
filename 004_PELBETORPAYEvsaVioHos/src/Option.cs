/*
 * Holds the whole payment configuration as one JSON-serializable object: ids, user map,
 * per-transport key settings and sub-options. The static MabvbhStaticOption and DbOidStaticOption
 * choose the storage path and the lookup client and are copied into new instances. FromFB tries
 * several sources in order: the cached HisObj option, then the remote connection under FbPath,
 * then a generic "option" key, then a download, then an empty Option. When the option found has an
 * EditTime, FromFB re-stores it through coderun. ToFB stamps EditTime and stores the option the
 * same way.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace PELBETOR.PAY.EvsaVio.Hos
{
    public class Option
    {
        /// <summary>
        /// Shared by all instances; set these before FromFB or the constructor is used. With the
        /// defaults, FbPath is "viettinpay/00000/00000/option".
        /// </summary>
        public static string MabvbhStaticOption { get; set; } = "00000";
        public static string DbOidStaticOption { get; set; } = "00000"; 
        public static string FbPath { get => "viettinpay/" + MabvbhStaticOption + "/" + DbOidStaticOption + "/option"; }

        /// <summary>
        /// Created on first access from the Mabvbh in effect at that moment and then reused, so a
        /// later change to MabvbhStaticOption does not switch clients. A null result is retried on
        /// the next access.
        /// </summary>
        static Svr01Client fSvr01Client = null;
        private static Svr01Client Svr01Client
        {
            get
            {
                if (fSvr01Client == null)
                {
                    fSvr01Client = Svr01.GetSvr01ClientByMabvbh(MabvbhStaticOption);
                }
                return fSvr01Client;
            }
        }
        public static Option FromJson(string json) => JsonConvert.DeserializeObject<Option>(json);

        private static string OldUrl = @"https://pay-option.example/option.json?auth=<auth-token>";
        public static Option FromFB()
        {
            // If this is null, reading CreateBy below throws, and the catch returns a new Option
            // instead.
            Option option = HisObj.OptionViettinPayTheKB;


            try
            {
                // Any CreateBy other than "coderun" returns the cached option as is, without the
                // Mabvbh stamping at the end.
                if (option.CreateBy != "coderun")
                    return option;
                else
                    option = null;

                if (Svr01Client != null && Svr01Client.FBPayConnections != null)
                {
                    option = FromJson(((FBConnections)Svr01Client.FBPayConnections).GetDataByCurrentDate(FbPath));
                    if (option == null)
                        option = FromJson(((FBConnections)Svr01Client.FBPayConnections).GetDataByCurrentDate("option"));
                }

                if (option == null)
                {
                    using (var wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;

                        option = FromJson(wc.DownloadString(OldUrl));

                        // An empty Option has no EditTime, so it falls through to the stamping at
                        // the end.
                        if (option == null)
                            option = new Option();
                    }
                }

                // EditTime has a private setter, and within this class only ToFB assigns it. An
                // option that carries one is marked "fromFB", stored, reloaded into HisObj and
                // returned as loaded.
                if (option.EditTime.IsNotEmptyOnGas())
                {
                    option.CreateBy = "fromFB";
                    coderun.setCode(coderun.v_coderun.pay_viettin_thekb, option.ToJsonNewtonSerialize());
                    HisObj.ReloadOptionViettinPayTheKB();
                    return option;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                option = new Option();
            }

            // Reached after an exception or when no EditTime is set; the current static values are
            // stamped in.
            option.Mabvbh = MabvbhStaticOption;
            option.DbOidString = DbOidStaticOption;

            return option;
        }

        public OptionHisRole OptionHisRole { get; set; } = new OptionHisRole();
        public OptionHis OptionHis { get; set; } = new OptionHis();
        public string PROVIDERID { get; set; } = "";
        public string HOSPITALID { get; set; } = "";
        public string Mabvbh { get; set; } = "";
        public string DbOidString { get; set; } = "00000";
        public string CreateBy { get; set; } = "";

        [JsonProperty("0EditTime")] // co so do de no sap xep BO LEN DAU.
        public string EditTime { get; private set; }
        /// <summary>
        /// Assigns EditTime on the passed object before serializing, so the caller's instance
        /// changes even if storing then fails. It returns null on any exception.
        /// </summary>
        public static Option ToFB(Option option)
        {
            try
            {
                option.EditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string s = JsonConvert.SerializeObject(option);
                coderun.setCode(coderun.v_coderun.pay_viettin_thekb, s);

                return option;
            }
            catch
            {
                return null;
            }
        }

        public v_KindUse v_KindUse { get; set; } = v_KindUse.UseNet;
        public List<User> UserIds { get; set; } = new List<User>();
        public OptionDoiSoat OptionDoiSoat { get; set; } = new OptionDoiSoat();
        /// <summary>
        /// InitOption runs for every new instance, including during JSON deserialization, which
        /// then overwrites any property that is present in the JSON.
        /// </summary>
        public Option()
        {
            InitOption();
        }
        
        /// <summary>
        /// OptionUseNet and OptionUseLeasedline have no initializers, so this is what makes them
        /// non-null on a new Option. Mabvbh and DbOidString take the static values current at
        /// construction.
        /// </summary>
        private void InitOption()
        {
            v_KindUse = v_KindUse.UseNet;
            OptionUseNet = new OptionKindUse();
            OptionUseLeasedline = new OptionKindUse();
           

            OptionDoiSoat = new OptionDoiSoat();
            OptionHisRole = new OptionHisRole();
            OptionHis = new OptionHis();

            PROVIDERID = "";
            HOSPITALID = "";
            UserIds = new List<User>();

            Mabvbh = MabvbhStaticOption;
            DbOidString = DbOidStaticOption;
        }
        public OptionKindUse OptionUseNet { get; set; }
        public OptionKindUse OptionUseLeasedline { get; set; }
        public OptionSHB OptionSHB { get; set; } = new OptionSHB();
    }
}
