using System.Collections.Generic;
using System.Reflection;

namespace Melnotro.Infrastructure.AppDomains
{
    /// <summary>
    /// Finds the assembly files a host can load, so assemblies that are not next to the
    /// application can still be resolved.
    /// </summary>
    public interface IAssemblyResolver
    {
        /// <summary>
        /// The file of the assembly with this name, or null.
        /// </summary>
        string FindAssemblyFile(AssemblyName assemblyName);

        /// <summary>
        /// All assembly files the resolver knows.
        /// </summary>
        IEnumerable<string> GetAssemblyFiles();
    }
}
