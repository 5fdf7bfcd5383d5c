/*
 * Presents any object that implements IDictionary, IDictionary<,> or IReadOnlyDictionary<,>
 * through untyped operations on object keys and values. TryCreateForType picks one of those
 * interfaces on the target type and builds an adapter for it, kept in one of two static per-type
 * caches chosen by preferGeneric. Non-generic IDictionary is served by plain cast lambdas. Generic
 * interfaces are served first by reflection over the looked-up members. Unless compilation is
 * turned off, background tasks then build expression trees, fetch compiled delegates through
 * LambdaExpressionCache and swap them into the same fields, so an adapter can be used at once and
 * gets faster later.
 */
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
	/// <summary>
	/// Instances hold no dictionary; every operation takes the target object as its first argument,
	/// so one adapter serves all instances of its type.
	/// </summary>
	public class DictionaryTypeAdapter
	{
		#region Ctor

		/// <summary>
		/// With preferGeneric false, non-generic IDictionary wins whenever the type implements it;
		/// see the ordering in GetDictionaryInterfaceType.
		/// </summary>
		public static DictionaryTypeAdapter TryCreateForType(Type targetType)
		{
			return TryCreateForType(targetType, false, false, false);
		}

		/// <summary>
		/// With preferGeneric true, IDictionary&lt;,&gt; and then IReadOnlyDictionary&lt;,&gt; are
		/// chosen ahead of IDictionary.
		/// </summary>
		public static DictionaryTypeAdapter TryCreateForType(Type targetType, bool preferGeneric)
		{
			return TryCreateForType(targetType, false, false, preferGeneric);
		}

		/// <summary>
		/// Returns null when the type implements none of the dictionary interfaces, and caches that
		/// null too. Adapters are cached apart for each preferGeneric value; a cached adapter is
		/// returned regardless of dontCompile, so the first call for a type decides that behaviour.
		/// </summary>
		internal static DictionaryTypeAdapter TryCreateForType(Type targetType, bool dontCache, bool dontCompile, bool preferGeneric = false)
		{
			DictionaryTypeAdapter result = null;
			// Separate caches keep an adapter chosen under one preference from being returned for
			// the other, since the same type can map to different interfaces.
			Dictionary<Type, DictionaryTypeAdapter> typeCache = preferGeneric ? genericCache : cache;

			if (!dontCache)
			{
				// The lock covers only the lookup and the store, so concurrent first calls for one
				// type may each build an adapter; the later store replaces the earlier one.
				lock (typeCache)
				{
					if (typeCache.TryGetValue(targetType, out result))
						return result;
				}
			}

			var dictionaryType = GetDictionaryInterfaceType(targetType, preferGeneric);

			// The non-generic interface needs no reflection: each operation casts and calls
			// directly, and that constructor marks the adapter compiled at once.
			if (dictionaryType == typeof(IDictionary))
				result = new DictionaryTypeAdapter(
					dictionaryType,
					target => (target as IDictionary).Keys,
					(target, key) => (target as IDictionary).Contains(key),
					(target, key) => (target as IDictionary)[key],
					(target, key, value) => { (target as IDictionary)[key] = value; },
					(target, key, value) => { (target as IDictionary).Add(key, value); },
					(target, key) => { (target as IDictionary).Remove(key); },
					target => { (target as IDictionary).Clear(); });
			else if (dictionaryType != null && dictionaryType.IsGenericType)
			{
				// Both generic interfaces carry the key type then the value type; these give the
				// parameter types used to find the exact overloads below.
				var keyType = dictionaryType.GenericTypeArguments[0];
				var valueType = dictionaryType.GenericTypeArguments[1];

				// Only member names come from nameof here, so the int type arguments have no
				// effect; get_Item and set_Item are the indexer's accessor names. If a lookup
				// returns null, the constructor leaves that operation's delegate null, which
				// IsReadOnly reports for the setter.
				result = new DictionaryTypeAdapter(
					dictionaryType,
					dictionaryType.GetFlattenProperty(nameof(IDictionary<int, int>.Keys), BindingFlags.Instance | BindingFlags.Public),
					dictionaryType.GetFlattenMethod(nameof(IDictionary<int, int>.ContainsKey), keyType),
					dictionaryType.GetFlattenMethod("get_Item", keyType),
					dictionaryType.GetFlattenMethod("set_Item", keyType, valueType),
					dictionaryType.GetFlattenMethod(nameof(IDictionary<int, int>.Add), keyType, valueType),
					dictionaryType.GetFlattenMethod(nameof(IDictionary<int, int>.Remove), keyType),
					dictionaryType.GetFlattenMethod(nameof(IDictionary<int, int>.Clear), BindingFlags.Instance | BindingFlags.Public),
					dontCompile);
			}

			if (!dontCache)
			{
				lock (typeCache)
				{
					typeCache[targetType] = result;
				}
			}

			return result;
		}

		private static Type GetDictionaryInterfaceType(Type type, bool preferGeneric)
		{
			var candidates = new List<Tuple<Type, bool, int>>(); // Type, IsGeneric, Prio

			// The type itself is included because GetInterfaces does not return the type it is
			// called on, so passing an interface type such as IDictionary<string,int> directly
			// still matches.
			var allOptions = new List<Type> { type };
			allOptions.AddRange(type.GetInterfaces());

			foreach (var option in allOptions)
			{
				if (option == typeof(IDictionary))
					candidates.Add(new Tuple<Type, bool, int>(option, false, 0));

				if (option.IsGenericType)
				{
					var definition = option.GetGenericTypeDefinition();

					if (definition == typeof(IDictionary<,>))
						candidates.Add(new Tuple<Type, bool, int>(option, true, 1));

					if (definition == typeof(IReadOnlyDictionary<,>))
						candidates.Add(new Tuple<Type, bool, int>(option, true, 2));
				}
			}

			// Candidates matching preferGeneric sort first, then by rank; OrderBy is stable, so
			// ties keep GetInterfaces order. Example for Dictionary<string,int>: with false,
			// IDictionary (0,0) comes first; with true the keys are IDictionary<string,int> (0,1),
			// IReadOnlyDictionary<string,int> (0,2), IDictionary (1,0), so IDictionary<string,int>
			// wins. FirstOrDefault yields null when nothing matched.
			return (from x in candidates
					orderby x.Item2 != preferGeneric ? 1 : 0, 
							x.Item3
					select x.Item1).FirstOrDefault();
		}

		/// <summary>
		/// Used for IDictionary: it takes ready delegates, so IsCompiled is true from the start.
		/// </summary>
		private DictionaryTypeAdapter(Type dictionaryType, 
			Func<object, IEnumerable> getKeysDelegate,
			Func<object, object, bool> containsKeyDelegate,
			Func<object, object, object> getValueDelegate,
			Action<object, object, object> setValueDelegate,
			Action<object, object, object> addValueDelegate,
			Action<object, object> removeKeyDelegate,
			Action<object> clearDelegate)
		{
			this.DictionaryType = dictionaryType;

			this.getKeysDelegate = getKeysDelegate;
			this.containsKeyDelegate = containsKeyDelegate;
			this.getValueDelegate = getValueDelegate;
			this.setValueDelegate = setValueDelegate;
			this.addValueDelegate = addValueDelegate;
			this.removeKeyDelegate = removeKeyDelegate;
			this.clearDelegate = clearDelegate;

			IsCompiled = true;
		}

		/// <summary>
		/// Used for the generic interfaces: stores the member infos, installs reflection-based
		/// delegates, then optionally starts compilation that replaces them.
		/// </summary>
		private DictionaryTypeAdapter(Type dictionaryType, 
			PropertyInfo getKeysProperty,
			MethodInfo containsKeyMethod,
			MethodInfo getValueMethod,
			MethodInfo setValueMethod,
			MethodInfo addValueMethod,
			MethodInfo removeKeyMethod,
			MethodInfo clearMethod,
			bool dontCompile = false)
		{
			this.DictionaryType = dictionaryType;

			this.getKeysProperty = getKeysProperty;
			this.containsKeyMethod = containsKeyMethod;
			this.getValueMethod = getValueMethod;
			this.setValueMethod = setValueMethod;
			this.addValueMethod = addValueMethod;
			this.removeKeyMethod = removeKeyMethod;
			this.clearMethod = clearMethod;

			// Reflection delegates are installed first so every found operation works before
			// compilation finishes, or without it.
			if (getKeysProperty != null)
				getKeysDelegate = GetKeysByReflection;

			if (containsKeyMethod != null)
				containsKeyDelegate = ContainsKeyByReflection;

			if (getValueMethod != null)
				getValueDelegate = GetValueByReflection;

			if (setValueMethod != null)
				setValueDelegate = SetValueByReflection;

			if (addValueMethod != null)
				addValueDelegate = AddValueByReflection;

			if (removeKeyMethod != null)
				removeKeyDelegate = RemoveKeyByReflection;

			if (clearMethod != null)
				clearDelegate = ClearByReflection;

			// Each task overwrites one delegate field when it finishes, and calls made meanwhile
			// use whatever the field holds. The constructor does not wait, so it returns before
			// compilation ends.
			if (!dontCompile)
			{
				var compiles = new List<Task>();

				if (getKeysProperty != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryGetKeysExpression();
						getKeysDelegate = (Func<object, IEnumerable>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("GetKeys"));
					}));

				if (containsKeyMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryContainsKeyExpression();
						containsKeyDelegate = (Func<object, object, bool>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("ContainsKey"));
					}));

				if (getValueMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryGetValueExpression();
						getValueDelegate = (Func<object, object, object>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("GetValue"));
					}));

				if (setValueMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionarySetValueExpression();
						setValueDelegate = (Action<object, object, object>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("SetValue"));
					}));

				if (addValueMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryAddValueExpression();
						addValueDelegate = (Action<object, object, object>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("AddValue"));
					}));

				if (removeKeyMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryRemoveKeyExpression();
						removeKeyDelegate = (Action<object, object>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("RemoveKey"));
					}));

				if (clearMethod != null)
					compiles.Add(Task.Run(() =>
					{
						var exp = CreateGenericDictionaryClearExpression();
						clearDelegate = (Action<object>)Caching.LambdaExpressionCache.GetDelegate(exp, MakeCacheKey("Clear"));
					}));

				// Set once every task has finished, whatever their outcome; an empty task list
				// completes at once. With dontCompile true this never runs and IsCompiled stays
				// false.
				Task.WhenAll(compiles).ContinueWith(allCompiled => IsCompiled = true);
			}
		}

		/// <summary>
		/// Keys combine an operation prefix with the interface's assembly-qualified name, so they
		/// differ per operation and per interface type.
		/// </summary>
		private object MakeCacheKey(string prefix)
		{
			return nameof(ListTypeAdapter) + "." + prefix + ";" + DictionaryType.AssemblyQualifiedName;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Not readonly because the compile tasks replace these after construction.
		/// </summary>
		private Func<object, IEnumerable> getKeysDelegate;
		private Func<object, object, bool> containsKeyDelegate;
		private Func<object, object, object> getValueDelegate;
		private Action<object, object, object> setValueDelegate;
		private Action<object, object, object> addValueDelegate;
		private Action<object, object> removeKeyDelegate;
		private Action<object> clearDelegate;

		/// <summary>
		/// Kept for the reflection delegates and for building the expression trees; all stay null
		/// for the IDictionary adapter.
		/// </summary>
		private readonly PropertyInfo getKeysProperty;
		private readonly MethodInfo containsKeyMethod;
		private readonly MethodInfo getValueMethod;
		private readonly MethodInfo setValueMethod;
		private readonly MethodInfo addValueMethod;
		private readonly MethodInfo removeKeyMethod;
		private readonly MethodInfo clearMethod;

		public Type DictionaryType { get; }

		/// <summary>
		/// True at once for IDictionary; for generic interfaces it becomes true only after
		/// background compilation ends.
		/// </summary>
		public bool IsCompiled { get; private set; }

		/// <summary>
		/// True only when no setter delegate exists; compilation replaces the setter only when one
		/// was already installed, so the value does not change once construction returns.
		/// </summary>
		public bool IsReadOnly => setValueDelegate == null;
		#endregion

		#region Methods

		/// <summary>
		/// Each public operation forwards to whichever delegate its field holds at call time,
		/// reflection-based or compiled.
		/// </summary>
		public IEnumerable GetKeys(object target)
		{
			return getKeysDelegate(target);
		}

		public bool ContainsKey(object target, object key)
		{
			return containsKeyDelegate(target, key);
		}

		public object GetValue(object target, object key)
		{
			return getValueDelegate(target, key);
		}

		public void SetValue(object target, object key, object value)
		{
			setValueDelegate(target, key, value);
		}

		public void AddValue(object target, object key, object value)
		{
			addValueDelegate(target, key, value);
		}

		public void RemoveKey(object target, object key)
		{
			removeKeyDelegate(target, key);
		}

		public void Clear(object target)
		{
			clearDelegate(target);
		}

		/// <summary>
		/// On the reflection paths, exceptions thrown by the dictionary arrive wrapped in
		/// TargetInvocationException, unlike on the compiled paths.
		/// </summary>
		private IEnumerable GetKeysByReflection(object dictionary)
		{
			return (IEnumerable)getKeysProperty.GetValue(dictionary);
		}

		private Expression<Func<object, IEnumerable>> CreateGenericDictionaryGetKeysExpression()
		{
			// Casts the object to the interface and reads Keys, whose collection type is
			// assignable to IEnumerable.
			var dictionaryVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Func<object, IEnumerable>>(
				Expression.MakeMemberAccess(
					Expression.Convert(dictionaryVariable, DictionaryType),
					getKeysProperty),
				dictionaryVariable);

			return exp;
		}

		private bool ContainsKeyByReflection(object dictionary, object key)
		{
			// The key goes in a one-element argument array, and the boolean result comes back
			// boxed.
			return (bool)containsKeyMethod.Invoke(dictionary, new[] { key });
		}

		private Expression<Func<object, object, bool>> CreateGenericDictionaryContainsKeyExpression()
		{
			// The key is cast or unboxed to the key type, so a key of another type throws
			// InvalidCastException when the delegate runs.
			var keyType = DictionaryType.GenericTypeArguments[0];
			var dictionaryVariable = Expression.Parameter(typeof(object));
			var keyVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Func<object, object, bool>>(
				Expression.Call(
					Expression.Convert(dictionaryVariable, DictionaryType),
					containsKeyMethod, 
					Expression.Convert(keyVariable, keyType)),
				dictionaryVariable, keyVariable);

			return exp;
		}

		private object GetValueByReflection(object dictionary, object key)
		{
			return getValueMethod.Invoke(dictionary, new[] { key });
		}

		private Expression<Func<object, object, object>> CreateGenericDictionaryGetValueExpression()
		{
			var keyType = DictionaryType.GenericTypeArguments[0];
			var dictionaryVariable = Expression.Parameter(typeof(object));
			var keyVariable = Expression.Parameter(typeof(object));

			// The result is converted to object so value-type values are boxed to fit the untyped
			// signature.
			var exp = Expression.Lambda<Func<object, object, object>>(
				Expression.Convert(
					Expression.Call(
						Expression.Convert(dictionaryVariable, DictionaryType),
						getValueMethod,
						Expression.Convert(keyVariable, keyType)),
					typeof(object)),
				dictionaryVariable, keyVariable);

			return exp;
		}

		private void SetValueByReflection(object dictionary, object key, object value)
		{
			setValueMethod.Invoke(dictionary, new[] { key, value });
		}

		private Expression<Action<object, object, object>> CreateGenericDictionarySetValueExpression()
		{
			// Key and value are both converted from object before the indexer setter is called,
			// which for IDictionary<,> replaces an existing entry or adds a new one.
			var keyType = DictionaryType.GenericTypeArguments[0];
			var valueType = DictionaryType.GenericTypeArguments[1];
			var dictionaryVariable = Expression.Parameter(typeof(object));
			var keyVariable = Expression.Parameter(typeof(object));
			var valueVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Action<object, object, object>>(
				Expression.Call(
					Expression.Convert(dictionaryVariable, DictionaryType),
					setValueMethod,
					Expression.Convert(keyVariable, keyType),
					Expression.Convert(valueVariable, valueType)),
				dictionaryVariable, keyVariable, valueVariable);

			return exp;
		}

		private void RemoveKeyByReflection(object dictionary, object key)
		{
			// Remove's boolean result is discarded on both paths, so removing a missing key gives
			// no signal here.
			removeKeyMethod.Invoke(dictionary, new[] { key });
		}

		private Expression<Action<object, object>> CreateGenericDictionaryRemoveKeyExpression()
		{
			var keyType = DictionaryType.GenericTypeArguments[0];
			var dictionaryVariable = Expression.Parameter(typeof(object));
			var keyVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Action<object, object>>(
				Expression.Call(
					Expression.Convert(dictionaryVariable, DictionaryType),
					removeKeyMethod,
					Expression.Convert(keyVariable, keyType)),
				dictionaryVariable, keyVariable);

			return exp;
		}

		private void AddValueByReflection(object dictionary, object key, object value)
		{
			// Unlike SetValue, this calls Add, which under the IDictionary<,> contract throws when
			// the key already exists.
			addValueMethod.Invoke(dictionary, new[] { key, value });
		}

		private Expression<Action<object, object, object>> CreateGenericDictionaryAddValueExpression()
		{
			var keyType = DictionaryType.GenericTypeArguments[0];
			var valueType = DictionaryType.GenericTypeArguments[1];
			var dictionaryVariable = Expression.Parameter(typeof(object));
			var keyVariable = Expression.Parameter(typeof(object));
			var valueVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Action<object, object, object>>(
				Expression.Call(
					Expression.Convert(dictionaryVariable, DictionaryType),
					addValueMethod,
					Expression.Convert(keyVariable, keyType),
					Expression.Convert(valueVariable, valueType)),
				dictionaryVariable, keyVariable, valueVariable);

			return exp;
		}

		private void ClearByReflection(object dictionary)
		{
			// Clear takes no parameters, hence the null argument array.
			clearMethod.Invoke(dictionary, null);
		}

		private Expression<Action<object>> CreateGenericDictionaryClearExpression()
		{
			var dictionaryVariable = Expression.Parameter(typeof(object));

			var exp = Expression.Lambda<Action<object>>(
				Expression.Call(Expression.Convert(dictionaryVariable, DictionaryType), clearMethod),
					dictionaryVariable);

			return exp;
		}
		#endregion

		/// <summary>
		/// Shared by all threads and guarded by locking on the dictionary itself; entries,
		/// including null for non-dictionary types, are never removed.
		/// </summary>
		private static readonly Dictionary<Type, DictionaryTypeAdapter> cache = new Dictionary<Type, DictionaryTypeAdapter>();
		private static readonly Dictionary<Type, DictionaryTypeAdapter> genericCache = new Dictionary<Type, DictionaryTypeAdapter>();
	}
}
