/*
 * Holds the set of supported Creo versions in a dictionary keyed by each version's Id and answers
 * lookups by key or by version text. It also checks whether every version's listed files exist.
 * The constructor fills the dictionary once through Add, and later reads go through All, Find and
 * FindByCliValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    class CreoVersionList
    {
        /// <summary>
        /// Uses the default comparer, so key lookups are case-sensitive.
        /// </summary>
        private readonly Dictionary<String, CreoVersion> list;

        /// <summary>
        /// Copies the values into a new list on each read, so changing the result leaves the
        /// registry untouched.
        /// </summary>
        public List<CreoVersion> All
        {
            get { return list.Values.ToList(); }
        }

        /// <summary>
        /// Add skips an Id already present, so if two versions shared an Id the first one added
        /// here would win.
        /// </summary>
        public CreoVersionList()
        {
            list = new Dictionary<String, CreoVersion>();

            Add(new CreoV40());

            Add(new CreoV50());

            Add(new CreoV60());

            Add(new CreoV70());

            Add(new CreoV80());

            Add(new CreoV90());

            Add(new CreoV100());

            Add(new CreoV110());

            Add(new CreoV124());

            Add(new CreoV134());
        }

        public bool FilesExist(string path)
        {
            // True only if, for every version, each listed file exists. Names are combined
            // straight onto path without their GetFiles folder key, and null lists count as
            // passing.
            return All.All((v) => v.GetFiles().Values.All(dir => dir == null || dir.All(f => File.Exists(Path.Combine(path, f)))));
        }

        public CreoVersion Find(String id)
        {
            // Unknown ids return null instead of throwing.
            if (!list.ContainsKey(id))
            {
                return null;
            }
            return list[id];
        }

        /// <summary>
        /// From the msi Property: CREO_VERSION_LIST
        /// Also called from unit tests
        /// </summary>
        /// <param name="value">An ID from a CreoVersion class/instance (ie. "9.0")</param>
        /// <returns>See InstallCreoForDirectory action in the Installer project</returns>
        public CreoVersion FindByCliValue(String value)
        {
            if (String.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            // Surrounding spaces are dropped, so " 9.0 " is looked up as "9.0".
            value = value.Trim();

            //first match the list key, which is more specific
            CreoVersion found = Find(value);
            if(found != null)
            {
                return found;
            }

            // Fallback match on Version, ignoring case. It returns null when nothing matches and
            // throws InvalidOperationException if two versions share that Version.
            return All.SingleOrDefault(v => v.Version.Equals(value, StringComparison.OrdinalIgnoreCase));
        }

        private void Add(CreoVersion version)
        {
            if (!list.ContainsKey(version.Id))
            {
                list.Add(version.Id, version);
            }
        }
    }
}
