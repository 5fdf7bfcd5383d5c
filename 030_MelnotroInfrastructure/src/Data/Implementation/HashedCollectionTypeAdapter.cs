/*
 * Gives object-typed access to collections implementing IHashedCollection<,> or
 * IReadOnlyHashedCollection<,>: reading their Dictionary and Count, enumerating them, and calling
 * Remove, Add, AddOrReplace and Clear with an item of the second type argument. TryCreateForType
 * resolves the closed interface and looks those six members up on it. It keeps one adapter per
 * requested type in a locked static dictionary, null results included. Each adapter first routes
 * calls through reflection, then compiles an expression-tree delegate for each member found on a
 * thread-pool task and swaps it in. IsCompiled becomes true once every task has ended, and members
 * that were not found keep a null delegate.
 */
using Melnotro.Infrastructure.Caching;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Implementation
{
    public class HashedCollectionTypeAdapter
    {
        /// <summary>
        /// One entry per requested type, guarded by locking the dictionary itself; a stored null
        /// records that the type implements neither interface, so later calls return null without
        /// rescanning.
        /// </summary>
        private static readonly Dictionary<Type, HashedCollectionTypeAdapter> cache = new Dictionary<Type, HashedCollectionTypeAdapter>();

        public static HashedCollectionTypeAdapter TryCreateForType(Type targetType)
        {
            return TryCreateForType(targetType, dontCache: false, dontCompile: false);
        }

        public static HashedCollectionTypeAdapter TryCreateForType(Type targetType, bool preferGeneric)
        {
            return TryCreateForType(targetType, dontCache: false, dontCompile: false, preferGeneric: preferGeneric);
        }

        /// <summary>
        /// With dontCache set, the dictionary is bypassed entirely: a new adapter is built each
        /// time and the cache is left untouched.
        /// </summary>
        internal static HashedCollectionTypeAdapter TryCreateForType(Type targetType, bool dontCache, bool dontCompile, bool preferGeneric = false)
        {
            HashedCollectionTypeAdapter result = null;

            if (!dontCache)
            {
                lock (cache)
                {
                    if (cache.TryGetValue(targetType, out result))
                    {
                        return result;
                    }
                }
            }

            // GetCollectionInterfaceType only returns closed generic interfaces or null, so in
            // practice this check only filters out the null case.
            var collectionInterfaceType = GetCollectionInterfaceType(targetType, preferGeneric);
            if (collectionInterfaceType != null && collectionInterfaceType.IsGenericType)
            {
                // For IHashedCollection<A, B> the item methods are matched on B, the second type
                // argument; A plays no part in any lookup or expression here.
                var itemType = collectionInterfaceType.GenericTypeArguments[1];
                // Dictionary and Count are requested by name with public instance flags, while
                // Remove, Add and AddOrReplace are requested with itemType, matching the
                // one-argument calls the expressions build later.
                result = new HashedCollectionTypeAdapter(collectionInterfaceType,
                    collectionInterfaceType.GetFlattenProperty("Dictionary", BindingFlags.Instance | BindingFlags.Public),
                    collectionInterfaceType.GetFlattenProperty("Count", BindingFlags.Instance | BindingFlags.Public),
                    collectionInterfaceType.GetFlattenMethod("Remove", itemType),
                    collectionInterfaceType.GetFlattenMethod("Add", itemType),
                    collectionInterfaceType.GetFlattenMethod("AddOrReplace", itemType),
                    collectionInterfaceType.GetFlattenMethod("Clear", BindingFlags.Instance | BindingFlags.Public), false);
            }

            if (!dontCache)
            {
                lock (cache)
                {
                    cache[targetType] = result;
                }
            }

            return result;
        }

        /// <summary>
        /// Priority is 1 for IHashedCollection&lt;,&gt; and 2 for
        /// IReadOnlyHashedCollection&lt;,&gt;, so a type exposing both is adapted through the
        /// first. Every candidate is flagged true, which gives all of them the same rank on the
        /// preferGeneric key, and the priority alone decides.
        /// </summary>
        private static Type GetCollectionInterfaceType(Type type, bool preferGeneric)
        {
            List<Tuple<Type, bool, int>> candidates = new List<Tuple<Type, bool, int>>();
            // The type itself is included because GetInterfaces on an interface type omits that
            // interface, so passing a closed IHashedCollection<A, B> directly still matches.
            var typesToScan = new List<Type> {type};
            // ReSharper disable once PossibleNullReferenceException
            typesToScan.AddRange(type.GetInterfaces());
            foreach (var t in typesToScan)
            {
                if (t.IsGenericType)
                {
                    var definition = t.GetGenericTypeDefinition();
                    if (definition == typeof(IHashedCollection<,>))
                    {
                        candidates.Add(new Tuple<Type, bool, int>(t, true, 1));
                    }

                    if (definition == typeof(IReadOnlyHashedCollection<,>))
                    {
                        candidates.Add(new Tuple<Type, bool, int>(t, true, 2));
                    }
                }
            }

            // When nothing matches, FirstOrDefault yields null, and TryCreateForType then caches
            // and returns null.
            return candidates.OrderBy(x => (x.Item2 == preferGeneric) ? 0 : 1)
                .ThenBy(x => x.Item3).Select(x => x.Item1).FirstOrDefault();
        }

        /// <summary>
        /// Alternative construction from prebuilt delegates; with nothing to compile, IsCompiled is
        /// set immediately.
        /// </summary>
        private HashedCollectionTypeAdapter(
            Type collectionType,
            Func<object, object> getDictionaryDelegate,
            Func<object, int> getCountDelegate,
            Action<object, object> removeDelegate,
            Action<object, object> addDelegate,
            Action<object, object> addOrReplaceDelegate,
            Action<object> clearDelegate)
        {
            this.CollectionType = collectionType;
            this.getDictionaryDelegate = getDictionaryDelegate;
            this.getCountDelegate = getCountDelegate;
            this.removeDelegate = removeDelegate;
            this.addDelegate = addDelegate;
            this.addOrReplaceDelegate = addOrReplaceDelegate;
            this.clearDelegate = clearDelegate;
            this.IsCompiled = true;
        }

        /// <summary>
        /// The reflection delegates are assigned before any compile task starts. This way the
        /// adapter works from the moment it is returned, and a compiled delegate only ever replaces
        /// a reflection delegate that was already set.
        /// </summary>
        private HashedCollectionTypeAdapter(
            Type collectionType,
            PropertyInfo getDictionaryProperty,
            PropertyInfo getCountProperty,
            MethodInfo removeMethod,
            MethodInfo addMethod,
            MethodInfo addOrReplaceMethod,
            MethodInfo clearMethod, bool dontCompile=false)
        {
            this.CollectionType = collectionType;
            this.getDictionaryProperty = getDictionaryProperty;
            this.getCountProperty = getCountProperty;
            this.removeMethod = removeMethod;
            this.addMethod = addMethod;
            this.addOrReplaceMethod = addOrReplaceMethod;
            this.clearMethod = clearMethod;

            if (getDictionaryProperty != null)
            {
                getDictionaryDelegate = GetDictionaryByReflection;
            }

            if (getCountProperty != null)
            {
                getCountDelegate = GetCountByReflection;
            }

            if (removeMethod != null)
            {
                this.removeDelegate = RemoveByReflection;
            }

            if (addMethod != null)
            {
                this.addDelegate = AddByReflection;
            }

            if (addOrReplaceMethod != null)
            {
                this.addOrReplaceDelegate = AddOrReplaceByReflection;
            }

            if (clearMethod != null)
            {
                this.clearDelegate = ClearByReflection;
            }

            // At most six tasks run, one per member found. Each writes only its own field, so they
            // do not interfere, and the constructor returns without waiting for them.
            if (!dontCompile)
            {
                var compilationTasks = new List<Task>();
                if (getDictionaryProperty != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionGetDictionaryExpression();
                        this.getDictionaryDelegate = (Func<object, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("GetDictionary"));
                    }));
                }

                if (getCountProperty != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionGetCountExpression();
                        this.getCountDelegate = (Func<object, int>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("GetCount"));
                    }));
                }

                if (removeMethod != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionRemoveExpression();
                        this.removeDelegate = (Action<object, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Remove"));
                    }));
                }

                if (addMethod != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionAddExpression();
                        this.addDelegate = (Action<object, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Add"));
                    }));
                }

                if (addOrReplaceMethod != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionAddOrReplaceExpression();
                        this.addOrReplaceDelegate = (Action<object, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("AddOrReplace"));
                    }));
                }

                if (clearMethod != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionClearExpression();
                        this.clearDelegate = (Action<object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Clear"));
                    }));
                }

                // The continuation fires whether the tasks succeed or fault. A failed compilation
                // leaves that member's reflection delegate in place, and IsCompiled still becomes
                // true.
                Task.WhenAll(compilationTasks).ContinueWith(allCompiled => this.IsCompiled = true);
            }
        }

        /// <summary>
        /// Example key: "HashedCollectionTypeAdapter.AddOrReplace;" followed by the
        /// assembly-qualified name of the closed interface. The class-name prefix keeps these keys
        /// apart from CollectionTypeAdapter keys, and adapters that resolve to the same interface
        /// share each key.
        /// </summary>
        private object MakeCacheKey(string prefix)
        {
            return $"{nameof(HashedCollectionTypeAdapter)}.{prefix};{this.CollectionType.AssemblyQualifiedName}";
        }

        public Type CollectionType { get; }

        public bool IsCompiled { get; private set; }

        /// <summary>
        /// Read-only is decided by AddOrReplace, not Add, so a type whose interface offers Add but
        /// no AddOrReplace is still reported as read-only.
        /// </summary>
        public bool IsReadOnly => addOrReplaceDelegate == null;

        /// <summary>
        /// Returns whatever the Dictionary property holds, typed as object; the call throws
        /// NullReferenceException when no such property was found.
        /// </summary>
        public object GetDictionary(object target)
        {
            return this.getDictionaryDelegate(target);
        }

        public int GetCount(object target)
        {
            return this.getCountDelegate(target);
        }

        /// <summary>
        /// Relies on the target being enumerable itself; the cast throws InvalidCastException
        /// otherwise.
        /// </summary>
        public IEnumerable GetItems(object target)
        {
            return (IEnumerable)target;
        }

        public void Remove(object target, object value)
        {
            this.removeDelegate(target, value);
        }

        public void Add(object target, object value)
        {
            this.addDelegate(target, value);
        }

        /// <summary>
        /// When IsReadOnly is true the delegate is null, so this call throws
        /// NullReferenceException.
        /// </summary>
        public void AddOrReplace(object target, object value)
        {
            this.addOrReplaceDelegate(target, value);
        }

        public void Clear(object target)
        {
            this.clearDelegate(target);
        }

        private Func<object, object> getDictionaryDelegate;
        private Func<object, int> getCountDelegate;
        private Action<object, object> removeDelegate;
        private Action<object, object> addDelegate;
        private Action<object, object> addOrReplaceDelegate;
        private Action<object> clearDelegate;

        private readonly PropertyInfo getDictionaryProperty;
        private readonly PropertyInfo getCountProperty;
        private readonly MethodInfo removeMethod;
        private readonly MethodInfo addMethod;
        private readonly MethodInfo addOrReplaceMethod;
        private readonly MethodInfo clearMethod;

        /// <summary>
        /// On the reflection path, exceptions from the getter arrive wrapped in
        /// TargetInvocationException, unlike on the compiled path.
        /// </summary>
        private object GetDictionaryByReflection(object collection)
        {
            return this.getDictionaryProperty.GetValue(collection);
        }

        /// <summary>
        /// Builds c =&gt; ((CollectionType)c).Dictionary and returns it as object; the cast throws
        /// InvalidCastException when c does not implement the interface.
        /// </summary>
        private Expression<Func<object, object>> CreateGenericCollectionGetDictionaryExpression()
        {
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Func<object, object>>(
                Expression.MakeMemberAccess(Expression.Convert(collectionParameterExpression, CollectionType), getDictionaryProperty),
                collectionParameterExpression);
        }

        private int GetCountByReflection(object collection)
        {
            // GetValue returns the count boxed, so the cast unboxes it back to int.
            return (int)this.getCountProperty.GetValue(collection);
        }

        /// <summary>
        /// Compiled counterpart of GetCountByReflection, which reads Count without boxing.
        /// </summary>
        private Expression<Func<object, int>> CreateGenericCollectionGetCountExpression()
        {
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Func<object, int>>(
                Expression.MakeMemberAccess(Expression.Convert(collectionParameterExpression, CollectionType), getCountProperty),
                collectionParameterExpression);
        }

        /// <summary>
        /// When the item type is a value type, Invoke turns a null item into its default value,
        /// whereas the compiled delegate throws NullReferenceException when it unboxes null.
        /// </summary>
        private void RemoveByReflection(object collection, object item)
        {
            this.removeMethod.Invoke(collection, new[] { item });
        }

        /// <summary>
        /// Builds (c, item) =&gt; ((CollectionType)c).Remove((B)item), reading B from index 1, the
        /// same index used when the method was looked up.
        /// </summary>
        private Expression<Action<object, object>> CreateGenericCollectionRemoveExpression()
        {
            var itemType = CollectionType.GenericTypeArguments[1];
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            var itemParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Action<object, object>>(Expression.Call(
                Expression.Convert(collectionParameterExpression, CollectionType),
                    removeMethod, Expression.Convert(itemParameterExpression, itemType)),
                collectionParameterExpression, itemParameterExpression);
        }

        private void AddByReflection(object collection, object item)
        {
            this.addMethod.Invoke(collection, new[] { item });
        }

        private Expression<Action<object, object>> CreateGenericCollectionAddExpression()
        {
            var itemType = CollectionType.GenericTypeArguments[1];
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            var itemParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Action<object, object>>(Expression.Call(
                Expression.Convert(collectionParameterExpression, CollectionType),
                    addMethod, Expression.Convert(itemParameterExpression, itemType)),
                collectionParameterExpression, itemParameterExpression);
        }

        /// <summary>
        /// The item is passed through unchanged; Invoke checks it against the parameter type and
        /// throws ArgumentException on a mismatch.
        /// </summary>
        private void AddOrReplaceByReflection(object collection, object item)
        {
            this.addOrReplaceMethod.Invoke(collection, new[] { item });
        }

        /// <summary>
        /// Mirrors the Add expression but calls AddOrReplace; converting an item of the wrong type
        /// throws InvalidCastException.
        /// </summary>
        private Expression<Action<object, object>> CreateGenericCollectionAddOrReplaceExpression()
        {
            var itemType = CollectionType.GenericTypeArguments[1];
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            var itemParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Action<object, object>>(Expression.Call(
                Expression.Convert(collectionParameterExpression, CollectionType),
                    addOrReplaceMethod, Expression.Convert(itemParameterExpression, itemType)),
                collectionParameterExpression, itemParameterExpression);
        }

        private void ClearByReflection(object collection)
        {
            // Clear takes no arguments, so Invoke receives null instead of an argument array.
            this.clearMethod.Invoke(collection, null);
        }

        /// <summary>
        /// Compiled form of ClearByReflection: c =&gt; ((CollectionType)c).Clear(), with one
        /// parameter because no item is involved.
        /// </summary>
        private Expression<Action<object>> CreateGenericCollectionClearExpression()
        {
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Action<object>>(Expression.Call(
                Expression.Convert(collectionParameterExpression, CollectionType), clearMethod),
                collectionParameterExpression);
        }
    }
}
