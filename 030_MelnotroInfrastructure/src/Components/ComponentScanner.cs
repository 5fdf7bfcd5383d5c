using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Melnotro.Infrastructure.AppDomains;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Finds components in assembly files by loading them: every public, non-abstract class that
    /// implements <see cref="IComponent"/> is one component. Its id is the Guid of the class
    /// (its GuidAttribute, else the assembly's, else one derived from the class name) with the
    /// assembly version. Files that are no .NET assemblies, or fail to load, are skipped.
    /// </summary>
    public static class ComponentScanner
    {
        public static IEnumerable<RuntimeComponentDescriptor> ScanDirectory(string path, SearchOption searchOption = SearchOption.AllDirectories)
        {
            return ScanDirectory(path, null, searchOption);
        }

        public static IEnumerable<RuntimeComponentDescriptor> ScanDirectory(string path, IAssemblyResolver assemblyResolver, SearchOption searchOption = SearchOption.AllDirectories)
        {
            return Directory.GetFiles(path, "*.dll", searchOption).SelectMany(file => ScanAssembly(file, assemblyResolver)).ToList();
        }

        public static IEnumerable<RuntimeComponentDescriptor> ScanAssembly(string assemblyLocation, IAssemblyResolver assemblyResolver)
        {
            ResolveEventHandler resolve = (sender, args) =>
            {
                var file = assemblyResolver?.FindAssemblyFile(new AssemblyName(args.Name))
                           ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(assemblyLocation)), new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };

            AppDomain.CurrentDomain.AssemblyResolve += resolve;
            try
            {
                var assembly = Assembly.LoadFrom(assemblyLocation);
                return GetComponentTypes(assembly, typeof(IComponent).FullName)
                    .Select(t => CreateDescriptor(t, assemblyLocation))
                    .ToList();
            }
            catch (Exception e) when (e is BadImageFormatException || e is FileLoadException || e is FileNotFoundException || e is ReflectionTypeLoadException)
            {
                return Enumerable.Empty<RuntimeComponentDescriptor>();
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= resolve;
            }
        }

        /// <summary>
        /// Compares interfaces by full name, so it also works for types read without loading.
        /// </summary>
        internal static IEnumerable<Type> GetComponentTypes(Assembly assembly, string componentInterfaceName)
        {
            Type[] types;
            try
            {
                types = assembly.GetExportedTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null && t.IsPublic).ToArray();
            }

            return types.Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && ImplementsInterface(t, componentInterfaceName));
        }

        private static bool ImplementsInterface(Type type, string interfaceName)
        {
            try
            {
                return type.GetInterfaces().Any(i => i.FullName == interfaceName);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        internal static RuntimeComponentDescriptor CreateDescriptor(Type type, string assemblyLocation)
        {
            var assembly = type.Assembly;
            var guid = GetGuid(type.CustomAttributes) ?? GetGuid(assembly.CustomAttributes) ?? NameGuid(type.FullName);
            var version = assembly.GetName().Version;
            // The attribute's type is read from its constructor: Mono's CustomAttributeData.AttributeType is not
            // virtual, so it fails on attributes read without loading (ComponentScanner2's metadata context).
            var description = assembly.CustomAttributes
                .Where(a => a.Constructor.DeclaringType.FullName == typeof(AssemblyDescriptionAttribute).FullName)
                .Select(a => a.ConstructorArguments[0].Value as string)
                .FirstOrDefault();

            return new RuntimeComponentDescriptor(new ComponentId(guid, version), type.Name, description, ComponentType.Part,
                Path.GetFullPath(assemblyLocation), type.FullName);
        }

        private static Guid? GetGuid(IEnumerable<CustomAttributeData> attributes)
        {
            var value = attributes
                .Where(a => a.Constructor.DeclaringType.FullName == typeof(GuidAttribute).FullName)
                .Select(a => a.ConstructorArguments[0].Value as string)
                .FirstOrDefault();
            return Guid.TryParse(value, out var guid) ? guid : null;
        }

        private static Guid NameGuid(string name)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
            }
        }
    }
}
