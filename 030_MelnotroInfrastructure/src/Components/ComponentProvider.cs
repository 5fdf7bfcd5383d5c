/*
 * Gathers runtime component descriptors into a list by scanning directories or single assembly
 * files, and returns the accumulated list as the installed components. The Add methods scan with
 * ComponentScanner and the Load methods with ComponentScanner2. Both only append results, so
 * repeated calls accumulate and nothing is de-duplicated.
 */
using System.Collections.Generic;
using Melnotro.Infrastructure.AppDomains;
using Guid = System.Guid;

namespace Melnotro.Infrastructure.Components
{
    using IO = System.IO;

    public class ComponentProvider : List<RuntimeComponentDescriptor>, IComponentProvider
    {
        public ComponentProvider() : base()
        { }

        /// <summary>
        /// Searches subdirectories too unless searchOption says otherwise.
        /// </summary>
        public void AddFromDirectory(string path, IO.SearchOption searchOption = IO.SearchOption.AllDirectories)
        {
            AddRange(ComponentScanner.ScanDirectory(path, searchOption));
        }

        public void AddFromDirectory(string path, IAssemblyResolver assemblyResolver, IO.SearchOption searchOption = IO.SearchOption.AllDirectories)
        {
            AddRange(ComponentScanner.ScanDirectory(path, assemblyResolver, searchOption));
        }

        public void AddFromFile(string assemblyLocation, IAssemblyResolver assemblyResolver)
        {
            AddRange(ComponentScanner.ScanAssembly(assemblyLocation, assemblyResolver));
        }

        /// <summary>
        /// Takes the same inputs as AddFromDirectory but scans with ComponentScanner2.
        /// </summary>
        public void LoadFromDirectory(string path, IO.SearchOption searchOption = IO.SearchOption.AllDirectories)
        {
            AddRange(ComponentScanner2.ScanDirectory(path, searchOption));
        }

        public void LoadFromDirectory(string path, IAssemblyResolver assemblyResolver, IO.SearchOption searchOption = IO.SearchOption.AllDirectories)
        {
            AddRange(ComponentScanner2.ScanDirectory(path, assemblyResolver, searchOption));
        }

        public void LoadFromFile(string assemblyLocation, IAssemblyResolver assemblyResolver)
        {
            AddRange(ComponentScanner2.ScanAssembly(assemblyLocation, assemblyResolver));
        }

        /// <summary>
        /// Returns the provider itself rather than a copy, so later additions show through the
        /// returned enumerable, and adding while enumerating it throws.
        /// </summary>
        public IEnumerable<RuntimeComponentDescriptor> GetInstalledComponents()
        {
            return this;
        }
    }
}
