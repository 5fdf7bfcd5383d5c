/*
 * Describes the add-in layout for Creo Parametric 8.0: the install subfolders, the files each one
 * holds, the files renamed on install, and the key pattern and paths for this release.
 * CreateDatFile writes the registration file, which points at
 * bin\Melnotro.Designer.PtcCreo.HostLib.dll and the text folder under the install path. GetFiles
 * lists the host DLL under its tagged HostLib_70.dll name, and GetFileMap maps that same name to
 * the plain one. GetRegistryKey, GetRootPath and GetTextPath derive a pattern from Version, a
 * parent folder from a path, and a fixed relative folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    class CreoV80 : CreoVersion
    {
        /// <summary>
        /// Sets version "8.0" with the placeholder datecode text; the overload accepts both from
        /// the caller.
        /// </summary>
        public CreoV80()
            : base("8.0", "<any datecodes>")
        { }

        public CreoV80(string version, string datecodes) : base(version, datecodes) // for unit testing
        { }

        /// <summary>
        /// Returns the registration file path from GetDatFilePath after writing it. An existing
        /// file there is overwritten, not appended to.
        /// </summary>
        public override string CreateDatFile(string path)
        {
            string fn = GetDatFilePath(path);

            using (TextWriter tw = new StreamWriter(fn))
            {
                tw.WriteLine("NAME          Melnotro CoDesigner");

                tw.WriteLine("CREO_TYPE\t" + "PARAMETRIC");

                tw.WriteLine("TOOLKIT       OBJECT");
        
                // Install path C:\Apps\CoDesigner yields
                // C:\Apps\CoDesigner\bin\Melnotro.Designer.PtcCreo.HostLib.dll. This must stay
                // equal to the rename target in GetFileMap.
                string exeatchk = Path.Combine(path, @"bin\Melnotro.Designer.PtcCreo.HostLib.dll");
                tw.WriteLine("EXEC_FILE     " + exeatchk);
                string txdir = Path.Combine(path, @"text");
                tw.WriteLine("TEXT_DIR      " + txdir);
                tw.WriteLine("STARTUP       dll");
                tw.WriteLine("END");
                tw.Close();
            }
            return fn;
        }

        /// <summary>
        /// bin file names, followed by the inherited AuthRuntimeBinFiles in GetFiles. The
        /// HostLib_70.dll entry here is the same key that GetFileMap renames.
        /// </summary>
        private static readonly string[] BinFiles =
              {
                  "Melnotro.Designer.Mechatronic.Contracts.dll",
                  "Melnotro.Designer.Mechatronic.Core.dll",
                  "Melnotro.Designer.Mechatronic.Core.Windows.dll",
                  "Melnotro.Designer.Mechatronic.Core.Server.Net.dll",
                  "Melnotro.Designer.Mechatronic.Plugin.Common.dll",
                  "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll",
                  "Melnotro.Designer.PtcCreo.Collaboration.dll",
                  "Melnotro.Designer.PtcCreo.HostLib_70.dll",
                  "DxpServerSDK.dll",
                  "DxpServerSDK.Contracts.dll",
                  "INIFileParser.dll",
                  "DotNetZip.dll",
                  "Microsoft.Practices.Unity.dll",
                  "Microsoft.Practices.Unity.Configuration.dll",
                  "Microsoft.Extensions.DependencyInjection.dll",
                  "Newtonsoft.Json.dll",
                  "websocket-sharp.dll",
                  "CredentialManagement.dll",
                  "ConcurrentPriorityQueue.dll",
                  "Enyim.Collections.RTree.dll",
                  "SharpVectors.Converters.dll",
                  "SharpVectors.Core.dll",
                  "SharpVectors.Css.dll",
                  "SharpVectors.Dom.dll",
                  "SharpVectors.Model.dll",
                  "SharpVectors.Rendering.Wpf.dll",
                  "SharpVectors.Runtime.dll",
                  "Melnotro.Sdk.Ids.dll",
                  "Melnotro.Sdk.Ids.Contracts.dll",
                  "Melnotro.Foundation.dll",
                  "Melnotro.Core.Diagnostics.ExceptionHandling.dll",
                  "Melnotro.Core.Diagnostics.Telemetry.dll",
                  "Microsoft.WindowsAPICodePack.dll",
                  "Microsoft.WindowsAPICodePack.Shell.dll",
                  "PolyShapeUtils.dll",

                  "NLog.dll",
                  "System.Windows.Interactivity.dll",

                  "Analytics.Monitor.dll",
                  "EQATEC.Analytics.Monitor.Win32_vc100-x64.dll",
                  "Microsoft.AspNet.SignalR.Client.dll",
                  "NewRelic.Api.Agent.dll",
                  "SwaggerWcf.dll"
              };

        private static readonly string[] TxtFiles1 =
              {
                  "msg_user_50.txt",
              };

        private static readonly string[] TxtFiles2 =
              {
                  "otk_install_test.chg",
                  "otk_install_test.rbn"
              };

        private static readonly string[] ButtonIconFiles =
         {
                "cutout_large.png",
                "hole_large.png",
                "keepout_large.png",
                "textnote_large.png",
                "enclosure_large.png",
                "bend-unbend_large.png",
                "codesigner_large.png"
         };

        /// <summary>
        /// Builds new subfolder-to-file-name lists on every call. "text" maps to null, meaning no
        /// files are listed for it directly; CreoVersionList.FilesExist accepts null as satisfied.
        /// </summary>
        public override Dictionary<String, List<String>> GetFiles()
        {
            return new Dictionary<string, List<string>>
            {
                { "bin", BinFiles.Concat(AuthRuntimeBinFiles).ToList() },

                { "text", null },
                { "text\\usascii", TxtFiles1.ToList() },
                { "text\\usascii\\resource", ButtonIconFiles.ToList() },
                { "text\\usascii\\ribbon", TxtFiles2.ToList() }
            };
        }

        /// <summary>
        /// Keys are compared ignoring case. The HostLib_70.dll key matches the entry in BinFiles.
        /// </summary>
        public override Dictionary<String, String> GetFileMap()
        {
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "msg_user_50.txt", "melnotro_msg_user.txt" },
                { "Melnotro.Designer.PtcCreo.HostLib_70.dll", "Melnotro.Designer.PtcCreo.HostLib.dll" }
            };
        }

        /// <summary>
        /// The datecode is ignored. For 8.0 the result is PTC Creo Parametric Version 8.0.\d+.\d+,
        /// with one or more digits allowed in each trailing part.
        /// </summary>
        public override string GetRegistryKey(String datecode)
        {
            return String.Format(@"PTC Creo Parametric Version {0}.\d+.\d+", Version);
        }

        /// <summary>
        /// Parent of the given folder after trailing separators are removed: C:\PTC\Creo
        /// 8.0\Parametric\ gives C:\PTC\Creo 8.0.
        /// </summary>
        public override string GetRootPath(string parametricPath)
        {
            string root = parametricPath.TrimEnd(Path.DirectorySeparatorChar);
            root = Path.GetDirectoryName(root);
            // When the path has no parent, null or empty becomes "", so the result is never null.
            if (string.IsNullOrEmpty(root))
            {
                return "";
            }
            return root;
        }

        /// <summary>
        /// Fixed relative folder; both arguments are unused.
        /// </summary>
        public override string GetTextPath(string datecode, bool regex = false)
        {
            return @"Common Files\text";
        }

    }
}
