/*
 * Wraps any type that implements ICollection<T> or IReadOnlyCollection<T>, so callers holding only
 * object references can count, enumerate, add, remove and clear its items without knowing T.
 * TryCreateForType picks the collection interface and looks up Count, Add, Remove and Clear on it.
 * It keeps one adapter per requested type in a locked static dictionary, and also keeps a null
 * result when nothing matches. Each adapter first calls those members through reflection. It then
 * compiles expression-tree delegates on thread-pool tasks and swaps each one into its field as it
 * finishes, and IsCompiled turns true once every task has ended.
 */
using Melnotro.Infrastructure.Caching;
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
    public class CollectionTypeAdapter
    {
        /// <summary>
        /// Keyed by the requested type, not by the chosen interface, so List&lt;int&gt; and
        /// HashSet&lt;int&gt; get separate entries even though both resolve to
        /// ICollection&lt;int&gt;. A stored null records that the type has no collection interface.
        /// </summary>
        private static readonly Dictionary<Type, CollectionTypeAdapter> cache = new Dictionary<Type, CollectionTypeAdapter>();

        public static CollectionTypeAdapter TryCreateForType(Type targetType)
        {
            return TryCreateForType(targetType, dontCache: false, dontCompile: false);
        }

        public static CollectionTypeAdapter TryCreateForType(Type targetType, bool preferGeneric)
        {
            return TryCreateForType(targetType, dontCache: false, dontCompile: false, preferGeneric: preferGeneric);
        }

        /// <summary>
        /// With dontCache set, the call neither reads nor writes the dictionary, so each such call
        /// builds a fresh adapter.
        /// </summary>
        internal static CollectionTypeAdapter TryCreateForType(Type targetType, bool dontCache, bool dontCompile, bool preferGeneric = false)
        {
            CollectionTypeAdapter result = null;

            if (!dontCache)
            {
                lock (cache)
                {
                    // A cached null also returns here, so a type already found to lack a
                    // collection interface is not scanned again.
                    if (cache.TryGetValue(targetType, out result))
                    {
                        return result;
                    }
                }
            }

            var collectionInterfaceType = GetCollectionInterfaceType(targetType, preferGeneric);
            if (collectionInterfaceType != null && collectionInterfaceType.IsGenericType)
            {
                // The single type argument of the chosen interface, such as int for
                // ICollection<int>, is passed to the Add and Remove lookups.
                var itemType = collectionInterfaceType.GenericTypeArguments[0];
                // Members are looked up on the closed interface rather than on the concrete class,
                // so the delegates call the interface members even where the class implements them
                // explicitly.
                result = new CollectionTypeAdapter(collectionInterfaceType,
                     collectionInterfaceType.GetFlattenProperty("Count", BindingFlags.Instance | BindingFlags.Public),
                     collectionInterfaceType.GetFlattenMethod("Remove", itemType),
                     collectionInterfaceType.GetFlattenMethod("Add", itemType),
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
        /// Returns the closed ICollection&lt;T&gt; or IReadOnlyCollection&lt;T&gt; that the type
        /// exposes, or null. Priority is 1 for ICollection&lt;T&gt; and 2 for
        /// IReadOnlyCollection&lt;T&gt;, and every candidate is flagged true, so the preferGeneric
        /// key ranks them all alike and the priority decides. Example: List&lt;int&gt; yields
        /// ICollection&lt;int&gt; and IReadOnlyCollection&lt;int&gt;, and ICollection&lt;int&gt;
        /// wins with priority 1.
        /// </summary>
        private static Type GetCollectionInterfaceType(Type type, bool preferGeneric)
        {
            List<Tuple<Type, bool, int>> candidates = new List<Tuple<Type, bool, int>>();
            // The type itself is scanned because GetInterfaces on an interface type does not
            // return that interface, so passing ICollection<int> directly still matches.
            var typesToScan = new List<Type> { type };
            // ReSharper disable once PossibleNullReferenceException
            typesToScan.AddRange(type.GetInterfaces());
            foreach (var t in typesToScan)
            {
                if (t.IsGenericType)
                {
                    var definition = t.GetGenericTypeDefinition();
                    if (definition == typeof(ICollection<>))
                    {
                        candidates.Add(new Tuple<Type, bool, int>(t, true, 1));
                    }

                    if (definition == typeof(IReadOnlyCollection<>))
                    {
                        candidates.Add(new Tuple<Type, bool, int>(t, true, 2));
                    }
                }
            }

            // OrderBy is stable, so among equal ranks the candidate met first wins; a type
            // implementing ICollection<T> for two different T gets whichever one GetInterfaces
            // lists first.
            return candidates.OrderBy(x => (x.Item2 == preferGeneric) ? 0 : 1)
                .ThenBy(x => x.Item3).Select(x => x.Item1).FirstOrDefault();
        }

        /// <summary>
        /// Built from ready-made delegates with nothing left to compile, so IsCompiled is set at
        /// once.
        /// </summary>
        private CollectionTypeAdapter(
            Type collectionType,
            Func<object, int> getCountDelegate,
            Action<object, object> removeDelegate,
            Action<object, object> addDelegate,
            Action<object> clearDelegate)
        {
            this.CollectionType = collectionType;
            this.getCountDelegate = getCountDelegate;
            this.removeDelegate = removeDelegate;
            this.addDelegate = addDelegate;
            this.clearDelegate = clearDelegate;
            this.IsCompiled = true;
        }

        /// <summary>
        /// Reflection delegates are assigned before any compilation starts, so the adapter works as
        /// soon as it is returned. A member that was not found keeps a null delegate, and calling
        /// it throws NullReferenceException.
        /// </summary>
        private CollectionTypeAdapter(
            Type collectionType,
            PropertyInfo getCountProperty,
            MethodInfo removeMethod,
            MethodInfo addMethod,
            MethodInfo clearMethod, bool dontCompile = false)
        {
            this.CollectionType = collectionType;
            this.getCountProperty = getCountProperty;
            this.removeMethod = removeMethod;
            this.addMethod = addMethod;
            this.clearMethod = clearMethod;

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

            if (clearMethod != null)
            {
                this.clearDelegate = ClearByReflection;
            }

            // Each task overwrites only its own field, and the constructor does not wait, so early
            // calls may still go through reflection.
            if (!dontCompile)
            {
                var compilationTasks = new List<Task>();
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

                if (clearMethod != null)
                {
                    compilationTasks.Add(Task.Run(() =>
                    {
                        var expression = CreateGenericCollectionClearExpression();
                        this.clearDelegate = (Action<object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Clear"));
                    }));
                }

                // ContinueWith without options also runs when a task faults, so IsCompiled becomes
                // true then too, and the failed member keeps its reflection delegate.
                Task.WhenAll(compilationTasks).ContinueWith(allCompiled => this.IsCompiled = true);
            }
        }

        /// <summary>
        /// Example key: "CollectionTypeAdapter.Add;" followed by the assembly-qualified name of the
        /// closed interface. Adapters that resolve to the same interface therefore ask
        /// LambdaExpressionCache for the same key.
        /// </summary>
        private object MakeCacheKey(string prefix)
        {
            return $"{nameof(CollectionTypeAdapter)}.{prefix};{this.CollectionType.AssemblyQualifiedName}";
        }

        public Type CollectionType { get; }

        public bool IsCompiled { get; private set; }

        /// <summary>
        /// True when no Add was found, as for a type that implements only
        /// IReadOnlyCollection&lt;T&gt;, which declares just Count.
        /// </summary>
        public bool IsReadOnly => addDelegate == null;

        public int GetCount(object target)
        {
            return this.getCountDelegate(target);
        }

        /// <summary>
        /// No delegate is needed because both adapted interfaces extend IEnumerable.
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

        public void Clear(object target)
        {
            this.clearDelegate(target);
        }

        private Func<object, int> getCountDelegate;
        private Action<object, object> removeDelegate;
        private Action<object, object> addDelegate;
        private Action<object> clearDelegate;

        private readonly PropertyInfo getCountProperty;
        private readonly MethodInfo removeMethod;
        private readonly MethodInfo addMethod;
        private readonly MethodInfo clearMethod;

        /// <summary>
        /// Invoke wraps exceptions thrown by the getter in TargetInvocationException, while the
        /// compiled delegate lets them through unwrapped.
        /// </summary>
        private int GetCountByReflection(object collection)
        {
            return (int)this.getCountProperty.GetValue(collection);
        }

        /// <summary>
        /// Builds c =&gt; ((CollectionType)c).Count; the cast throws InvalidCastException when the
        /// target does not implement the interface.
        /// </summary>
        private Expression<Func<object, int>> CreateGenericCollectionGetCountExpression()
        {
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Func<object, int>>(
                Expression.MakeMemberAccess(Expression.Convert(collectionParameterExpression, CollectionType), getCountProperty),
                collectionParameterExpression);
        }

        /// <summary>
        /// For a value-type T, Invoke passes a null item as default(T), whereas the compiled
        /// delegate throws NullReferenceException when it unboxes null.
        /// </summary>
        private void RemoveByReflection(object collection, object item)
        {
            this.removeMethod.Invoke(collection, new[] { item });
        }

        /// <summary>
        /// Builds (c, item) =&gt; ((CollectionType)c).Remove((T)item), taking T from the same
        /// type-argument index used for the lookup.
        /// </summary>
        private Expression<Action<object, object>> CreateGenericCollectionRemoveExpression()
        {
            var itemType = CollectionType.GenericTypeArguments[0];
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
            var itemType = CollectionType.GenericTypeArguments[0];
            var collectionParameterExpression = Expression.Parameter(typeof(object));
            var itemParameterExpression = Expression.Parameter(typeof(object));
            return Expression.Lambda<Action<object, object>>(Expression.Call(
                Expression.Convert(collectionParameterExpression, CollectionType),
                    addMethod, Expression.Convert(itemParameterExpression, itemType)),
                collectionParameterExpression, itemParameterExpression);
        }

        private void ClearByReflection(object collection)
        {
            this.clearMethod.Invoke(collection, null);
        }

        /// <summary>
        /// Compiled form of ClearByReflection: c =&gt; ((CollectionType)c).Clear().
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
