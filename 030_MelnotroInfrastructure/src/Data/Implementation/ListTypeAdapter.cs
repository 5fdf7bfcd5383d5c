/*
 * Gives callers one object-typed way to count, read, write, remove, insert and clear items on any
 * type that implements the non-generic IList, IList<T> or IReadOnlyList<T>. TryCreateForType picks
 * the best-ranked list interface for a type, builds an adapter for it and keeps it in one of two
 * per-type caches chosen by the generic preference. For non-generic IList the adapter wraps plain
 * casts and is ready at once. For generic interfaces it first uses reflection-based delegates,
 * then, unless compilation is disabled, swaps each one for a compiled expression delegate on
 * background tasks. IsCompiled turns true once every background compilation has completed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Caching;
using Melnotro.Infrastructure.Extensions;
#pragma warning disable 1570

namespace Melnotro.Infrastructure.Data.Implementation
{
  public class ListTypeAdapter
  {
    #region [SDK] Static Methodss

    /// <summary>
    /// Uses caching and compilation, with no preference for generic interfaces, so plain IList wins
    /// when a type offers it.
    /// </summary>
    public static ListTypeAdapter TryCreateForType(Type targetType)
    {
      return TryCreateForType(targetType, false, false);
    }

    public static ListTypeAdapter TryCreateForType(Type targetType, bool preferGeneric)
    {
      return TryCreateForType(targetType, false, false, preferGeneric);
    }

    /// <summary>
    /// Returns null when the type has no supported list interface, and that null is cached like any
    /// adapter. The lock is released between lookup and store, so concurrent first calls for one
    /// type may each build an adapter; the last stored one is kept.
    /// </summary>
    internal static ListTypeAdapter TryCreateForType(Type targetType, bool dontCache, bool dontCompile, bool preferGeneric = false)
    {
      ListTypeAdapter result = null;
      // Two caches are needed because the chosen interface depends on the preference: List<int>
      // maps to IList without it and to IList<int> with it.
      Dictionary<Type, ListTypeAdapter> typeCache = preferGeneric ? genericCache : cache;
      if (!dontCache)
      {
        lock (typeCache)
        {
          if (typeCache.TryGetValue(targetType, out result))
          {
            return result;
          }
        }
      }

      Type interfaceType = GetListInterfaceType(targetType, preferGeneric);
      // For the non-generic interface every operation is a direct cast and call, so the compiled
      // constructor is used and nothing is built in the background.
      if (interfaceType == typeof(IList))
      {
        result = new ListTypeAdapter(interfaceType,
          delegate (object target) { return (target as IList).Count; },
          delegate (object target, int index) { return (target as IList)[index]; },
          delegate (object target, int index, object value) { (target as IList)[index] = value; },
          delegate (object target, int index) { (target as IList).RemoveAt(index); },
          delegate (object target, int index, object value) { (target as IList).Insert(index, value); },
          delegate (object target) { (target as IList).Clear(); });
      }
      else if (interfaceType != null && interfaceType.IsGenericType)
      {
        // Generic list indexers take an int and the element type, which is the single generic
        // argument of IList<T> or IReadOnlyList<T>.
        Type indexType = typeof(int);
        Type elementType = interfaceType.GenericTypeArguments[0];
        // IReadOnlyList<T> declares no setter, RemoveAt, Insert or Clear. Any lookup that yields
        // null leaves the matching delegate null, so IsReadOnly reports true when the setter is
        // absent.
        result = new ListTypeAdapter(interfaceType,
          interfaceType.GetFlattenProperty("Count", BindingFlags.Instance | BindingFlags.Public),
          interfaceType.GetFlattenMethod("get_Item", new[] { indexType }),
          interfaceType.GetFlattenMethod("set_Item", new[] { indexType, elementType }),
          interfaceType.GetFlattenMethod("RemoveAt", new[] { indexType }),
          interfaceType.GetFlattenMethod("Insert", new[] { indexType, elementType }),
          interfaceType.GetFlattenMethod("Clear", BindingFlags.Instance | BindingFlags.Public), 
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

    #endregion

    #region [SDK] Properties

    /// <summary>
    /// Holds the chosen interface type, not the type passed to TryCreateForType, and is the type
    /// every compiled expression casts the target to.
    /// </summary>
    public Type ListType { get; }

    /// <summary>
    /// Stays false forever when compilation is disabled. Otherwise it is set from a task
    /// continuation, so it can change after the constructor returns.
    /// </summary>
    public bool IsCompiled { get; private set; }

    #endregion

    #region [SDK] Methods

    /// <summary>
    /// Only the setter is checked. RemoveAt, Insert and Clear have no such flag.
    /// </summary>
    public bool IsReadOnly => setItemDelegate == null;

    /// <summary>
    /// Goes through whichever delegate is current, reflection or compiled. Results are the same and
    /// only the speed differs.
    /// </summary>
    public int GetCount(object target)
    {
      return getCountDelegate(target);
    }

    public object GetItem(object target, int index)
    {
      return getItemDelegate(target, index);
    }

    /// <summary>
    /// Check IsReadOnly first, because calling through a null delegate throws
    /// NullReferenceException.
    /// </summary>
    public void SetItem(object target, int index, object value)
    {
      setItemDelegate(target, index, value);
    }

    public void RemoveAt(object target, int index)
    {
      removeAtDelegate(target, index);
    }

    public void Insert(object target, int index, object value)
    {
      insertDelegate(target, index, value);
    }

    public void Clear(object target)
    {
      clearDelegate(target);
    }

    #endregion

    #region [Private] Static Methods

    /// <summary>
    /// Each candidate is stored as (interface, isGeneric, rank), with rank 0 for IList, 1 for
    /// IList&lt;&gt; and 2 for IReadOnlyList&lt;&gt;. The type itself is included because
    /// GetInterfaces on an interface type does not return that interface.
    /// </summary>
    private static Type GetListInterfaceType(Type type, bool preferGeneric)
    {
      List<Tuple<Type, bool, int>> availableInterfaces = new List<Tuple<Type, bool, int>>();
      List<Type> allInterfaces = new List<Type> { type };
      allInterfaces.AddRange(type.GetInterfaces());
      foreach (Type itf in allInterfaces)
      {
        if (itf == typeof(IList))
        {
          availableInterfaces.Add(new Tuple<Type, bool, int>(itf, false, 0));
        }
        if (itf.IsGenericType)
        {
          Type genericTypeDefinition = itf.GetGenericTypeDefinition();
          if (genericTypeDefinition == typeof(IList<>))
          {
            availableInterfaces.Add(new Tuple<Type, bool, int>(itf, true, 1));
          }
          if (genericTypeDefinition == typeof(IReadOnlyList<>))
          {
            availableInterfaces.Add(new Tuple<Type, bool, int>(itf, true, 2));
          }
        }
      }

      // Candidates whose genericness matches the preference sort first, then lower ranks. For
      // List<int> with preferGeneric false: IList gets (0,0), IList<int> (1,1) and
      // IReadOnlyList<int> (1,2), so IList wins. A type with only IReadOnlyList<string> is still
      // chosen, because sorting never filters candidates out. Ties keep GetInterfaces order.
      return availableInterfaces.OrderBy(x => x.Item2 == preferGeneric ? 0 : 1).ThenBy(x => x.Item3).Select(x => x.Item1).FirstOrDefault();
    }

    #endregion

    #region [Private] Constructors

    /// <summary>
    /// Used when ready-made delegates exist, so the adapter counts as compiled immediately.
    /// </summary>
    private ListTypeAdapter(Type listType,
      Func<object, int> getCountDelegate,
      Func<object, int, object> getItemDelegate,
      Action<object, int, object> setItemDelegate,
      Action<object, int> removeAtDelegate,
      Action<object, int, object> insertDelegate,
      Action<object> clearDelegate)
    {
      ListType = listType;
      this.getCountDelegate = getCountDelegate;
      this.getItemDelegate = getItemDelegate;
      this.setItemDelegate = setItemDelegate;
      this.removeAtDelegate = removeAtDelegate;
      this.insertDelegate = insertDelegate;
      this.clearDelegate = clearDelegate;
      IsCompiled = true;
    }

    /// <summary>
    /// The stored reflection members are also what the expression builders below call, so they must
    /// be set before any compile task starts.
    /// </summary>
    private ListTypeAdapter(Type listType,
      PropertyInfo getCountProperty,
      MethodInfo getItemMethod,
      MethodInfo setItemMethod,
      MethodInfo removeAtMethod,
      MethodInfo insertMethod,
      MethodInfo clearMethod,
      bool dontCompile = false)
    {
      this.ListType = listType;
      this.getCountProperty = getCountProperty;
      this.getItemMethod = getItemMethod;
      this.setItemMethod = setItemMethod;
      this.removeAtMethod = removeAtMethod;
      this.insertMethod = insertMethod;
      this.clearMethod = clearMethod;

      // Reflection fallbacks are installed first so the adapter works immediately while
      // compilation is still running.
      if (getCountProperty != null)
      {
        getCountDelegate = GetCountByReflection;
      }
      if (getItemMethod != null)
      {
        getItemDelegate = GetItemByReflection;
      }
      if (setItemMethod != null)
      {
        setItemDelegate = SetItemByReflection;
      }
      if (removeAtMethod != null)
      {
        removeAtDelegate = RemoveAtByReflection;
      }
      if (insertMethod != null)
      {
        insertDelegate = InsertByReflection;
      }
      if (clearMethod != null)
      {
        clearDelegate = ClearByReflection;
      }

      if (!dontCompile)
      {
        // Each task writes only its own delegate field. A concurrent call may see either the
        // reflection or the compiled version of an operation.
        List<Task> allTasks = new List<Task>();
        if (getCountProperty != null)
        {
          allTasks.Add(
            Task.Run(
              delegate
              {
                Expression<Func<object, int>> expression = CreateGenericListGetCountExpression();
                getCountDelegate = (Func<object, int>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("GetCount"));
              })
            );
        }
        if (getItemMethod != null)
        {
          allTasks.Add(
            Task.Run(
              () =>
              {
                Expression<Func<object, int, object>> expression = CreateGenericListGetItemExpression();
                getItemDelegate = (Func<object, int, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("GetItem"));
              })
            );
        }
        if (this.setItemMethod != null)
        {
          allTasks.Add(
            Task.Run(
              () =>
              {
                Expression<Action<object, int, object>> expression = CreateGenericListSetItemExpression();
                setItemDelegate = (Action<object, int, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("SetItem"));
              })
            );
        }
        if (this.removeAtMethod != null)
        {
          allTasks.Add(
            Task.Run(
              () =>
              {
                Expression<Action<object, int>> expression = CreateGenericListRemoveAtExpression();
                removeAtDelegate = (Action<object, int>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("RemoveAt"));
              })
            );
        }
        if (this.insertMethod != null)
        {
          allTasks.Add(
            Task.Run(
              () =>
              {
                Expression<Action<object, int, object>> expression = CreateGenericListInsertExpression();
                insertDelegate = (Action<object, int, object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Insert"));
              })
            );
        }
        if (this.clearMethod != null)
        {
          allTasks.Add(
            Task.Run(
              () =>
              {
                Expression<Action<object>> expression = CreateGenericListClearExpression();
                clearDelegate = (Action<object>)LambdaExpressionCache.GetDelegate(expression, MakeCacheKey("Clear"));
              })
            );
        }
        // The continuation runs however the tasks end. If one compilation throws, its field keeps
        // the reflection delegate and IsCompiled still becomes true. With no tasks, WhenAll
        // completes at once.
        Task.WhenAll(allTasks).ContinueWith(allCompiled => IsCompiled = true);
      }
    }

    #endregion

    #region [Private] Methods

    /// <summary>
    /// The key depends only on the operation and the interface type. For example, List&lt;int&gt;
    /// and another IList&lt;int&gt; implementer share the compiled delegates for IList&lt;int&gt;.
    /// </summary>
    private object MakeCacheKey(string prefix)
    {
      return "ListTypeAdapter." + prefix + ";" + ListType.AssemblyQualifiedName;
    }

    #endregion

    #region [Private] Fields

    /// <summary>
    /// Each cache is guarded by locking on itself and may hold null for unsupported types.
    /// </summary>
    private static readonly Dictionary<Type, ListTypeAdapter> cache = new Dictionary<Type, ListTypeAdapter>();
    private static readonly Dictionary<Type, ListTypeAdapter> genericCache = new Dictionary<Type, ListTypeAdapter>();

    private Func<object, int> getCountDelegate = null;
    private Func<object, int, object> getItemDelegate = null;
    private Action<object, int, object> setItemDelegate = null;
    private Action<object, int> removeAtDelegate = null;
    private Action<object, int, object> insertDelegate = null;
    private Action<object> clearDelegate = null;

    private readonly PropertyInfo getCountProperty = null;
    private readonly MethodInfo getItemMethod = null;
    private readonly MethodInfo setItemMethod = null;
    private readonly MethodInfo removeAtMethod = null;
    private readonly MethodInfo insertMethod = null;
    private readonly MethodInfo clearMethod = null;

    #endregion

    #region [Slow] Not Compiled Algos

    private int GetCountByReflection(object list)
    {
      // The property value comes back boxed and is unboxed to int.
      return (int)getCountProperty.GetValue(list);
    }

    private Expression<Func<object, int>> CreateGenericListGetCountExpression()
    {
      // Builds (object target) => ((ListType)target).Count, where the cast throws
      // InvalidCastException for a target of the wrong type.
      ParameterExpression targetParameter = Expression.Parameter(typeof(object), null);
      return Expression.Lambda<Func<object, int>>(
        Expression.MakeMemberAccess(
          Expression.Convert(targetParameter, ListType),
          getCountProperty),
        targetParameter);
    }

    private object GetItemByReflection(object list, int index)
    {
      // MethodInfo.Invoke wraps exceptions thrown by the list, such as
      // ArgumentOutOfRangeException, in TargetInvocationException, whereas the compiled delegate
      // lets them through unwrapped.
      return getItemMethod.Invoke(list, new object[] { index });
    }

    private Expression<Func<object, int, object>> CreateGenericListGetItemExpression()
    {
      ParameterExpression targetParameter = Expression.Parameter(typeof(object), null);
      ParameterExpression indexParameter = Expression.Parameter(typeof(int));
      // The outer conversion to object boxes value-type elements, so GetItem on IList<int> returns
      // a boxed int.
      return Expression.Lambda<Func<object, int, object>>(
        Expression.Convert(
          Expression.Call(
            Expression.Convert(targetParameter, ListType),
            getItemMethod,
            indexParameter),
          typeof(object)),
        targetParameter,
        indexParameter);
    }

    private void SetItemByReflection(object list, int index, object item)
    {
      // The value is passed as-is and reflection checks its type, so a wrong type raises
      // ArgumentException here but InvalidCastException in the compiled version.
      setItemMethod.Invoke(list, new[] { index, item });
    }

    private Expression<Action<object, int, object>> CreateGenericListSetItemExpression()
    {
      Type elementType = ListType.GenericTypeArguments[0];
      ParameterExpression targetParameter = Expression.Parameter(typeof(object));
      ParameterExpression indexParameter = Expression.Parameter(typeof(int));
      ParameterExpression valueParameter = Expression.Parameter(typeof(object));
      // The value is cast or unboxed to the element type, so passing null for a value-type element
      // fails at that conversion.
      return Expression.Lambda<Action<object, int, object>>(
        Expression.Call(
          Expression.Convert(targetParameter, ListType),
          setItemMethod,
          indexParameter,
          Expression.Convert(valueParameter, elementType)),
        targetParameter,
        indexParameter,
        valueParameter);
    }

    private void RemoveAtByReflection(object list, int index)
    {
      removeAtMethod.Invoke(list, new object[] { index });
    }

    private Expression<Action<object, int>> CreateGenericListRemoveAtExpression()
    {
      ParameterExpression targetParameter = Expression.Parameter(typeof (object), null);
      ParameterExpression indexParameter = Expression.Parameter(typeof (int), null);
      return Expression.Lambda<Action<object, int>>(
        Expression.Call(Expression.Convert(targetParameter, ListType), removeAtMethod, indexParameter),
        targetParameter, indexParameter);
    }

    private void InsertByReflection(object list, int index, object item)
    {
      // As with SetItem, the value's type is only checked by reflection at call time.
      insertMethod.Invoke(list, new object[] { index, item });
    }

    private Expression<Action<object, int, object>> CreateGenericListInsertExpression()
    {
      Type elementType = ListType.GenericTypeArguments[0];
      ParameterExpression targetParameter = Expression.Parameter(typeof(object));
      ParameterExpression indexParameter = Expression.Parameter(typeof(int));
      ParameterExpression valueParameter = Expression.Parameter(typeof(object));
      return Expression.Lambda<Action<object, int, object>>(
        Expression.Call(
          Expression.Convert(targetParameter, ListType),
          insertMethod,
          indexParameter,
          Expression.Convert(valueParameter, elementType)),
        targetParameter,
        indexParameter,
        valueParameter);
    }

    private void ClearByReflection(object list)
    {
      // Clear takes no parameters, so no argument array is passed.
      clearMethod.Invoke(list, null);
    }

    private Expression<Action<object>> CreateGenericListClearExpression()
    {
      // Builds (object target) => ((ListType)target).Clear(), the last of the operations compiled
      // in the background.
      ParameterExpression targetParameter = Expression.Parameter(typeof(object));
      return Expression.Lambda<Action<object>>(
        Expression.Call(
          Expression.Convert(targetParameter, ListType),
          clearMethod),
        targetParameter
      );
    }

    #endregion
  }
}
