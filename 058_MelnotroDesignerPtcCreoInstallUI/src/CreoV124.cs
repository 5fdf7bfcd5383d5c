/*
 * Describes the add-in layout for Creo 12.4. It lists the files to copy into each subfolder and
 * the files to rename, says how to spot an install among the Uninstall registry entries, and says
 * where its text folder lies. CreoInstallationList matches GetRegistryKey against each entry's
 * DisplayName, then passes InstallDir through GetRootPath and GetTextPath to reach the folder it
 * loads configuration from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    internal class CreoV124 : CreoVersion
    {
        // binary files that must be copied from install generated bin folder
        private static readonly string[] BinFiles =
        {
	        "Melnotro.Designer.Mechatronic.Contracts.dll",
	        "Melnotro.Designer.Mechatronic.Core.dll",
	        "Melnotro.Designer.Mechatronic.Core.Windows.dll",
	        "Melnotro.Designer.Mechatronic.Core.Server.Net.dll",
	        "Melnotro.Designer.Mechatronic.Plugin.Common.dll",
	        "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll",
	        "Melnotro.Designer.PtcCreo.Collaboration.dll",
	        "Melnotro.Designer.PtcCreo.HostLib_120.dll",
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
            
        // text files that must be copied from install generated text folder
        private static readonly string[] TxtFiles1 =
        {
	        "msg_user_50.txt"
	    };

        // text files that must be copied from install generated text folder
        private static readonly string[] TxtFiles2 =
        {
	        "otk_install_test.chg",
	        "otk_install_test.rbn"
        };

        // button icon images that must be copied from install generated folder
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
        /// The '&lt;any datecodes&gt;' marker makes the registry scan skip datecode extraction and
        /// store the marker itself as the datecode. Add then treats each hit as non-manual and
        /// resolves it through GetRootPath.
        /// </summary>
        public CreoV124() : base("12.4", "<any datecodes>") { }
        /// <summary>
        /// CreoV134 uses this constructor to keep these file sets and paths under version 13.4.
        /// </summary>
        public CreoV124(string version, string datecodes) : base(version, datecodes) { }

		/// <summary>
		/// Writes the registration file at GetDatFilePath(path), replacing any existing file, and
		/// returns its path. Here path is the add-in folder that holds bin and text.
		/// </summary>
		public override string CreateDatFile(string path)
        {
            string datFile = GetDatFilePath(path);
            string execFile = Path.Combine(path, @"bin\Melnotro.Designer.PtcCreo.HostLib.dll");
            string textDir = Path.Combine(path, @"text");

            using (TextWriter tw = new StreamWriter(datFile))
            {
                tw.WriteLine("NAME          Melnotro CoDesigner");
                tw.WriteLine("CREO_TYPE\tPARAMETRIC");
                tw.WriteLine("TOOLKIT       OBJECT");
                // HostLib.dll is the target name GetFileMap gives HostLib_120.dll, so the two
                // names must change together.
                tw.WriteLine("EXEC_FILE     " + execFile);
                tw.WriteLine("TEXT_DIR      " + textDir);
                tw.WriteLine("STARTUP       dll");
                tw.WriteLine("END");
                tw.Close();
            };

            return datFile;
        }

        /// <summary>
        /// Keys are subfolders of the add-in folder and values are the files copied into them; bin
        /// also gets the base class's AuthRuntimeBinFiles. The text entry holds null instead of a
        /// list, so consumers must allow null values.
        /// </summary>
        public override Dictionary<string, List<string>> GetFiles()
        {
            return new Dictionary<string, List<string>>
            {
                { "bin", BinFiles.Concat(AuthRuntimeBinFiles).ToList() },
                { "text", null },
                { @"text\usascii", TxtFiles1.ToList() },
                { @"text\usascii\resource", ButtonIconFiles.ToList() },
                { @"text\usascii\ribbon", TxtFiles2.ToList() }
            };
        }

        /// <summary>
        /// Maps source names to target names case-insensitively; for example, HostLib_120.dll is
        /// copied as HostLib.dll.
        /// </summary>
        public override Dictionary<string, string> GetFileMap()
        {
            // map files that need renaming
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "msg_user_50.txt", "melnotro_msg_user.txt" },
                { "Melnotro.Designer.PtcCreo.HostLib_120.dll", "Melnotro.Designer.PtcCreo.HostLib.dll" }
            };
        }

        public override string GetRegistryKey(string datecode)
        {
            return $@"PTC Creo Parametric Version {Version}.\d+.\d+";
        }

        /// <summary>
        /// A trailing separator is trimmed first so that GetDirectoryName drops the last folder and
        /// not an empty segment. For example, C:\Apps\Creo 12.4\Parametric\ gives C:\Apps\Creo
        /// 12.4, and a path with no parent gives an empty string.
        /// </summary>
        public override string GetRootPath(string parametricPath)
        {
            // strip trailing separator if exists
            string path = parametricPath.TrimEnd(new char[] { Path.DirectorySeparatorChar });
            // remove X_Parameters folder
            path = Path.GetDirectoryName(path);
            return String.IsNullOrEmpty(path) ? "" : path;
        }

        public override string GetTextPath(string datecode, bool regex = false)
        {
            // Datecode and regex are ignored. Add appends this folder to the root, giving for
            // example C:\Apps\Creo 12.4\Common Files\text, and loads configuration from there.
            return @"Common Files\text";
        }
    }
}
