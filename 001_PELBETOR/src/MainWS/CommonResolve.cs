/*
 * Resolves assemblies that the runtime cannot find on its own. It first reuses an already loaded
 * assembly with the same simple name, then fetches the bytes through FindByte from the web
 * service, the database, local storage and finally a forced web-service call, in that order, and
 * loads them from memory. Returning null leaves the load to fail as normal.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.Common;
using Npgsql;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace PELBETOR.MainWS
{
    public static partial class CommonResolve
    {
        public static Assembly Domain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string nameAssembly = (args.Name.Contains(',') ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(@".dll", ""));

            // Satellite resource and XmlSerializers requests get null so that their normal
            // fallback applies.
            if (nameAssembly.EndsWith("_resources") || nameAssembly.EndsWith(".resources") || nameAssembly.EndsWith(".XmlSerializers")) return null;

            {
                Assembly[] lstAssembly = AppDomain.CurrentDomain.GetAssemblies();
                // Reuse only applies to display names containing a comma. It compares the text
                // before the first comma of both names.
                var lstFind = lstAssembly.Where(x => x.FullName.Contains(',') && args.Name.Contains(',') && x.FullName.Split(',')[0] == args.Name.Split(',')[0]);
                if (lstFind.Any())
                {
                    return lstFind.First();
                }
            }
            {
                EResolveEventArgs newArgs = new EResolveEventArgs(args);
                FindByte findByte = new FindByte(newArgs.ResolveName);
                EByte eByte = null;
                string version = "";
                try
                {
                    version = findByte.GetVersionWS();
                }
                catch { }
                // A web-service version selects web-service bytes. If fetching them fails, the
                // code jumps to the forced call rather than trying the database.
                if ((version ?? "") != "")
                {
                    try
                    {
                        eByte = findByte.GetEByteWS(version);
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        version = findByte.GetVersionDB();
                    }
                    catch { }
                    if ((version ?? "") != "")
                    {
                        try
                        {
                            eByte = findByte.GetEByteDB(version);
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            eByte = findByte.GetEByteLocal();
                        }
                        catch { }
                    }
                }
                // The forced web-service call is the last resort whenever every earlier source
                // left eByte null.
                if (eByte == null) eByte = findByte.GetEByteWSForce();

                Assembly assembly = null;
                if (eByte != null) assembly = Assembly.Load(eByte.Bytes);
                return assembly;
            }
        }
    }
}
