/*
 * Gathers general collection helpers: dictionary lookup with a fallback, indexed and plain
 * iteration, paging, index searches and bulk add or remove. It also holds a family of
 * SynchronizeWith methods that edit a destination list, dictionary or hashed collection in place
 * until it matches a source. Each of them removes unmatched entries first, then creates, replaces
 * or maps entries while invoking optional callbacks in a fixed order, and reports whether the
 * destination changed. The last group wraps collections and dictionaries in adapter types whose
 * generic constraints expose their elements as a base or a derived type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.Dimensional.Collections;

namespace Melnotro.Data.Dimensional.Extensions;

/// <summary>
/// Collection extension methods.
/// </summary>
internal static class CollectionExtensions
{
    /// <summary>
    /// A null key returns defaultValue without reaching the dictionary. A key that is present but
    /// holds null or default returns that stored value, not defaultValue.
    /// </summary>
    public static TValue? GetOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key,
        TValue? defaultValue = default)
    {
        if (key is not null && dictionary.TryGetValue(key, out TValue? value))
        {
            return value;
        }

        return defaultValue;
    }

    public static void ForEach<TItem>(this IEnumerable<TItem> collection, Action<TItem> func)
    {
        foreach (TItem item in collection)
        {
            func(item);
        }
    }

    /// <summary>
    /// The index passed to func is the zero-based position in enumeration order.
    /// </summary>
    public static void ForEach<TItem>(this IEnumerable<TItem> collection, Action<TItem, int> func)
    {
        int index = 0;
        foreach (TItem item in collection)
        {
            func(item, index);
            index++;
        }
    }

    /// <summary>
    /// Hands out consecutive pages of at most pageSize items, each in a new list, so action may
    /// keep the list it receives. Five items with pageSize 2 give pages [a,b], [c,d], [e]. Empty
    /// input never calls action. With pageSize 0 the count never equals zero after an add, so
    /// everything lands in one final page. A negative pageSize makes the List constructor throw.
    /// </summary>
    public static void Split<TItem>(this IEnumerable<TItem> collection, int pageSize, Action<IList<TItem>> action)
    {
        List<TItem>? page = null;
        foreach (TItem item in collection)
        {
            page ??= new List<TItem>(pageSize);
            page.Add(item);
            if (page.Count == pageSize)
            {
                action(page);
                page = null;
            }
        }

        if (page is not null)
        {
            action(page);
        }
    }

    public static int IndexOf<TItem>(this TItem[] array, TItem item)
    {
        for (int i = 0; i < array.Length; i++)
        {
            // The static object.Equals lets a null element match a null item and avoids calling a
            // method on a null element.
            if (Equals(array[i], item))
            {
                return i;
            }
        }

        return -1;
    }

    public static int FirstIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, bool> condition)
    {
        int index = 0;
        foreach (TItem item in items)
        {
            if (condition(item))
            {
                return index;
            }

            index++;
        }

        return -1;
    }

    /// <summary>
    /// The source is enumerated twice, once by Count() and once by Reverse(), so both passes must
    /// yield the same sequence. For [1,2,3,2] with x == 2, index starts at 3 and the first reversed
    /// item already matches, so the result is 3.
    /// </summary>
    public static int LastIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, bool> condition)
    {
        int index = items.Count() - 1;
        foreach (TItem item in items.Reverse())
        {
            if (condition(item))
            {
                return index;
            }

            index--;
        }

        return -1;
    }

    public static void AddRange<TItem>(this ICollection<TItem> collection, IEnumerable<TItem> items)
    {
        foreach (TItem item in items)
        {
            collection.Add(item);
        }
    }

    public static void RemoveAll<TItem>(this ICollection<TItem> collection, Func<TItem, bool> condition)
    {
        // The matches are copied with ToList first, so the collection is not modified while it is
        // being enumerated; each matched element costs one Remove call.
        foreach (TItem item in collection.Where(condition).ToList())
        {
            collection.Remove(item);
        }
    }

    /// <summary>
    /// Reorders dstList to follow srcItems in three phases: drop destination items with no match,
    /// then walk the source placing or creating each item at the running index, then trim leftovers
    /// from the end. srcItems is enumerated again for every destination item and once more for
    /// placement, so it must give the same sequence each time. Example: dst [A,B,C] with src
    /// [C,A,D] removes B to give [A,C], moves C to the front to give [C,A], maps A in place, then
    /// inserts a new D to end with [C,A,D] and returns true.
    /// </summary>
    public static bool SynchronizeWith<TSrcItem, TDstItem>(this IList<TDstItem> dstList,
        IEnumerable<TSrcItem>? srcItems, Func<TSrcItem, TDstItem, bool>? itemEqualityComparer = null,
        Func<TSrcItem, TDstItem>? itemCreator = null,
        Action<TDstItem>? itemDestroyer = null, Action<TSrcItem, TDstItem>? itemMapper = null,
        Action<TDstItem>? itemCreatedAction = null, Action<TDstItem>? itemMappedAction = null,
        Action<TDstItem>? itemDestroyedAction = null)
    {
        if (itemEqualityComparer == null)
        {
            itemEqualityComparer = (srcItem, dstItem) => Equals(srcItem, dstItem);
        }

        // The automatic creator only casts through object, so it is allowed only when TSrcItem is
        // assignable to TDstItem; otherwise a creator must be supplied or ArgumentNullException is
        // thrown.
        if (itemCreator == null)
        {
            if (!typeof(TDstItem).IsAssignableFrom(typeof(TSrcItem)))
            {
                throw new ArgumentNullException(nameof(itemCreator), $"Can not automatically create {typeof(TDstItem)} from {typeof(TSrcItem)}");
            }

            itemCreator = srcItem => (TDstItem)(object)srcItem!;
        }

        bool hasMadeChanges = false;

        // After RemoveAt shifts the later items down, i-- makes the loop re-examine the same
        // index. A null srcItems empties the list through this loop.
        for (var i = 0; i < dstList.Count; i++)
        {
            // Delete nonexistent items
            if (srcItems == null || srcItems.All(x => !itemEqualityComparer(x, dstList[i])))
            {
                var deletedItem = dstList[i];
                dstList.RemoveAt(i);
                itemDestroyer?.Invoke(deletedItem);
                itemDestroyedAction?.Invoke(deletedItem);
                i--;
                hasMadeChanges = true;
            }
        }

        // index is the position the current source item must end up at; every slot before it is
        // already settled.
        var index = 0;
        if (srcItems != null)
        {
            foreach (TSrcItem srcItem in srcItems)
            {
                int j;
                // The search starts at index so items already placed are not matched again, and
                // each duplicate in the source uses a separate destination item.
                for (j = index; j < dstList.Count; j++)
                {
                    if (itemEqualityComparer(srcItem, dstList[j]))
                    {
                        break;
                    }
                }

                if (j < dstList.Count)
                {
                    var existingItem = dstList[j];
                    // A match found further along is moved to index, with the mapper running
                    // between removal and insert. A match already at index is only mapped, and
                    // mapping alone does not set hasMadeChanges.
                    if (j > index)
                    {
                        dstList.RemoveAt(j);
                        
                        itemMapper?.Invoke(srcItem, existingItem);
                        itemMappedAction?.Invoke(existingItem);
                        
                        dstList.Insert(index, existingItem);
                        hasMadeChanges = true;
                    }
                    else
                    {
                        itemMapper?.Invoke(srcItem, existingItem);
                        itemMappedAction?.Invoke(existingItem);
                    }
                }
                else
                {
                    // A new item gets itemCreatedAction before the mapper runs, and is then
                    // inserted at index.
                    TDstItem createdItem = itemCreator(srcItem);
                    itemCreatedAction?.Invoke(createdItem);
                    itemMapper?.Invoke(srcItem, createdItem);
                    itemMappedAction?.Invoke(createdItem);
                    dstList.Insert(index, createdItem);
                    hasMadeChanges = true;
                }

                index++;
            }
        }

        // Remove extra items
        while (dstList.Count > index)
        {
            // Leftovers exist when the destination held more items matching a source item than the
            // source supplied; they are removed from the end so the remaining indexes do not
            // shift.
            var deletedItem = dstList[dstList.Count - 1];
            dstList.RemoveAt(dstList.Count - 1);
            itemDestroyer?.Invoke(deletedItem);
            itemDestroyedAction?.Invoke(deletedItem);
            hasMadeChanges = true;
        }

        return hasMadeChanges;
    }

    /// <summary>
    /// Entries are paired by key through the dictionary lookup. An existing value that the comparer
    /// rejects is replaced by a freshly created one rather than being mapped.
    /// </summary>
    public static bool SynchronizeWith<TKey, TSrcValue, TDstValue>(this IDictionary<TKey, TDstValue> dstDict,
        IReadOnlyDictionary<TKey, TSrcValue> srcDict, Func<TKey, TSrcValue, TDstValue, bool>? valueEqualityComparer = null,
        Func<TKey, TSrcValue, TDstValue>? valueCreator = null,
        Action<TKey, TDstValue>? valueDestroyer = null, Action<TKey, TSrcValue, TDstValue>? valueMapper = null,
        Action<TDstValue>? valueCreatedAction = null, Action<TDstValue, TDstValue>? valueReplacedAction = null,
        Action<TDstValue>? valueMappedAction = null, Action<TDstValue>? valueDestroyedAction = null)
    {
        if (valueEqualityComparer == null)
        {
            valueEqualityComparer = (srcKey, srcValue, dstValue) => Equals(srcValue, dstValue);
        }

        if (valueCreator == null)
        {
            if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
            {
                throw new ArgumentNullException(nameof(valueCreator), $"Can not automatically create {typeof(TDstValue)} from {typeof(TSrcValue)}");
            }
            
            valueCreator = (srcKey, srcValue) => (TDstValue)(object)srcValue!;
        }
        
        bool hasMadeChanges = false;

        // Delete nonexistent entries
        foreach (TKey key in dstDict.Keys.Where(dk => !srcDict.ContainsKey(dk)).ToList())
        {
            TDstValue item = dstDict[key];
            dstDict.Remove(key);
            valueDestroyer?.Invoke(key, item);
            valueDestroyedAction?.Invoke(item);
            hasMadeChanges = true;
        }

        foreach (TKey key in srcDict.Keys)
        {
            TSrcValue srcValue = srcDict[key];
            TDstValue dstValue;
            if (dstDict.TryGetValue(key, out TDstValue? existingItem))
            {
                dstValue = existingItem;
                // On replacement the callbacks run as created, mapper, mapped, then store, then
                // valueReplacedAction with the old and new values. On equality only the mapper and
                // mapped action run, and no change is recorded.
                if (!valueEqualityComparer(key, srcValue, dstValue))
                {
                    dstValue = valueCreator(key, srcValue);
                    valueCreatedAction?.Invoke(dstValue);
                    valueMapper?.Invoke(key, srcValue, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                    dstDict[key] = dstValue;
                    valueReplacedAction?.Invoke(existingItem, dstValue);
                    hasMadeChanges = true;
                }
                else
                {
                    valueMapper?.Invoke(key, srcValue, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                }
            }
            else
            {
                dstValue = valueCreator(key, srcValue);
                valueCreatedAction?.Invoke(dstValue);
                valueMapper?.Invoke(key, srcValue, dstValue);
                dstDict[key] = dstValue;
                hasMadeChanges = true;
            }
        }

        return hasMadeChanges;
    }
    
    /// <summary>
    /// Handles dictionaries whose key types differ, so keys are paired by keyEqualityComparer
    /// through linear scans instead of hashing. Each source key costs a pass over the destination
    /// keys, and the first matching destination key is used.
    /// </summary>
    public static bool SynchronizeWithEx<TSrcKey, TSrcValue, TDstKey, TDstValue>(this IDictionary<TDstKey, TDstValue> dstDict,
        IReadOnlyDictionary<TSrcKey, TSrcValue> srcDict, 
        Func<TSrcKey, TDstKey, bool>? keyEqualityComparer = null,
        Func<TSrcKey, TSrcValue, TDstValue, bool>? valueEqualityComparer = null,
        Func<TSrcKey, TSrcValue, TDstKey>? keyCreator = null,
        Func<TSrcKey, TSrcValue, TDstValue>? valueCreator = null,
        Action<TDstKey, TDstValue>? valueDestroyer = null, 
        Action<TSrcKey, TSrcValue, TDstKey, TDstValue>? valueMapper = null,
        Action<TDstValue>? valueCreatedAction = null, Action<TDstValue, TDstValue>? valueReplacedAction = null,
        Action<TDstValue>? valueMappedAction = null, 
        Action<TDstValue>? valueDestroyedAction = null)
    {        
        if (keyEqualityComparer == null)
        {
            keyEqualityComparer = (srcKey, dstKey) => Equals(srcKey, dstKey);
        }
        
        if (valueEqualityComparer == null)
        {
            valueEqualityComparer = (srcKey, srcValue, dstValue) => Equals(srcValue, dstValue);
        }
        
        if (keyCreator == null)
        {
            if (!typeof(TDstKey).IsAssignableFrom(typeof(TSrcKey)))
            {
                throw new ArgumentNullException(nameof(keyCreator), $"Can not automatically create {typeof(TDstKey)} from {typeof(TSrcKey)}");
            }
            
            keyCreator = (srcKey, srcValue) => (TDstKey)(object)srcKey!;
        }
        
        if (valueCreator == null)
        {
            if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
            {
                throw new ArgumentNullException(nameof(valueCreator), $"Can not automatically create {typeof(TDstValue)} from {typeof(TSrcValue)}");
            }
            
            valueCreator = (srcKey, srcValue) => (TDstValue)(object)srcValue!;
        }
        
        bool hasMadeChanges = false;

        // Delete nonexistent entries
        foreach (TDstKey key in dstDict.Keys.Where(dk => srcDict.Keys.All(sk => !keyEqualityComparer(sk, dk))).ToList())
        {
            TDstValue item = dstDict[key];
            dstDict.Remove(key);
            valueDestroyer?.Invoke(key, item);
            valueDestroyedAction?.Invoke(item);
            hasMadeChanges = true;
        }

        foreach (TSrcKey srcKey in srcDict.Keys)
        {
            TSrcValue srcValue = srcDict[srcKey];
            // The default! placeholder is read only after keyFound has been set to true.
            TDstKey dstKey = default!;
            bool keyFound = false;
            // Find existing item
            foreach (TDstKey key in dstDict.Keys)
            {
                if (keyEqualityComparer(srcKey, key))
                {
                    dstKey = key;
                    keyFound = true;
                    break;
                }
            }
            
            TDstValue dstValue;
            if (keyFound)
            {
                TDstValue oldValue;
                dstValue = oldValue = dstDict[dstKey];
                if (!valueEqualityComparer(srcKey, srcValue, dstValue))
                {
                    dstValue = valueCreator(srcKey, srcValue);
                    valueCreatedAction?.Invoke(dstValue);
                    valueMapper?.Invoke(srcKey, srcValue, dstKey, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                    dstDict[dstKey] = dstValue;
                    valueReplacedAction?.Invoke(oldValue, dstValue);
                    hasMadeChanges = true;
                }
                else
                {
                    valueMapper?.Invoke(srcKey, srcValue, dstKey, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                }
            }
            else
            {
                dstKey = keyCreator(srcKey, srcValue);
                dstValue = valueCreator(srcKey, srcValue);
                valueCreatedAction?.Invoke(dstValue);
                valueMapper?.Invoke(srcKey, srcValue, dstKey, dstValue);
                // The key comes from keyCreator, and the indexer assignment overwrites any value
                // already stored under that key.
                dstDict[dstKey] = dstValue;
                hasMadeChanges = true;
            }
        }

        return hasMadeChanges;
    }

    

    /// <summary>
    /// Keys are looked up through the collection's Dictionary, but removal goes through RemoveByKey
    /// and insertion through Add or AddOrReplace. Those calls receive only the value, not the
    /// source key. Unlike the IDictionary overloads, the callbacks here receive only values.
    /// </summary>
    public static bool SynchronizeWith<TKey, TSrcValue, TDstValue>(this IHashedCollection<TKey, TDstValue> dstCollection,
        IReadOnlyDictionary<TKey, TSrcValue> srcDict,
        Func<TSrcValue, TDstValue, bool>? valueEqualityComparer = null,
        Func<TSrcValue, TDstValue>? valueCreator = null,
        Action<TDstValue>? valueDestroyer = null, Action<TSrcValue, TDstValue>? valueMapper = null,
        Action<TDstValue>? valueCreatedAction = null, Action<TDstValue, TDstValue>? valueReplacedAction = null,
        Action<TDstValue>? valueMappedAction = null, Action<TDstValue>? valueDestroyedAction = null)
    {
        if (valueEqualityComparer == null)
        {
            valueEqualityComparer = (srcValue, dstValue) => Equals(srcValue, dstValue);
        }

        if (valueCreator == null)
        {
            if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
            {
                throw new ArgumentNullException(nameof(valueCreator));
            }
            
            valueCreator = srcValue => (TDstValue)(object)srcValue!;
        }
        
        var hasChanges = false;

        // Delete nonexistent entries
        foreach (TKey key in dstCollection.Dictionary.Keys.Where(dk => !srcDict.ContainsKey(dk)).ToList())
        {
            TDstValue item = dstCollection.Dictionary[key];
            dstCollection.RemoveByKey(key);
            valueDestroyer?.Invoke(item);
            valueDestroyedAction?.Invoke(item);
            hasChanges = true;
        }

        foreach (TKey key in srcDict.Keys)
        {
            TSrcValue srcValue = srcDict[key];
            TDstValue dstValue;
            if (dstCollection.Dictionary.TryGetValue(key, out TDstValue? existingItem))
            {
                dstValue = existingItem;
                if (!valueEqualityComparer(srcValue, dstValue))
                {
                    dstValue = valueCreator(srcValue);
                    valueCreatedAction?.Invoke(dstValue);
                    valueMapper?.Invoke(srcValue, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                    // The source key is not passed, so AddOrReplace is given only the new value.
                    dstCollection.AddOrReplace(dstValue);
                    valueReplacedAction?.Invoke(existingItem, dstValue);
                    hasChanges = true;
                }
                else
                {
                    valueMapper?.Invoke(srcValue, dstValue);
                    valueMappedAction?.Invoke(dstValue);
                }
            }
            else
            {
                dstValue = valueCreator(srcValue);
                valueCreatedAction?.Invoke(dstValue);
                valueMapper?.Invoke(srcValue, dstValue);
                valueMappedAction?.Invoke(dstValue);
                dstCollection.Add(dstValue);
                hasChanges = true;
            }
        }

        return hasChanges;
    }

    /// <summary>
    /// ReadOnlyDictionary wraps the dictionary instead of copying it, so later changes to the
    /// source show through the returned view.
    /// </summary>
    public static IReadOnlyDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
    {
        return new System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>(dictionary);
    }

    /// <summary>
    /// The constraint TInternal : TExternal lets each stored element be presented as its base type
    /// TExternal.
    /// </summary>
    public static ICollection<TExternal> AsGeneralizedCollection<TInternal, TExternal>(this ICollection<TInternal> collection) where TInternal : TExternal
    {
        return new GeneralizedCollectionAdapter<TInternal, TExternal>(collection);
    }

    /// <summary>
    /// The reverse constraint, TExternal : TInternal, presents elements as the more derived type
    /// TExternal.
    /// </summary>
    public static ICollection<TExternal> AsDerivedCollection<TInternal, TExternal>(this ICollection<TInternal> collection) where TExternal : TInternal
    {
        return new DerivedCollectionAdapter<TInternal, TExternal>(collection);
    }

    public static IReadOnlyCollection<TExternal> AsGeneralizedReadOnlyCollection<TInternal, TExternal>(this IReadOnlyCollection<TInternal> collection) where TInternal : TExternal
    {
        return new GeneralizedReadOnlyCollectionAdapter<TInternal, TExternal>(collection);
    }

    public static IReadOnlyCollection<TExternal> AsDerivedReadOnlyCollection<TInternal, TExternal>(this IReadOnlyCollection<TInternal> collection) where TExternal : TInternal
    {
        return new DerivedReadOnlyCollectionAdapter<TInternal, TExternal>(collection);
    }

    public static IDictionary<TKey, TExternal> AsGeneralizedDictionary<TKey, TInternal, TExternal>(this IDictionary<TKey, TInternal> dictionary) where TInternal : TExternal
    {
        return new GeneralizedDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
    }

    public static IDictionary<TKey, TExternal> AsDerivedDictionary<TKey, TInternal, TExternal>(this IDictionary<TKey, TInternal> dictionary) where TExternal : TInternal
    {
        return new DerivedDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
    }

    public static IReadOnlyDictionary<TKey, TExternal> AsGeneralizedReadOnlyDictionary<TKey, TInternal, TExternal>(this IReadOnlyDictionary<TKey, TInternal> dictionary) where TInternal : TExternal
    {
        return new GeneralizedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
    }

    public static IReadOnlyDictionary<TKey, TExternal> AsDerivedReadOnlyDictionary<TKey, TInternal, TExternal>(this IReadOnlyDictionary<TKey, TInternal> dictionary) where TExternal : TInternal
    {
        return new DerivedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
    }
}
