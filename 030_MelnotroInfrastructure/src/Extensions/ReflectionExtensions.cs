/*
 * Wraps reflection lookups of properties and methods so that members declared on base interfaces
 * are found too, and adds helpers to close generic methods and to find the closed form of a
 * generic type. For classes the lookups add FlattenHierarchy to the given flags; for interfaces,
 * whose own lookups return only what they declare, they search the interface itself and then
 * recurse into each interface it extends. The element-type helpers build on FindGenericType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melnotro.Infrastructure.Extensions
{
    public static class ReflectionExtensions
    {
        public static IEnumerable<PropertyInfo> GetFlattenProperties(this Type type, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public)
        {
            if (!type.IsInterface)
            {
                // FlattenHierarchy only adds inherited static members; inherited public instance
                // members are returned by GetProperties without it.
                return type.GetProperties(bindingFlags | BindingFlags.FlattenHierarchy);
            }

            // The interface's own properties come first, followed by those found through each
            // extended interface.
            return type.GetProperties(bindingFlags)
                .Concat(type.GetInterfaces().SelectMany(x => GetFlattenProperties(x, bindingFlags)));
        }

        public static PropertyInfo GetFlattenProperty(this Type type, string propertyName, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public)
        {
            if (!type.IsInterface)
            {
                return type.GetProperty(propertyName, bindingFlags | BindingFlags.FlattenHierarchy);
            }

            // The interface's own declaration wins; otherwise the first extended interface, in
            // GetInterfaces order, that yields the property is used, and null means none has it.
            var pi = type.GetProperty(propertyName, bindingFlags);
            if (pi == null)
            {
                pi = type.GetInterfaces().Select(x => x.GetFlattenProperty(propertyName, bindingFlags))
                    .Where(x => x != null)
                    .FirstOrDefault();
            }
            return pi;
        }

        public static IEnumerable<MethodInfo> GetFlattenMethods(this Type type, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public)
        {
            if (!type.IsInterface)
            {
                return type.GetMethods(bindingFlags | BindingFlags.FlattenHierarchy);
            }

            return type.GetMethods(bindingFlags)
                .Concat(type.GetInterfaces().SelectMany(x => GetFlattenMethods(x, bindingFlags)));
        }

        public static MethodInfo GetFlattenMethod(this Type type, string methodName, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public)
        {
            if (!type.IsInterface)
            {
                return type.GetMethod(methodName, bindingFlags | BindingFlags.FlattenHierarchy);
            }

            var pi = type.GetMethod(methodName, bindingFlags);
            if (pi == null)
            {
                pi = type.GetInterfaces().Select(x => x.GetFlattenMethod(methodName, bindingFlags))
                    .Where(x => x != null)
                    .FirstOrDefault();
            }
            return pi;
        }

        public static MethodInfo GetFlattenMethod(this Type type, string methodName, params Type[] argTypes)
        {
            if (!type.IsInterface)
            {
                return type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy, null, argTypes, null);
            }

            var pi = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, argTypes, null);
            if (pi == null)
            {
                // The recursion goes through the overload with explicit flags and passes the same
                // argument types down.
                pi = type.GetInterfaces().Select(x => x.GetFlattenMethod(methodName, BindingFlags.Instance | BindingFlags.Public, argTypes))
                    .Where(x => x != null)
                    .FirstOrDefault();
            }
            return pi;
        }

        public static MethodInfo GetFlattenMethod(this Type type, string methodName, BindingFlags bindingFlags, params Type[] argTypes)
        {
            if (!type.IsInterface)
            {
                return type.GetMethod(methodName, bindingFlags | BindingFlags.FlattenHierarchy, null, argTypes, null);
            }

            var pi = type.GetMethod(methodName, bindingFlags, null, argTypes, null);
            if (pi == null)
            {
                pi = type.GetInterfaces().Select(x => x.GetFlattenMethod(methodName, bindingFlags, argTypes))
                    .Where(x => x != null)
                    .FirstOrDefault();
            }
            return pi;
        }

        #region Generics help methods

        /// <summary>
        /// Picks the single public generic method definition whose parameter types, with generic
        /// ones reduced to their open definition, equal parameters in order, then closes it over
        /// genericArgs. Example: typeof(Enumerable), "Select", {typeof(IEnumerable&lt;&gt;),
        /// typeof(Func&lt;,&gt;)} matches Select(IEnumerable&lt;TSource&gt;, Func&lt;TSource,
        /// TResult&gt;) and not the overload taking Func&lt;TSource, int, TResult&gt;, since
        /// Func&lt;,,&gt; differs. No match or more than one makes Single throw.
        /// </summary>
        public static MethodInfo MakeGenericMethod(this Type type, string methodName, Type[] parameters, params Type[] genericArgs)
        {
            return type.GetMethods()
                .Where(x => x.IsGenericMethodDefinition
                    && x.Name == methodName
                    && x.GetParameters().Select(p => p.ParameterType.IsGenericType ? p.ParameterType.GetGenericTypeDefinition() : p.ParameterType)
                    .SequenceEqual(parameters)
                )
                .Single()
                .MakeGenericMethod(genericArgs);
        }

        /// <summary>
        /// Matches on name and parameter count alone, so overloads of equal length, such as the two
        /// two-parameter Select overloads on Enumerable, make Single throw.
        /// </summary>
        public static MethodInfo MakeGenericMethod(this Type type, string methodName, int paramsCount, params Type[] genericArgs)
        {
            return type.GetMethods()
                .Where(x => x.IsGenericMethodDefinition
                    && x.Name == methodName
                    && x.GetParameters().Length == paramsCount
                )
                .Single()
                .MakeGenericMethod(genericArgs);
        }


        /// <summary>
        /// Walks from type up the base-class chain, returning the first closed generic whose
        /// definition is definition; for an interface definition each level's interfaces are
        /// searched recursively too. Example: List&lt;int&gt; with IEnumerable&lt;&gt; is not
        /// itself a match, so its interfaces are checked and IEnumerable&lt;int&gt; is returned.
        /// Reaching object or a null base type gives null.
        /// </summary>
        public static Type FindGenericType(this Type type, Type definition)
        {
            while (type != null && type != typeof(object))
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == definition)
                {
                    return type;
                }
                if (definition.IsInterface)
                {
                    foreach (var intType in type.GetInterfaces())
                    {
                        var found = intType.FindGenericType(definition);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }
                type = type.BaseType;
            }
            return null;
        }

        public static Type FindEnumerableElementType(this Type type, bool onlyObject = false)
        {
            var generic = type.FindGenericType(typeof(IEnumerable<>));
            if (generic == null)
            {
                return null;
            }
            var elementType = generic.GetGenericArguments()[0];
            // onlyObject drops elements with a non-Object type code, such as strings, numbers,
            // enums and DateTime; for typeof(string) the element type char is found but null is
            // returned.
            if (onlyObject && Type.GetTypeCode(elementType) != TypeCode.Object)
            {
                return null;
            }
            return elementType;
        }

        public static Type FindQueryableElementType(this Type type, bool onlyObject = false)
        {
            var generic = type.FindGenericType(typeof(IQueryable<>));
            if (generic == null)
            {
                return null;
            }
            // Same rules as FindEnumerableElementType, applied to IQueryable<>.
            var elementType = generic.GetGenericArguments()[0];
            if (onlyObject && Type.GetTypeCode(elementType) != TypeCode.Object)
            {
                return null;
            }
            return elementType;
        }

        #endregion

        
    }
}
