using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Melnotro.Infrastructure.Composition.Configuration.Implementation
{
    /// <summary>
    /// Finds the public constructor that takes every given override by parameter name, the one
    /// with the most parameters when several do, and remembers the choice per type and override
    /// set.
    /// </summary>
    public static class CtorCache
    {
        private static readonly ConcurrentDictionary<string, ConstructorInfo> cache = new ConcurrentDictionary<string, ConstructorInfo>();

        public static ConstructorInfo FindConstructor(Type type, CtorParameterOverride[] ctorParameterOverrides)
        {
            ctorParameterOverrides = ctorParameterOverrides ?? new CtorParameterOverride[0];
            // The key holds the value types too, since a value decides which parameter type it fits.
            var key = type.AssemblyQualifiedName + "|" + string.Join(",", ctorParameterOverrides
                .Select(x => x.Name + ":" + x.Value?.GetType().AssemblyQualifiedName)
                .OrderBy(x => x, StringComparer.Ordinal));
            return cache.GetOrAdd(key, _ => SelectConstructor(type, ctorParameterOverrides));
        }

        private static ConstructorInfo SelectConstructor(Type type, CtorParameterOverride[] ctorParameterOverrides)
        {
            var ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public)
                .Where(x => ctorParameterOverrides.All(o => x.GetParameters().Any(p => p.Name == o.Name && Fits(p.ParameterType, o.Value))))
                .OrderByDescending(x => x.GetParameters().Length)
                .FirstOrDefault();
            if (ctor == null)
            {
                throw new InvalidOperationException(string.Format("{0} has no public constructor taking parameters {1}",
                    type, string.Join(", ", ctorParameterOverrides.Select(x => x.Name))));
            }
            return ctor;
        }

        private static bool Fits(Type parameterType, object value)
        {
            return value == null
                ? !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null
                : parameterType.IsInstanceOfType(value);
        }
    }
}
