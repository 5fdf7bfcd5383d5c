using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    /// <summary>
    /// List of Creo installations for a specific Creo version.
    /// Passed around various UI helper methods to list available Creo installations and usage state as well as to
    /// provide the resulting list for installation and uninstallation.
    /// </summary>
    internal class CreoInstallationList
    {
        /// <summary>
        /// Name of the file under the user data path that Save writes and LoadSaved reads back, one
        /// installation per line.
        /// </summary>
        public const string FileName = "installations.dat";

        /// <summary>
        /// Matches a datecode such as F000 or M123, one letter F or M and three digits; also passed
        /// to GetRegistryKey, where older versions embed it in the display name pattern.
        /// </summary>
        private const string DateCodeMatch = @"[FM]\d\d\d";
		/// <summary>
		/// Separates the version Id from the text path in a saved line; LoadSaved splits on the
		/// last one, so an Id may contain it but a path may not.
		/// </summary>
		private const string InstallationsDelim = ">";

		private readonly InstallationMode mode;
		private readonly List<CreoInstallation> list;

		/// <summary>
		/// Gets all machine installations including those that are newly added and those reloaded from previous install sessions
		/// </summary>
        public List<CreoInstallation> All => list.ToList();

		/// <summary>
		/// Gets only installations that were selected by the user for installation
		/// </summary>
        public List<CreoInstallation> Selected => list.Where(i => i.Selected).ToList();

		/// <summary>
		/// Gets all versions that need to be installed for installations that were selected by the user for installation
		/// </summary>
        public List<CreoVersion> SelectedVersions => Selected.Select(i => i.Version).Distinct().ToList();

        #region construction

        /// <summary>
        /// The mode decides whether saved installations from earlier sessions are reloaded; for
        /// Uninstall they are not.
        /// </summary>
        public CreoInstallationList(InstallationMode mode)
		{
			this.mode = mode;

			list = new List<CreoInstallation>();
		}
		
        #endregion

		#region methods

		/// <summary>
		/// Resets list
		/// </summary>
		public void Clear()
		{
			list.Clear();
		}

		/// <summary>
		/// Add Creo installation to the list.
		/// A dat file must exit in the text file path and the entry must not exist in the list.
		/// </summary>
		/// <param name="version">Creo version</param>
		/// <param name="datecode">datecode</param>
		/// <param name="path">root path of the Creo installation</param>
		/// <returns>true if added otherwise false</returns>
		public bool Add(CreoVersion version, string datecode, string path)
		{
            // An empty datecode marks an entry typed in by the user or reloaded from a saved list,
            // where the given path already is the text path.
            bool manual = false;
            string rootPath;
            string textPath;
			if (String.IsNullOrEmpty(datecode))
			{
                manual = true;
				datecode = "(manual)";
				rootPath = path;
                textPath = path;
            }
			else
			{
				// Registry paths point into the parametric folder, so the root is derived first
				// and the version specific text folder is appended to it.
				rootPath = version.GetRootPath(path);
                textPath = Path.Combine(rootPath, version.GetTextPath(datecode));
            }

            CreoConfig config = new CreoConfig();
            // An entry is only added when a configuration loads from the text path, so paths
            // without one are silently dropped.
            if (config.Load(textPath))
            {
				// if .dat file is found add entry
                CreoInstallation inst = new CreoInstallation(version, datecode, rootPath, textPath, config.IsLinked, manual);
				// Duplicates are decided by text path ignoring case, so a registry entry and a
				// saved entry for the same folder yield one item; the first one added wins.
				if (!list.Exists(i => inst.TextPath.Equals(i.TextPath, StringComparison.OrdinalIgnoreCase)))
				{
					list.Add(inst);
                    return true;
				}
            }

            return false;
		}

        public bool AddManual(CreoVersion version, string path)
        {
            // The empty datecode routes the path through the manual branch of Add unchanged.
            return Add(version, "", path);
        }

        /// <summary>
        /// Find Creo installations from the registry and previous install sessions
        /// </summary>
        /// <param name="versions">Different versions of Creo</param>
        /// <param name="path">user data path where the previously used installation list is stored</param>
        public void Load(CreoVersionList versions, string path)
        {
            // The list is rebuilt from scratch, so registry entries are added before saved ones
            // and take precedence on duplicate text paths.
            Clear();

            // find versions registered in the registry
            foreach (CreoVersion v in versions.All)
            {
                string key = v.GetRegistryKey(DateCodeMatch);
                // Keyed by install directory ignoring case, so the same folder found under both
                // registry views is kept once.
                var paths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Both the 64 bit and 32 bit views are searched; the 64 bit view runs first, so
                // its datecode wins for a shared directory.
                FindCreoInstallations(paths, RegistryView.Registry64, key, v.SupportedDateCodes);
                FindCreoInstallations(paths, RegistryView.Registry32, key, v.SupportedDateCodes);
                foreach (KeyValuePair<string, string> entry in paths)
                {
                    Add(v, entry.Value, entry.Key);
                }
            }

            // load previous installation lists
            LoadSaved(versions, path);
        }

        /// <summary>
        /// Saves the installation list for use in later sessions
        /// </summary>
        /// <param name="path">path where the previously saved installations will be written</param>
        public void Save(string path)
		{
            path = Path.Combine(path, FileName);
            // Each line is "Id>TextPath", for example "12.4>C:\Creo\Common Files\text"; the text
            // path is stored rather than the root so reload can use the manual branch of Add.
            List<string> lines = list.Select(i => $"{i.Version.Id}{InstallationsDelim}{i.TextPath}").ToList();
            // Overwrites any earlier file; an empty list writes an empty file.
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Adds the installation entry to the list if it was not found more than once or doesn't already exist
        /// </summary>
        /// <param name="list">it represents the existing list of installations</param>
        /// <param name="view">registry view</param>
        /// <param name="match">registry match key</param>
        /// <param name="dateCodes">supported datecodes</param>
        private static void FindCreoInstallations(Dictionary<string, string> list, RegistryView view, string match, string dateCodes)
        {
            // The pattern comes from the version and is matched against each uninstall entry's
            // display name.
            Regex regexMatch = new Regex(match);
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
            {
                // OpenSubKey returns null when the key is missing in this view, which ends the
                // search for this view.
                if (key == null)
                    return;

                foreach (string name in key.GetSubKeyNames())
                {
                    using (RegistryKey subKey = key.OpenSubKey(name))
                    {
                        if (subKey == null)
                            continue;

                        string displayName = (string)subKey.GetValue("DisplayName");

                        if (String.IsNullOrEmpty(displayName))
                            continue;

                        if (!regexMatch.IsMatch(displayName))
                            continue;

                        string dateCode = dateCodes;
                        // Versions that accept any datecode skip extraction and store this marker
                        // text as the datecode.
                        if (dateCodes != "<any datecodes>")
                        {
                            MatchCollection matches = Regex.Matches(displayName, DateCodeMatch);
                            // A display name with no datecode or with several is ambiguous and is
                            // skipped.
                            if (matches.Count != 1)
                                continue;

                            dateCode = matches[0].Value;
                            if (String.IsNullOrEmpty(dateCode))
                                continue;
                        }
                        string path = (string)subKey.GetValue("InstallDir");
                        if (!String.IsNullOrEmpty(path))
                        {
                            // Entries whose install directory no longer exists on disk are
                            // ignored.
                            if (Directory.Exists(path) && !list.ContainsKey(path))
                            {
                                list.Add(path, dateCode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load a set of saved installations from a previous session.
        /// Entries whose version is not available are skipped.
        /// </summary>
        /// <param name="versions">available versions</param>
        /// <param name="path">path of the user data</param>
        private void LoadSaved(CreoVersionList versions, string path)
		{
            // nothing to do for uninstall
            if (mode == InstallationMode.Uninstall)
                return;

            path = Path.Combine(path, FileName);
            if (File.Exists(path))
			{
                // read all lines from the file in the user path
                List<string> lines = File.ReadAllLines(path).ToList();
                foreach (string line in lines)
                {
                    // strip Id which contains version info - only path remains
                    int delimiterIndex = line.LastIndexOf(InstallationsDelim, StringComparison.OrdinalIgnoreCase);
                    // A result of zero or less means no delimiter or an empty Id, so the line is
                    // skipped.
                    if (delimiterIndex > 0)
                    {
                        string id = line.Substring(0, delimiterIndex);
                        CreoVersion ver = versions.Find(id);
                        if (ver != null)
                        {
                            // Everything after the last delimiter is treated as the text path and
                            // added as a manual entry.
                            Add(ver, "", line.Substring(delimiterIndex + 1));
                        }
                    }
                }
			}
		}
		
		#endregion
	}
}
