using PELBETOR.Common.Gas;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PELBETOR.AppStore.Core
{
    public static class ClsDotnet
    {
        /// <summary>Dựng một .csproj vào thư mục để upload, và kiểm tra kết quả.</summary>
        public static class Deloy
        {
            public static void deloyDLL(string pathCsproj, string pathDirOut)
            {
                try
                {
                    var info = new ProcessStartInfo("dotnet", "build \"" + pathCsproj + "\" -c Release -o \"" + pathDirOut + "\"") { UseShellExecute = false, CreateNoWindow = true };
                    using (var process = Process.Start(info)) process.WaitForExit();
                }
                catch (Exception ex)
                {
                    throw CommonMethod.LogException(ex, new StackFrame().GetMethod(), pathCsproj, pathDirOut);
                }
            }

            static XDocument Project(string pathCsproj) => XDocument.Load(pathCsproj);

            /// <summary>Các tập tin mà project nhắc tới (HintPath, tệp chép ra đầu ra) nhưng không có trong thư mục.</summary>
            public static List<string> lstCheckDeloy(string pathCsproj, string pathDirOut)
            {
                return Project(pathCsproj).Descendants()
                    .Where(x => x.Name.LocalName == "HintPath" || (x.Attribute("Include") != null && x.Elements().Any(e => e.Name.LocalName == "CopyToOutputDirectory")))
                    .Select(x => Path.GetFileName((x.Name.LocalName == "HintPath" ? x.Value : x.Attribute("Include").Value).Replace('\\', '/')))
                    .Distinct().Where(x => !File.Exists(Path.Combine(pathDirOut, x))).ToList();
            }

            /// <summary>Có assembly của project (.dll hoặc .exe) trong thư mục.</summary>
            public static bool CheckDeloy(string pathCsproj, string pathDirOut)
            {
                var name = Project(pathCsproj).Descendants().FirstOrDefault(x => x.Name.LocalName == "AssemblyName")?.Value ?? Path.GetFileNameWithoutExtension(pathCsproj);
                return File.Exists(Path.Combine(pathDirOut, name + ".dll")) || File.Exists(Path.Combine(pathDirOut, name + ".exe"));
            }
        }
    }
}
