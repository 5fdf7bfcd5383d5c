using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Infrastructure.AppDomains;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Same result as <see cref="ComponentScanner"/>, but reads the assemblies as metadata
    /// (MetadataLoadContext), so nothing is loaded into the application domain. References are
    /// resolved from the assembly resolver, the scanned directory and the runtime directory.
    /// </summary>
    public static class ComponentScanner2
    {
        public static IEnumerable<RuntimeComponentDescriptor> ScanDirectory(string path, SearchOption searchOption = SearchOption.AllDirectories)
        {
            return ScanDirectory(path, null, searchOption);
        }

        public static IEnumerable<RuntimeComponentDescriptor> ScanDirectory(string path, IAssemblyResolver assemblyResolver, SearchOption searchOption = SearchOption.AllDirectories)
        {
            var files = Directory.GetFiles(path, "*.dll", searchOption);
            var cache = new AssemblyResolverCache(assemblyResolver);
            foreach (var file in files)
                cache.AddFile(file);

            return files.SelectMany(file => Scan(file, cache)).ToList();
        }

        public static IEnumerable<RuntimeComponentDescriptor> ScanAssembly(string assemblyLocation, IAssemblyResolver assemblyResolver)
        {
            var cache = new AssemblyResolverCache(assemblyResolver);
            cache.AddFile(assemblyLocation);
            cache.AddDirectory(Path.GetDirectoryName(Path.GetFullPath(assemblyLocation)));
            return Scan(assemblyLocation, cache);
        }

        private static IEnumerable<RuntimeComponentDescriptor> Scan(string assemblyLocation, AssemblyResolverCache cache)
        {
            // The core library must be the one of the running runtime, so it is not taken from
            // the scanned folders.
            using (var context = AssemblyResolverHelper.CreateMetadataLoadContext(cache))
            {
                try
                {
                    var assembly = context.LoadFromAssemblyPath(Path.GetFullPath(assemblyLocation));
                    return ComponentScanner.GetComponentTypes(assembly, typeof(IComponent).FullName)
                        .Select(t => ComponentScanner.CreateDescriptor(t, assemblyLocation))
                        .ToList();
                }
                catch (Exception e) when (e is BadImageFormatException || e is FileLoadException || e is FileNotFoundException)
                {
                    return Enumerable.Empty<RuntimeComponentDescriptor>();
                }
            }
        }
    }
}
