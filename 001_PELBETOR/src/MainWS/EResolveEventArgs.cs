/*
 * Splits an assembly display name at its commas into four strings: name, version, culture and
 * public key token. Each part is kept as written, including any leading space and key prefix. An
 * instance can be built from a ResolveEventArgs, a plain string or an Assembly, and a null
 * Assembly leaves every part empty.
 */
using System;
using System.Linq;
namespace PELBETOR.MainWS
{
    public class EResolveEventArgs
    {
        public string ResolveName { get; set; } = "";//"NpgsqlCommand, Version=4.0.0.0, Culture=neutral, PublicKeyToken=5d8b90d52f46fda7"
        public string ResolveVersion { get; set; } = "";//Version=4.0.0.0
        public string ResolveCulture { get; set; } = "";//Culture=neutral
        public string ResolvePublicKeyToken { get; set; } = "";//PublicKeyToken=5d8b90d52f46fda7

        #region Constructor

        public EResolveEventArgs(ResolveEventArgs args)
        {
            initResolve(args.Name);
        }

        public EResolveEventArgs(string resolveName)
        {
            initResolve(resolveName);
        }

        public EResolveEventArgs(System.Reflection.Assembly assembly)
        {
            if (assembly != null) initResolve(assembly.GetName().FullName);
        }

        public void initResolve(string resolveName)
        {
            resolveName = resolveName ?? "";
            if ((resolveName ?? "") != "" && resolveName.Contains(","))
            {
                var tmp = resolveName.Split(new string[] { "," }, StringSplitOptions.None);
                if (tmp.Length >= 3)
                {
                    ResolveName = (tmp[0] ?? "");
                    ResolveVersion = (tmp[1] ?? "");
                    ResolveCulture = (tmp[2] ?? "");
                    ResolvePublicKeyToken = tmp.Length > 3 ? (tmp[3] ?? "") : "";
                }
                else
                {
                    ResolveName = "";
                    ResolveVersion = "";
                    ResolveCulture = "";
                    ResolvePublicKeyToken = "";
                }
            }
            else ResolveName = resolveName;
        }
        #endregion Constructor
    }
}
