/*
 * Maps simple assembly names to full file paths in one case-insensitive dictionary guarded by a
 * single lock, so adds and lookups may come from several threads. The constructor seeds it from a
 * parent resolver, AddDirectory feeds AddFile, and FindAssemblyFile reads the map back. Because
 * the first entry for a name is kept, whatever is added earliest takes precedence, starting with
 * the parent's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Melnotro.Infrastructure.AppDomains
{
    /// <summary>
    /// Assembly files by simple name, collected from directories and from another resolver. The
    /// first file added for a name wins.
    /// </summary>
    public class AssemblyResolverCache : IAssemblyResolver
    {
        private readonly object publicLock = new object();
        /// <summary>
        /// Keyed by the file name without its extension, ignoring case, so "Foo.dll" and "foo.exe"
        /// compete for the same entry.
        /// </summary>
        private readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AssemblyResolverCache(IAssemblyResolver parent = null)
        {
            if (parent != null)
            {
                foreach (var file in parent.GetAssemblyFiles())
                    AddFile(file);
            }
        }

        public void AddDirectory(string path, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // A directory that does not exist is skipped without error.
            if (!Directory.Exists(path))
                return;

            // DLLs are listed before EXEs, so when a directory holds both A.dll and A.exe, A.dll
            // is the one registered.
            foreach (var file in Directory.GetFiles(path, "*.dll", searchOption).Concat(Directory.GetFiles(path, "*.exe", searchOption)))
                AddFile(file);
        }

        public void AddFile(string file)
        {
            var name = Path.GetFileNameWithoutExtension(file);
            lock (publicLock)
            {
                if (!files.ContainsKey(name))
                    files.Add(name, Path.GetFullPath(file));
            }
        }

        public string FindAssemblyFile(AssemblyName assemblyName)
        {
            lock (publicLock)
            {
                // Only the simple name is matched; the version, culture and public key token of
                // the request are not compared.
                return files.TryGetValue(assemblyName.Name, out var file) ? file : null;
            }
        }

        public IEnumerable<string> GetAssemblyFiles()
        {
            lock (publicLock)
            {
                // A copied list is taken under the lock, so callers can enumerate it while other
                // threads add files.
                return files.Values.ToList();
            }
        }
    }
}
