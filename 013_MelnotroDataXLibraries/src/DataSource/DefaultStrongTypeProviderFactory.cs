/*
 * Builds the registries that map XLibrary type ids to CLR entity classes, entity interfaces and
 * enums by reading EntityTypeAttribute and EnumTypeAttribute on the exported types of the given
 * assemblies. Registration can continue after construction through AddType and AddTypes. Every
 * provider made by GetStrongTypeProvider reads these same dictionaries under the same lock, so
 * later registrations are visible to providers that already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melnotro.Data.XLibraries.DataSource
{
    public class DefaultStrongTypeProviderFactory : IStrongTypeProviderFactory
    {
        /// <summary>
        /// With no argument, every non-dynamic assembly already loaded is scanned; the assembly
        /// overloads below scan only the assemblies they are given.
        /// </summary>
        public DefaultStrongTypeProviderFactory(bool scanAllLoadedAssemblies = true) : this(scanAllLoadedAssemblies, null) { }

        public DefaultStrongTypeProviderFactory(Assembly assembly) : this(false, new[] { assembly }) { }

        public DefaultStrongTypeProviderFactory(params Assembly[] assemblies) : this(false, assemblies) { }

        public DefaultStrongTypeProviderFactory(IEnumerable<Assembly> assemblies) : this(false, assemblies) { }

        /// <summary>
        /// Keyed by the id in the type's attribute. A later registration of the same id overwrites
        /// the earlier one, so if two scanned assemblies map one id, the assembly scanned last
        /// wins.
        /// </summary>
        private readonly Dictionary<Guid, Type> typeDictionary = new Dictionary<Guid, Type>();
        private readonly Dictionary<Guid, Type> interfaceTypeDictionary = new Dictionary<Guid, Type>();
        private readonly Dictionary<Guid, Type> enumTypeDictionary = new Dictionary<Guid, Type>();
        /// <summary>
        /// Guards all three dictionaries, and is exposed as SyncRoot so that providers read under
        /// the same lock.
        /// </summary>
        private readonly object publicLock = new object();

        protected DefaultStrongTypeProviderFactory(bool scanAllLoadedAssemblies, IEnumerable<Assembly> assemblies)
        {
            if (scanAllLoadedAssemblies)
            {
                // Explicit assemblies come first and are joined with every non-dynamic assembly
                // loaded at construction time. Assemblies loaded later must be added through
                // AddTypes.
                assemblies = (assemblies ?? new Assembly[0]).Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)).Distinct();
            }
            else
            {
                // Distinct keeps an assembly listed twice from being scanned twice.
                assemblies = assemblies.Distinct();
            }

            foreach (var assembly in assemblies)
            {
                this.AddTypes(assembly.GetExportedTypes());
            }
        }

        /// <summary>
        /// Each call returns a new provider bound to this factory, so providers with different
        /// metadata or entity providers share one set of registrations.
        /// </summary>
        public IStrongTypeProvider GetStrongTypeProvider(ITypeMetadataProvider typeMetadataProvider, IEntityProvider entityProvider)
        {
            return new DefaultStrongTypeProvider(this, typeMetadataProvider, entityProvider);
        }

        public IReadOnlyDictionary<Guid, Type> TypeDictionary => this.typeDictionary;
        public IReadOnlyDictionary<Guid, Type> InterfaceTypeDictionary => this.interfaceTypeDictionary;
        public IReadOnlyDictionary<Guid, Type> EnumTypeDictionary => this.enumTypeDictionary;
        public object SyncRoot => this.publicLock;

        public void AddType(Assembly assembly)
        {
            this.AddTypes(new[] { assembly });
        }

        /// <summary>
        /// Only public types are seen, because GetExportedTypes is used.
        /// </summary>
        public void AddTypes(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
            {
                this.AddTypes(assembly.GetExportedTypes());
            }
        }

        public void AddTypes(IEnumerable<Type> types)
        {
            lock (this.publicLock)
            {
                foreach (var type in types)
                {
                    this.AddType(type);
                }
            }
        }

        public void AddType<TEntity>() where TEntity : EntityBase
        {
            lock (this.publicLock)
            {
                this.AddType(typeof(TEntity));
            }
        }

        /// <summary>
        /// Checks in order for a class deriving from EntityBase, an interface deriving from
        /// IEntity, then an enum with EnumTypeAttribute. A type carrying EntityTypeAttribute that
        /// is neither goes on to the enum check and is otherwise ignored. Callers hold publicLock
        /// before calling; the return value reports whether anything was registered.
        /// </summary>
        private bool AddType(Type type)
        {
            // Unwrap the attribute
            var entityTypeAttribute = ((EntityTypeAttribute[])type.GetCustomAttributes(typeof(EntityTypeAttribute), false))?.Cast<EntityTypeAttribute>().FirstOrDefault();
            if (entityTypeAttribute != null && type.IsClass && typeof(EntityBase).IsAssignableFrom(type))
            {
                // EntityTypeId => CLR Entity Type
                this.typeDictionary[entityTypeAttribute.EntityTypeId] = type;
                return true;
            }

            if (entityTypeAttribute != null && type.IsInterface && typeof(IEntity).IsAssignableFrom(type))
            {
                this.interfaceTypeDictionary[entityTypeAttribute.EntityTypeId] = type;
                return true;
            }

            // Unwrap the attribute
            var enumTypeAttribute = ((EnumTypeAttribute[])type.GetCustomAttributes(typeof(EnumTypeAttribute), false))?.Cast<EnumTypeAttribute>().FirstOrDefault();
            if (enumTypeAttribute != null && type.IsEnum)
            {
                // EntityEnumTypeId => CLR Enum Type
                this.enumTypeDictionary[enumTypeAttribute.EnumTypeId] = type;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the CLR equivalent for an XLibrary enumeration
        /// </summary>
        /// <param name="enumTypeId">XLibrary enumeration Id</param>
        /// <returns>CLR enum type</returns>
        private Type FindEnumType(Guid enumTypeId)
        {
            if (enumTypeDictionary.TryGetValue(enumTypeId, out var result))
            {
                return result;
            }

            return null;
        }
    }
}
