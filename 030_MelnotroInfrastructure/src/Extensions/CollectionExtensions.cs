using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Collections;

// ReSharper disable InconsistentNaming

namespace Melnotro.Infrastructure.Extensions
{
    /// <summary>
    /// Extension methods over collections. The Synchronize methods change the destination in place
    /// and report through their return value whether its contents or order changed.
    /// </summary>
    public static class CollectionExtensions
    {
        #region Mimic Dictionary

        public static TValue GetOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            TValue value;
            // A null key returns defaultValue without calling TryGetValue, which on
            // Dictionary<TKey,TValue> would throw ArgumentNullException. For value-type keys this
            // test is always true.
            if (key != null && dictionary.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }

        #endregion



        #region IEnumerable/ICollection

        /// <summary>
        /// Enumerates all items in the collection applying the specified action
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection to enumerate</param>
        /// <param name="func">The func applied on every item</param>
        public static void ForEach<TItem>(this IEnumerable<TItem> collection, Action<TItem> func)
        {
            // Unlike ForEachAsync, there is no null check, so a null collection throws
            // NullReferenceException.
            foreach (var item in collection)
            {
                func(item);
            }
        }
        public static async Task ForEachAsync<TItem>(this IEnumerable<TItem> collection, Func<TItem, Task> func)
        {
            // A null collection is treated as empty. Items are awaited one after another, never in
            // parallel.
            if (collection == null)
            {
                return;
            }

            foreach (var item in collection)
            {
                await func(item);
            }
        }

        /// <summary>
        /// Enumerates all items in the collection applying the specified action with a zero-based index
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection to enumerate</param>
        /// <param name="func">The func applied on every item with its associated index in the collecion</param>
        public static void ForEach<TItem>(this IEnumerable<TItem> collection, Action<TItem, int> func)
        {
            // The index counts items in enumeration order, starting at 0.
            int i = 0;
            foreach (var item in collection)
            {
                func(item, i);
                i++;
            }
        }

        /// <summary>
        /// Enumerates all items in the collection asynchronously applying the specified action with a zero-based index
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection to enumerate</param>
        /// <param name="func">The func applied on every item with its associated index in the collecion</param>
        public static async Task ForEachAsync<TItem>(this IEnumerable<TItem> collection, Func<TItem, int, Task> func)
        {
            // A null collection is treated as empty. Items are awaited one after another, and the
            // index counts from 0 in enumeration order.
            if (collection == null)
            {
                return;
            }

            int i = 0;
            foreach (var item in collection)
            {
                await func(item, i);
                i++;
            }
        }

        /// <summary>
        /// Splits the collection into segments and applies the given action on segments (also works with IList)
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection to enumerate</param>
        /// <param name="pageSize">The size of the page</param>
        /// <param name="action">The action to be applied on each page</param>
        public static void Split<TItem>(this IEnumerable<TItem> collection, int pageSize, Action<IList<TItem>> action)
        {
            // A fresh list is made for each page, so action may keep the list it receives.
            // Example: 7 items with pageSize 3 give pages of 3, 3 and 1. An empty source never
            // calls action. A negative pageSize throws from the List constructor, and zero never
            // equals Count after an Add, so all items end up in one page.
            List<TItem> list = null;
            foreach (TItem item in collection)
            {
                if (list == null)
                {
                    list = new List<TItem>(pageSize);
                }
                list.Add(item);

                if (list.Count == pageSize)
                {
                    action(list);
                    list = null;
                }
            }
            if (list != null)
            {
                action(list);
            }
        }

        /// <summary>
        /// Splits the collection into segments and applies the given asynchronous action on segments (also works with IList)
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection to enumerate</param>
        /// <param name="pageSize">The size of the page</param>
        /// <param name="action">The async action to be applied on each page</param>
        public static async Task SplitAsync<TItem>(this IEnumerable<TItem> collection, int pageSize, Func<IList<TItem>, Task> action)
        {
            // Each page is awaited before the next item is read from the source, so pages are
            // handled one at a time and in order. The page rules match Split.
            List<TItem> list = null;
            foreach (TItem item in collection)
            {
                if (list == null)
                {
                    list = new List<TItem>(pageSize);
                }
                list.Add(item);

                if (list.Count == pageSize)
                {
                    await action(list);
                    list = null;
                }
            }
            if (list != null)
            {
                await action(list);
            }
        }

        public static int IndexOf<TItem>(this TItem[] array, TItem item)
        {
            for (int i = 0; i < array.Length; i++)
            {
                // Object.Equals allows null on either side and otherwise uses the element's Equals
                // override.
                if (Object.Equals(array[i], item))
                {
                    return i;
                }
            }
            return -1;
        }

        public static int FirstIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, bool> condition)
        {
            // Returns -1 for an empty sequence or when nothing matches; stops at the first match.
            int index = 0;
            foreach (var item in items)
            {
                if (condition(item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
        public static int FirstIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, int, bool> condition)
        {
            // Returns -1 for an empty sequence or when nothing matches; the condition also gets
            // the zero-based position.
            int index = 0;
            foreach (var item in items)
            {
                if (condition(item, index))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        public static int LastIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, bool> condition)
        {
            // items is enumerated twice, once by Count and once by Reverse, so it must yield the
            // same items both times. Example: with 4 items and the last match at position 2, index
            // starts at 3 and is 2 at the match.
            int index = items.Count() - 1;
            foreach (var item in items.Reverse())
            {
                if (condition(item))
                {
                    return index;
                }
                index--;
            }
            return -1;
        }
        public static int LastIndexWhere<TItem>(this IEnumerable<TItem> items, Func<TItem, int, bool> condition)
        {
            // Same double enumeration as the overload above; the condition gets the position
            // counted from the front.
            int index = items.Count() - 1;
            foreach (var item in items.Reverse())
            {
                if (condition(item, index))
                {
                    return index;
                }
                index--;
            }
            return -1;
        }

        /// <summary>
        /// Adds multiple items to collection
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection</param>
        /// <param name="items">The items to add</param>
        public static void AddRange<TItem>(this ICollection<TItem> collection, IEnumerable<TItem> items)
        {
            foreach (var item in items)
            {
                // Items are added one by one, so a failing Add leaves the earlier items in place.
                collection.Add(item);
            }
        }

        public static void AddOrReplaceRange<TKey, TItem>(this IHashedCollection<TKey, TItem> collection, IEnumerable<TItem> items)
        {
            foreach (var item in items)
            {
                collection.AddOrReplace(item);
            }
        }

        /// <summary>
        /// Removes multiple items from collection
        /// </summary>
        /// <typeparam name="TItem">The type of the item</typeparam>
        /// <param name="collection">The collection</param>
        /// <param name="items">The items to remove</param>
        public static void RemoveRange<TItem>(this ICollection<TItem> collection, IEnumerable<TItem> items)
        {
            // Items that are not present are skipped, since Remove then returns false. For equal
            // duplicates, each call removes one occurrence.
            foreach (var item in items)
            {
                collection.Remove(item);
            }
        }

        public static void RemoveAll<TItem>(this ICollection<TItem> collection, Func<TItem, bool> condition)
        {
            // ToList takes a snapshot first, because removing from the collection while
            // enumerating it throws InvalidOperationException for the standard collections.
            foreach (var item in collection.Where(condition).ToList())
            {
                collection.Remove(item);
            }
        }

        #endregion



        
        #region List

        /// <summary>
        /// List sync method for removing old items from [dstList] based on some rule, and adding new items from [srcItems] to [dstList], keeping the list ordering
        /// </summary>
        /// <param name="dstList"></param>
        /// <param name="srcItems"></param>
        /// <param name="itemEqualityComparer"></param>
        /// <param name="itemCreator"></param>
        /// <param name="itemDestroyer"></param>
        /// <param name="itemMapper"></param>
        /// <param name="itemCreatedAction"></param>
        /// <param name="itemMappedAction"></param>
        /// <param name="itemDestroyedAction"></param>
        public static bool SynchronizeWith(this IList dstList, IEnumerable srcItems,
            Func<object, object, bool> itemEqualityComparer = null,
            Func<object, object> itemCreator = null,
            Action<object> itemDestroyer = null,
            Action<object, object> itemMapper = null,
            Action<object> itemCreatedAction = null,
            Action<object> itemMappedAction = null,
            Action<object> itemDestroyedAction = null)
        {
            // Three passes. Pass 1 drops every dst item that no src item matches. Pass 2 walks src
            // in order, and for each position it moves, maps or creates the dst item. Pass 3 trims
            // whatever is left past the last src position. Example: dst [A,B,C] and src [C,A,D].
            // Pass 1 removes B, giving [A,C]. Pass 2 moves C to slot 0, maps A in place at slot 1,
            // and creates D at slot 2. Pass 3 finds Count 3 equal to i 3 and does nothing. The
            // result is true only if an item was removed, moved or created; mapping an item that
            // is already in place leaves it false.
            if (itemEqualityComparer == null)
            {
                itemEqualityComparer = (srcItem, dstItem) => Object.Equals(srcItem, dstItem);
            }
            if (itemCreator == null)
            {
                // With no creator, the src object itself is inserted, with no type check, since
                // both sides are object.
                itemCreator = srcItem => srcItem;
            }

            bool listChanged = false;
            int i = 0;

            // pass1: destroy old items
            for (i = 0; i < dstList.Count; i++)
            {
                // An item is kept if any src item matches it. srcItems is enumerated again for
                // every dst item, so it must yield the same items each time. A null srcItems
                // removes every dst item here. Cast is needed because the non-generic IEnumerable
                // has no All.
                if (srcItems != null && !srcItems.Cast<object>().All(x => !itemEqualityComparer(x, dstList[i])))
                {
                    continue;
                }

                var oldItem = dstList[i];

                // The item is removed before the callbacks run, so they see the list without it.
                dstList.RemoveAt(i);
                if (itemDestroyer != null)
                {
                    itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(oldItem);
                }

                // Step back so that the item which shifted into slot i is tested on the next turn.
                i--;
                listChanged = true;
            }

            // pass2: add new items (also keep ordering)
            i = 0;
            if (srcItems != null)
            {
                foreach (var srcItem in srcItems)
                {
                    // Slots before i already hold the items for earlier src items, so the search
                    // starts at i. If src holds two equal items and dst holds only one, the second
                    // search finds nothing and a new item is created.
                    int dstIndex = i;
                    for ( ; dstIndex < dstList.Count; dstIndex++)
                    {
                        if (itemEqualityComparer(srcItem, dstList[dstIndex]))
                        {
                            break;
                        }
                    }
                    if (dstIndex < dstList.Count)
                    {
                        var dstItem = dstList[dstIndex];
                        // A move removes the item and then inserts it at i, so the items between i
                        // and dstIndex shift right by one. The mapper and the mapped action run
                        // while the item is out of the list.
                        if (dstIndex > i)
                        {
                            dstList.RemoveAt(dstIndex);

                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem);
                            }

                            dstList.Insert(i, dstItem);

                            listChanged = true;
                        }
                        else
                        {
                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem);
                            }
                        }
                    }
                    else
                    {
                        // Order for a new item: create, created action, mapper, mapped action,
                        // then insert at i.
                        var dstItem = itemCreator(srcItem);

                        if (itemCreatedAction != null)
                        {
                            itemCreatedAction(dstItem);
                        }
                        if (itemMapper != null)
                        {
                            itemMapper(srcItem, dstItem);
                        }
                        if (itemMappedAction != null)
                        {
                            itemMappedAction(dstItem);
                        }

                        dstList.Insert(i, dstItem);

                        listChanged = true;
                    }

                    i++;
                }
            }

            // pass3: destroy outstanding old items
            while (dstList.Count > i)
            {
                // Leftovers are dst items that matched some src item in pass 1 but were not
                // claimed in pass 2. Example: dst [A,A] with src [A] keeps both in pass 1, claims
                // the first in pass 2, and removes the second here. Removal runs from the end so
                // the remaining indices stay valid.
                var oldItem = dstList[dstList.Count - 1];

                dstList.RemoveAt(dstList.Count - 1);
                if (itemDestroyer != null)
                {
                    itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(oldItem);
                }

                listChanged = true;
            }

            return listChanged;
        }

        /// <summary>
        /// List sync method for removing old items from [dstList] based on some rule, and adding new items from [srcItems] to [dstList], keeping the list ordering
        /// </summary>
        /// <param name="dstList"></param>
        /// <param name="srcItems"></param>
        /// <param name="itemEqualityComparer"></param>
        /// <param name="itemCreator"></param>
        /// <param name="itemDestroyer"></param>
        /// <param name="itemMapper"></param>
        /// <param name="itemCreatedAction"></param>
        /// <param name="itemMappedAction"></param>
        /// <param name="itemDestroyedAction"></param>
        public static bool SynchronizeWith<TSrcItem, TDstItem>(this IList<TDstItem> dstList, IEnumerable<TSrcItem> srcItems,
            Func<TSrcItem, TDstItem, bool> itemEqualityComparer = null,
            Func<TSrcItem, TDstItem> itemCreator = null,
            Action<TDstItem> itemDestroyer = null,
            Action<TSrcItem, TDstItem> itemMapper = null,
            Action<TDstItem> itemCreatedAction = null,
            Action<TDstItem> itemMappedAction = null,
            Action<TDstItem> itemDestroyedAction = null)
        {
            // Same three passes as the non-generic overload, and the same worked example applies.
            if (itemEqualityComparer == null)
            {
                itemEqualityComparer = (srcItem, dstItem) => Object.Equals(srcItem, dstItem);
            }
            if (itemCreator == null)
            {
                // Without a creator, the src item is inserted as is, which needs TSrcItem to
                // convert to TDstItem. This check runs before dstList is touched, so a throw
                // leaves the list unchanged.
                if (!typeof(TDstItem).IsAssignableFrom(typeof(TSrcItem)))
                {
                    throw new ArgumentNullException("itemCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstItem), typeof(TSrcItem)));
                }
                // The cast goes through object because C# does not allow a direct cast between
                // unrelated type parameters; the check above makes it valid.
                itemCreator = srcItem => (TDstItem)(object)srcItem;
            }

            bool listChanged = false;
            int i = 0;

            // pass1: destroy old items
            for (i = 0; i < dstList.Count; i++)
            {
                // Kept when any src item matches. srcItems is enumerated once per dst item here.
                if (srcItems != null && !srcItems.All(x => !itemEqualityComparer(x, dstList[i])))
                {
                    continue;
                }

                var oldItem = dstList[i];

                dstList.RemoveAt(i);
                if (itemDestroyer != null)
                {
                    itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(oldItem);
                }

                i--;
                listChanged = true;
            }

            // pass2: add new items (also keep ordering)
            i = 0;
            if (srcItems != null)
            {
                foreach (var srcItem in srcItems)
                {
                    int dstIndex = i;
                    for ( ; dstIndex < dstList.Count; dstIndex++)
                    {
                        if (itemEqualityComparer(srcItem, dstList[dstIndex]))
                        {
                            break;
                        }
                    }
                    if (dstIndex < dstList.Count)
                    {
                        var dstItem = dstList[dstIndex];
                        if (dstIndex > i)
                        {
                            dstList.RemoveAt(dstIndex);
                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem);
                            }
                            dstList.Insert(i, dstItem);

                            listChanged = true;
                        }
                        else
                        {
                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem);
                            }
                        }
                    }
                    else
                    {
                        var dstItem = itemCreator(srcItem);

                        if (itemCreatedAction != null)
                        {
                            itemCreatedAction(dstItem);
                        }
                        if (itemMapper != null)
                        {
                            itemMapper(srcItem, dstItem);
                        }
                        if (itemMappedAction != null)
                        {
                            itemMappedAction(dstItem);
                        }
                        dstList.Insert(i, dstItem);

                        listChanged = true;
                    }

                    i++;
                }
            }

            // pass3: destroy outstanding old items
            while (dstList.Count > i)
            {
                var oldItem = dstList[dstList.Count - 1];

                dstList.RemoveAt(dstList.Count - 1);
                if (itemDestroyer != null)
                {
                    itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(oldItem);
                }

                listChanged = true;
            }

            return listChanged;
        }

        /// <summary>
        /// List sync method for removing old items from [dstList] based on some rule, and adding new items from [srcItems] to [dstList], keeping the list ordering
        /// </summary>
        /// <param name="dstList"></param>
        /// <param name="srcItems"></param>
        /// <param name="itemEqualityComparer"></param>
        /// <param name="itemCreator"></param>
        /// <param name="itemDestroyer"></param>
        /// <param name="itemMapper"></param>
        /// <param name="itemCreatedAction"></param>
        /// <param name="itemMappedAction"></param>
        /// <param name="itemDestroyedAction"></param>
        public static async Task<bool> SynchronizeWithAsync<TSrcItem, TDstItem>(this IList<TDstItem> dstList, IEnumerable<TSrcItem> srcItems,
            Func<TSrcItem, TDstItem, bool> itemEqualityComparer = null,
            Func<TSrcItem, Task<TDstItem>> itemCreator = null,
            Func<TDstItem, Task> itemDestroyer = null,
            Func<TSrcItem, TDstItem, Task> itemMapper = null,
            Func<TDstItem, Task> itemCreatedAction = null,
            Func<TDstItem, Task> itemMappedAction = null,
            Func<TDstItem, Task> itemDestroyedAction = null)
        {
            // Same passes as the synchronous overload. Each callback is awaited before the next
            // step, so callbacks never run side by side. In the move branch the item stays out of
            // dstList while the mapper and mapped action are awaited.
            if (itemEqualityComparer == null)
            {
                itemEqualityComparer = (srcItem, e) => Object.Equals(srcItem, e);
            }
            if (itemCreator == null)
            {
                if (!typeof(TDstItem).IsAssignableFrom(typeof(TSrcItem)))
                {
                    throw new ArgumentNullException("itemCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstItem), typeof(TSrcItem)));
                }
                // Task.FromResult wraps the plain cast so that the default creator fits the async
                // signature.
                itemCreator = srcItem => Task.FromResult((TDstItem)(object)srcItem);
            }

            bool listChanged = false;
            int i = 0;

            // pass1: destroy old items
            for (i = 0; i < dstList.Count; i++)
            {
                // Kept when any src item matches. srcItems is enumerated once per dst item here.
                if (srcItems != null && !srcItems.All(x => !itemEqualityComparer(x, dstList[i])))
                {
                    continue;
                }

                var oldItem = dstList[i];

                dstList.RemoveAt(i);
                if (itemDestroyer != null)
                {
                    await itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    await itemDestroyedAction(oldItem);
                }

                i--;
                listChanged = true;
            }

            // pass2: add new items (also keep ordering)
            i = 0;
            if (srcItems != null)
            {
                foreach (var srcItem in srcItems)
                {
                    int dstIndex = i;
                    for ( ; dstIndex < dstList.Count; dstIndex++)
                    {
                        if (itemEqualityComparer(srcItem, dstList[dstIndex]))
                        {
                            break;
                        }
                    }
                    if (dstIndex < dstList.Count)
                    {
                        var dstItem = dstList[dstIndex];
                        if (dstIndex > i)
                        {
                            dstList.RemoveAt(dstIndex);
                            if (itemMapper != null)
                            {
                                await itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                await itemMappedAction(dstItem);
                            }
                            dstList.Insert(i, dstItem);

                            listChanged = true;
                        }
                        else
                        {
                            if (itemMapper != null)
                            {
                                await itemMapper(srcItem, dstItem);
                            }
                            if (itemMappedAction != null)
                            {
                                await itemMappedAction(dstItem);
                            }
                        }
                    }
                    else
                    {
                        var dstItem = await itemCreator(srcItem);

                        if (itemCreatedAction != null)
                        {
                            await itemCreatedAction(dstItem);
                        }
                        if (itemMapper != null)
                        {
                            await itemMapper(srcItem, dstItem);
                        }
                        if (itemMappedAction != null)
                        {
                            await itemMappedAction(dstItem);
                        }
                        dstList.Insert(i, dstItem);

                        listChanged = true;
                    }

                    i++;
                }
            }

            // pass3: destroy outstanding old items
            while (dstList.Count > i)
            {
                var oldItem = dstList[dstList.Count - 1];

                dstList.RemoveAt(dstList.Count - 1);
                if (itemDestroyer != null)
                {
                    await itemDestroyer(oldItem);
                }
                if (itemDestroyedAction != null)
                {
                    await itemDestroyedAction(oldItem);
                }

                listChanged = true;
            }

            return listChanged;
        }

        /// <summary>
        /// For each dest item, find the corresponding src item to update (via itemEqualityComparer), if no match, delete the dest item.
        /// For each src item, (also with index), find the corresponding dest item to update (via itemEqualityComparer), if no match, create a new dest item and update it.
        /// </summary>
        /// <param name="dstList"></param>
        /// <param name="srcItems"></param>
        /// <param name="itemEqualityComparer"></param>
        /// <param name="itemCreator"></param>
        /// <param name="itemDestroyer"></param>
        /// <param name="itemMapper"></param>
        /// <param name="itemCreatedAction"></param>
        /// <param name="itemMappedAction"></param>
        /// <param name="itemDestroyedAction"></param>
        public static bool SynchronizeIndexedWith<TSrcItem, TDstItem>(this IList<TDstItem> dstList, IEnumerable<TSrcItem> srcItems,
            Func<TSrcItem, int, TDstItem, int, bool> itemEqualityComparer = null,
            Func<TSrcItem, int, TDstItem> itemCreator = null,
            Action<TDstItem, int> itemDestroyer = null,
            Action<TSrcItem, TDstItem, int> itemMapper = null,
            Action<TDstItem, int> itemCreatedAction = null,
            Action<TDstItem, int> itemMappedAction = null,
            Action<TDstItem, int> itemDestroyedAction = null)
        {
            // Same three passes, but the comparer and the callbacks also receive positions. The
            // default comparer ignores both indices.
            if (itemEqualityComparer == null)
            {
                itemEqualityComparer = (srcItem, srcIndex, dstItem, dstIndex) => Object.Equals(srcItem, dstItem);
            }
            if (itemCreator == null)
            {
                if (!typeof(TDstItem).IsAssignableFrom(typeof(TSrcItem)))
                {
                    throw new ArgumentNullException("itemCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstItem), typeof(TSrcItem)));
                }
                itemCreator = (srcItem, index) => (TDstItem)(object)srcItem;
            }

            bool listChanged = false;
            int i = 0;

            // This is lazy: Select runs again for every dst item in pass 1, so the src indices
            // restart at 0 each time. A null srcItems becomes empty here, but pass 1 still tests
            // srcItems for null itself.
            var srcItemsIndexed = (srcItems ?? Enumerable.Empty<TSrcItem>()).Select((x, xi) => new { Item = x, Index = xi });

            // pass1: destroy old items
            for (i = 0; i < dstList.Count; i++)
            {
                // The dst index i is the slot the item holds now, after earlier removals shifted
                // it. With dst [X,A] and X removed, A is compared at index 0.
                if (srcItems != null && !srcItemsIndexed.All(x => !itemEqualityComparer(x.Item, x.Index, dstList[i], i)))
                {
                    continue;
                }

                var oldItem = dstList[i];

                dstList.RemoveAt(i);
                if (itemDestroyer != null)
                {
                    // i is still the slot the removed item held, since i-- runs only after the
                    // callbacks.
                    itemDestroyer(oldItem, i);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(oldItem, i);
                }

                i--;
                listChanged = true;
            }

            // pass2: add new items (also keep ordering)
            i = 0;
            if (srcItems != null)
            {
                foreach (var srcItem in srcItems)
                {
                    int dstIndex = i;
                    for ( ; dstIndex < dstList.Count; dstIndex++)
                    {
                        // i serves as both the src index and the target dst slot, because pass 2
                        // fills dst slot i from src item i.
                        if (itemEqualityComparer(srcItem, i, dstList[dstIndex], dstIndex))
                        {
                            break;
                        }
                    }
                    if (dstIndex < dstList.Count)
                    {
                        var dstItem = dstList[dstIndex];
                        if (dstIndex > i)
                        {
                            dstList.RemoveAt(dstIndex);
                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem, i);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem, i);
                            }
                            dstList.Insert(i, dstItem);
                            listChanged = true;
                        }
                        else
                        {
                            if (itemMapper != null)
                            {
                                itemMapper(srcItem, dstItem, i);
                            }
                            if (itemMappedAction != null)
                            {
                                itemMappedAction(dstItem, i);
                            }
                        }
                    }
                    else
                    {
                        var dstItem = itemCreator(srcItem, i);

                        if (itemCreatedAction != null)
                        {
                            itemCreatedAction(dstItem, i);
                        }
                        if (itemMapper != null)
                        {
                            itemMapper(srcItem, dstItem, i);
                        }
                        if (itemMappedAction != null)
                        {
                            itemMappedAction(dstItem, i);
                        }
                        dstList.Insert(i, dstItem);

                        listChanged = true;
                    }

                    i++;
                }
            }

            // pass3: destroy outstanding old items
            while (dstList.Count > i)
            {
                // The index is taken before removal, so the callbacks get the last slot the item
                // held.
                var indexedItem = new { Item = dstList[dstList.Count - 1], Index = dstList.Count - 1 };

                dstList.RemoveAt(dstList.Count - 1);
                if (itemDestroyer != null)
                {
                    itemDestroyer(indexedItem.Item, indexedItem.Index);
                }
                if (itemDestroyedAction != null)
                {
                    itemDestroyedAction(indexedItem.Item, indexedItem.Index);
                }

                listChanged = true;
            }

            return listChanged;
        }

        #endregion



        #region Non-List

        /// <summary>
        /// For each dest item, find the corresponding src item to update (via key), if no match, delete the dest item.
        /// For each src item, find the corresponding dest item to update (via key), if no match, create a new dest item and update it.
        /// </summary>
        /// <param name="dstDict"></param>
        /// <param name="srcDict"></param>
        /// <param name="valueEqualityComparer"></param>
        /// <param name="valueCreator"></param>
        /// <param name="valueDestroyer"></param>
        /// <param name="valueMapper"></param>
        /// <param name="valueCreatedAction"></param>
        /// <param name="valueReplacedAction"></param>
        /// <param name="valueMappedAction"></param>
        /// <param name="valueDestroyedAction"></param>
        public static bool SynchronizeWith<TKey, TSrcValue, TDstValue>(this IDictionary<TKey, TDstValue> dstDict, IReadOnlyDictionary<TKey, TSrcValue> srcDict,
            Func<TKey, TSrcValue, TDstValue, bool> valueEqualityComparer = null,
            Func<TKey, TSrcValue, TDstValue> valueCreator = null,
            Action<TKey, TDstValue> valueDestroyer = null,
            Action<TKey, TSrcValue, TDstValue> valueMapper = null,
            Action<TDstValue> valueCreatedAction = null,
            Action<TDstValue, TDstValue> valueReplacedAction = null,
            Action<TDstValue> valueMappedAction = null,
            Action<TDstValue> valueDestroyedAction = null)
        {
            // Keys match exactly through the dictionary, and values decide whether an entry is
            // kept and mapped or replaced. srcDict must not be null.
            if (valueEqualityComparer == null)
            {
                valueEqualityComparer = (srcKey, srcValue, dstValue) => Object.Equals(srcValue, dstValue);
            }
            if (valueCreator == null)
            {
                if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
                {
                    throw new ArgumentNullException("valueCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstValue), typeof(TSrcValue)));
                }
                valueCreator = (srcKey, srcValue) => (TDstValue)(object)srcValue;
            }

            // The keys to remove are collected with ToList before any removal, because changing
            // dstDict while enumerating its Keys throws InvalidOperationException.
            bool dictChanged = false;

            // destroy old items
            foreach (var key in dstDict.Keys.Where(dk => !srcDict.ContainsKey(dk)).ToList())
            {
                var oldValue = dstDict[key];
                dstDict.Remove(key);
                if (valueDestroyer != null)
                {
                    valueDestroyer(key, oldValue);
                }
                if (valueDestroyedAction != null)
                {
                    valueDestroyedAction(oldValue);
                }
                dictChanged = true;
            }

            // add new items
            foreach (var srcKey in srcDict.Keys)
            {
                var srcValue = srcDict[srcKey];

                TDstValue dstValue;
                if (dstDict.TryGetValue(srcKey, out dstValue))
                {
                    var oldDstValue = dstValue;
                    // Unequal values are not mapped into the old dst value. Instead a new one is
                    // created, mapped and stored. The old value goes to valueReplacedAction but
                    // not to valueDestroyer.
                    if (!valueEqualityComparer(srcKey, srcValue, dstValue))
                    {
                        dstValue = valueCreator(srcKey, srcValue);

                        if (valueCreatedAction != null)
                        {
                            valueCreatedAction(dstValue);
                        }
                        if (valueMapper != null)
                        {
                            valueMapper(srcKey, srcValue, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }

                        dstDict[srcKey] = dstValue;

                        // This runs after the store, so dstDict already holds the new value when
                        // the action sees it.
                        if (valueReplacedAction != null)
                        {
                            valueReplacedAction(oldDstValue, dstValue);
                        }
                        dictChanged = true;
                    }
                    else
                    {
                        if (valueMapper != null)
                        {
                            valueMapper(srcKey, srcValue, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }
                    }
                }
                else
                {
                    // For a new key, only valueCreatedAction and valueMapper run before the value
                    // is stored.
                    dstValue = valueCreator(srcKey, srcValue);

                    if (valueCreatedAction != null)
                    {
                        valueCreatedAction(dstValue);
                    }
                    if (valueMapper != null)
                    {
                        valueMapper(srcKey, srcValue, dstValue);
                    }

                    dstDict[srcKey] = dstValue;

                    dictChanged = true;
                }
            }

            return dictChanged;
        }

        /// <summary>
        /// For each dest item, find the corresponding src item to update (via key, which is not necessary to have the same type as dest key), if no match, delete the dest item.
        /// For each src item, find the corresponding dest item to update (via key, which is not necessary to have the same type as dest key), if no match, create a new dest item and update it.
        /// </summary>
        /// <param name="dstDict"></param>
        /// <param name="srcDict"></param>
        /// <param name="keyEqualityComparer"></param>
        /// <param name="valueEqualityComparer"></param>
        /// <param name="keyCreator"></param>
        /// <param name="valueCreator"></param>
        /// <param name="valueDestroyer"></param>
        /// <param name="valueMapper"></param>
        /// <param name="valueCreatedAction"></param>
        /// <param name="valueReplacedAction"></param>
        /// <param name="valueMappedAction"></param>
        /// <param name="valueDestroyedAction"></param>
        public static bool SynchronizeWithEx<TSrcKey, TSrcValue, TDstKey, TDstValue>(this IDictionary<TDstKey, TDstValue> dstDict, IReadOnlyDictionary<TSrcKey, TSrcValue> srcDict,
            Func<TSrcKey, TDstKey, bool> keyEqualityComparer = null,
            Func<TSrcKey, TSrcValue, TDstValue, bool> valueEqualityComparer = null,
            Func<TSrcKey, TSrcValue, TDstKey> keyCreator = null,
            Func<TSrcKey, TSrcValue, TDstValue> valueCreator = null,
            Action<TDstKey, TDstValue> valueDestroyer = null,
            Action<TSrcKey, TSrcValue, TDstKey, TDstValue> valueMapper = null,
            Action<TDstValue> valueCreatedAction = null,
            Action<TDstValue, TDstValue> valueReplacedAction = null,
            Action<TDstValue> valueMappedAction = null,
            Action<TDstValue> valueDestroyedAction = null)
        {
            // Keys of different types are matched with keyEqualityComparer by linear scan. Each
            // src key costs a pass over all dst keys, and the removal step costs a pass over all
            // src keys for each dst key. If several dst keys match one src key, the first in Keys
            // order is used.
            if (keyEqualityComparer == null)
            {
                keyEqualityComparer = (srcKey, dstKey) => Object.Equals(srcKey, dstKey);
            }
            if (valueEqualityComparer == null)
            {
                valueEqualityComparer = (srcKey, srcValue, dstValue) => Object.Equals(srcValue, dstValue);
            }
            if (keyCreator == null)
            {
                if (!typeof(TDstKey).IsAssignableFrom(typeof(TSrcKey)))
                {
                    throw new ArgumentNullException("keyCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstKey), typeof(TSrcKey)));
                }
                // The cast goes through object because C# does not cast directly between unrelated
                // type parameters; the check above makes it valid.
                keyCreator = (srcKey, srcValue) => (TDstKey)(object)srcKey;
            }
            if (valueCreator == null)
            {
                if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
                {
                    throw new ArgumentNullException("valueCreator", string.Format("Can not automatically create {0} from {1}", typeof(TDstValue), typeof(TSrcValue)));
                }
                // Same double cast, guarded by the check above.
                valueCreator = (srcKey, srcValue) => (TDstValue)(object)srcValue;
            }

            bool dictChanged = false;

            // destroy old items
            foreach (var dstKey in dstDict.Keys.Where(dk => srcDict.Keys.All(sk => !keyEqualityComparer(sk, dk))).ToList())
            {
                var oldDstValue = dstDict[dstKey];
                dstDict.Remove(dstKey);
                if (valueDestroyer != null)
                {
                    valueDestroyer(dstKey, oldDstValue);
                }
                if (valueDestroyedAction != null)
                {
                    valueDestroyedAction(oldDstValue);
                }
                dictChanged = true;
            }

            // add new items
            foreach (var srcKey in srcDict.Keys)
            {
                var srcValue = srcDict[srcKey];

                TDstKey dstKey = default(TDstKey);
                bool dstKeyMatch = false;
                foreach (TDstKey key in dstDict.Keys)
                {
                    if (keyEqualityComparer(srcKey, key))
                    {
                        dstKey = key;
                        dstKeyMatch = true;
                        break;
                    }
                }

                TDstValue dstValue = default(TDstValue);
                if (dstKeyMatch)
                {
                    TDstValue oldDstValue = dstValue = dstDict[dstKey];
                    if (!valueEqualityComparer(srcKey, srcValue, dstValue))
                    {
                        dstValue = valueCreator(srcKey, srcValue);

                        if (valueCreatedAction != null)
                        {
                            valueCreatedAction(dstValue);
                        }
                        if (valueMapper != null)
                        {
                            valueMapper(srcKey, srcValue, dstKey, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }

                        dstDict[dstKey] = dstValue;

                        if (valueReplacedAction != null)
                        {
                            valueReplacedAction(oldDstValue, dstValue);
                        }
                        dictChanged = true;
                    }
                    else
                    {
                        if (valueMapper != null)
                        {
                            valueMapper(srcKey, srcValue, dstKey, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }
                    }
                }
                else
                {
                    // A new dst key comes from keyCreator. The indexer store overwrites any entry
                    // already under that key rather than throwing.
                    dstKey = keyCreator(srcKey, srcValue);
                    dstValue = valueCreator(srcKey, srcValue);

                    if (valueCreatedAction != null)
                    {
                        valueCreatedAction(dstValue);
                    }
                    if (valueMapper != null)
                    {
                        valueMapper(srcKey, srcValue, dstKey, dstValue);
                    }

                    dstDict[dstKey] = dstValue;

                    dictChanged = true;
                }
            }

            return dictChanged;
        }

        /// <summary>
        /// For each dest item, find the corresponding src item to update (via key), if no match, delete the dest item.
        /// For each src item, find the corresponding dest item to update (via key), if no match, create a new dest item and update it.
        /// </summary>
        /// <param name="dstCollection"></param>
        /// <param name="srcDict"></param>
        /// <param name="valueEqualityComparer"></param>
        /// <param name="valueCreator"></param>
        /// <param name="valueDestroyer"></param>
        /// <param name="valueMapper"></param>
        /// <param name="valueCreatedAction"></param>
        /// <param name="valueReplacedAction"></param>
        /// <param name="valueMappedAction"></param>
        /// <param name="valueDestroyedAction"></param>
        public static bool SynchronizeWith<TKey, TSrcValue, TDstValue>(this IHashedCollection<TKey, TDstValue> dstCollection, IReadOnlyDictionary<TKey, TSrcValue> srcDict,
            Func<TSrcValue, TDstValue, bool> valueEqualityComparer = null,
            Func<TSrcValue, TDstValue> valueCreator = null,
            Action<TDstValue> valueDestroyer = null,
            Action<TSrcValue, TDstValue> valueMapper = null,
            Action<TDstValue> valueCreatedAction = null,
            Action<TDstValue, TDstValue> valueReplacedAction = null,
            Action<TDstValue> valueMappedAction = null,
            Action<TDstValue> valueDestroyedAction = null)
        {
            // Same flow as the dictionary overload, but entries are looked up through
            // dstCollection.Dictionary and changed through the collection's own RemoveByKey,
            // AddOrReplace and Add.
            if (valueEqualityComparer == null)
            {
                valueEqualityComparer = (srcValue, dstValue) => Object.Equals(srcValue, dstValue);
            }
            if (valueCreator == null)
            {
                if (!typeof(TDstValue).IsAssignableFrom(typeof(TSrcValue)))
                {
                    throw new ArgumentNullException("valueCreator");
                }
                valueCreator = srcValue => (TDstValue)(object)srcValue;
            }

            bool dictChanged = false;

            // destroy old items
            foreach (var key in dstCollection.Dictionary.Keys.Where(dk => !srcDict.ContainsKey(dk)).ToList())
            {
                var oldValue = dstCollection.Dictionary[key];
                dstCollection.RemoveByKey(key);
                if (valueDestroyer != null)
                {
                    valueDestroyer(oldValue);
                }
                if (valueDestroyedAction != null)
                {
                    valueDestroyedAction(oldValue);
                }
                dictChanged = true;
            }

            // add new items
            foreach (var srcKey in srcDict.Keys)
            {
                var srcValue = srcDict[srcKey];

                TDstValue dstValue;
                if (dstCollection.Dictionary.TryGetValue(srcKey, out dstValue))
                {
                    TDstValue oldDstValue = dstValue;
                    if (!valueEqualityComparer(srcValue, dstValue))
                    {
                        dstValue = valueCreator(srcValue);

                        if (valueCreatedAction != null)
                        {
                            valueCreatedAction(dstValue);
                        }
                        if (valueMapper != null)
                        {
                            valueMapper(srcValue, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }

                        // Only dstValue is passed here; srcKey does not take part in storing it.
                        dstCollection.AddOrReplace(dstValue);

                        if (valueReplacedAction != null)
                        {
                            valueReplacedAction(oldDstValue, dstValue);
                        }
                        dictChanged = true;
                    }
                    else
                    {
                        if (valueMapper != null)
                        {
                            valueMapper(srcValue, dstValue);
                        }
                        if (valueMappedAction != null)
                        {
                            valueMappedAction(dstValue);
                        }
                    }
                }
                else
                {
                    dstValue = valueCreator(srcValue);

                    if (valueCreatedAction != null)
                    {
                        valueCreatedAction(dstValue);
                    }
                    if (valueMapper != null)
                    {
                        valueMapper(srcValue, dstValue);
                    }
                    if (valueMappedAction != null)
                    {
                        valueMappedAction(dstValue);
                    }

                    // For a new value, all three callbacks run before the value is added.
                    dstCollection.Add(dstValue);

                    dictChanged = true;
                }
            }

            return dictChanged;
        }

        #endregion



        public static void ClearAndDispose<TItem>(this IList<TItem> list)
        {
            // Copy first, clear, then dispose, so the list no longer holds the items while they
            // are disposed. Only items that implement IDisposable are disposed; the others are
            // just removed. If one Dispose throws, later items are not disposed, but the list is
            // already empty.
            var oldList = list.ToList();
            list.Clear();
            foreach (var item in oldList.OfType<IDisposable>())
            {
                item.Dispose();
            }
        }

        public static void ClearAndDispose<TKey, TValue>(this IDictionary<TKey, TValue> dictionary) where TValue : IDisposable
        {
            // TValue is constrained to IDisposable, so every value is disposed. A null value
            // throws NullReferenceException after the dictionary has been cleared.
            var oldValues = dictionary.Values.ToList();
            dictionary.Clear();
            foreach (var value in oldValues)
            {
                value.Dispose();
            }
        }

        /// <summary>
        /// Move an item within a hashed list using another item as a marker
        /// </summary>
        /// <param name="list">Hashed list</param>
        /// <param name="itemToMove">Item to move</param>
        /// <param name="refKey">Reference key to use for position calculation</param>
        /// <param name="insertBefore">True to move before, false to move after</param>
        /// <typeparam name="TKey">Key type</typeparam>
        /// <typeparam name="TItem">Collection item type</typeparam>
        public static void Move<TKey, TItem>(this IHashedList<TKey, TItem> list, TItem itemToMove, TKey refKey, bool insertBefore)
        {
            // refIndex is read before the removal. Nothing moves when the item is the reference
            // itself, or when it already sits right before or right after it as asked. Examples on
            // [A,B,C,D]: A after C removes A to get [B,C,D] and inserts at 2, giving [B,C,A,D]. A
            // before C adjusts refIndex to 1 and gives [B,A,C,D]. D after A adjusts refIndex to 1
            // and gives [A,D,B,C].
            int oldIndex = list.IndexOf(itemToMove);
            int refIndex = list.IndexByKey(refKey);
            if (insertBefore && (oldIndex != refIndex) && (oldIndex != (refIndex - 1)) ||
                !insertBefore && (oldIndex != refIndex) && (oldIndex != (refIndex + 1)))
            {
                list.RemoveAt(oldIndex);
                // The insert position counts in the list after removal. A reference before the old
                // slot keeps its index, so "after" needs +1. A reference past the old slot moves
                // left by one, so "before" needs -1. The other two cases already land at refIndex.
                if (refIndex < oldIndex && !insertBefore)
                {
                    refIndex++;
                }
                else if (refIndex > oldIndex && insertBefore)
                {
                    refIndex--;
                }
                list.Insert(refIndex, itemToMove);
            }
        }

        /// <summary>
        /// Move an item within a hashed list using another item as a marker
        /// </summary>
        /// <param name="list">Hashed list</param>
        /// <param name="itemToMoveKey">Key of the item to move</param>
        /// <param name="refKey">Key of reference item</param>
        /// <param name="insertBefore">True to move before, false to move after</param>
        /// <typeparam name="TKey">Key type</typeparam>
        /// <typeparam name="TItem">Collection item type</typeparam>
        /// <returns>True if the item was moved, false otherwise</returns>
        public static bool Move<TKey, TItem>(this IHashedList<TKey, TItem> list, TKey itemToMoveKey, TKey refKey, bool insertBefore)
        {
            int oldIndex = list.IndexByKey(itemToMoveKey);
            TItem itemToMove = list[oldIndex];
            // Same position rule as the overload that takes the item. The return value tells
            // whether the list was changed.
            int refIndex = list.IndexByKey(refKey);
            if (insertBefore && (oldIndex != refIndex) && (oldIndex != (refIndex - 1)) ||
                !insertBefore && (oldIndex != refIndex) && (oldIndex != (refIndex + 1)))
            {
                list.RemoveAt(oldIndex);
                if (refIndex < oldIndex && !insertBefore)
                {
                    refIndex++;
                }
                else if (refIndex > oldIndex && insertBefore)
                {
                    refIndex--;
                }
                list.Insert(refIndex, itemToMove);
                return true;
            }
            return false;
        }

        #region Collection adapters

        /// <summary>
        /// Converts a dictionary to a read-only dictionary that disallows modification of the underlying data.
        /// </summary>
        /// <typeparam name="TKey">Type of dictionary key</typeparam>
        /// <typeparam name="TValue">Type of dictionary value</typeparam>
        /// <param name="dictionary">Dictionary to convert</param>
        /// <returns></returns>
        public static IReadOnlyDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            // A null input gives null rather than a wrapper, as in every adapter method below.
            return dictionary == null ? null : new ReadOnlyDictionaryAdapter<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// Returns a read-only collection wrapper which supports covariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that IReadOnlyCollection&lt;TInternal&gt; is convertible to IReadOnlyCollection&lt;TExternal&gt;.</typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyCollection<TExternal> AsGeneralizedReadOnlyCollection<TInternal, TExternal>(this IReadOnlyCollection<TInternal> collection)
            where TInternal : TExternal
        {
            return collection == null ? null : new GeneralizedReadOnlyCollectionAdapter<TInternal, TExternal>(collection);
        }

        /// <summary>
        /// Returns a read-only collection wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that IReadOnlyCollection&lt;TExternal&gt; is convertible to IReadOnlyCollection&lt;TInternal&gt;.</typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyCollection<TExternal> AsDerivedReadOnlyCollection<TInternal, TExternal>(this IReadOnlyCollection<TInternal> collection)
            where TExternal : TInternal
        {
            return collection == null ? null : new DerivedReadOnlyCollectionAdapter<TInternal, TExternal>(collection);
        }

        /// <summary>
        /// Returns a read-write collection wrapper which supports covariance on collection type of container. Collection may not satisfy the covariance condition when generalizing the item type, then the container may be read-only. Wrapper cannot add item of type TInternal while derived from TExternal when attempted to derive, hence is read-only.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that ICollection&lt;TInternal&gt; is convertible to ICollection&lt;TExternal&gt;.</typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedCollection{TInternal,TExternal}"/>.</remarks>
        public static ICollection<TExternal> AsGeneralizedCollection<TInternal, TExternal>(this ICollection<TInternal> collection)
            where TInternal : TExternal
        {
            return collection == null ? null : new GeneralizedCollectionAdapter<TInternal, TExternal>(collection);
        }

        /// <summary>
        /// Returns a read-write collection wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that ICollection&lt;TExternal&gt; is convertible to ICollection&lt;TInternal&gt;.</typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsConvertibleCollection{TInternal,TExternal}"/>, <seealso cref="AsGeneralizedCollection{TInternal,TExternal}"/>.</remarks>
        public static ICollection<TExternal> AsDerivedCollection<TInternal, TExternal>(this ICollection<TInternal> collection)
            where TExternal : TInternal
        {
            return collection == null ? null : new DerivedCollectionAdapter<TInternal, TExternal>(collection);
        }

        /// <summary>
        /// Returns a read-write collection wrapper which supports mapping on collection type of container. Imported objects are to be immutable.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target type, which shall be exported to and imported from.</typeparam>
        /// <param name="collection"></param>
        /// <param name="export"></param>
        /// <param name="import"></param>
        /// <returns></returns>
        /// <remarks>The behavior is as assumed that import conversions do not change the state of exported objects and vice versa. In particular, no reference stored within the container shall be invalidated.</remarks>
        public static ICollection<TExternal> AsConvertibleCollection<TInternal, TExternal>(this ICollection<TInternal> collection, Func<TInternal, TExternal> export, Func<TExternal, TInternal> import)
        {
            return collection == null ? null : new ConvertibleCollectionAdapter<TInternal, TExternal>(collection, export, import);
        }

        /// <summary>
        /// Returns a read-write set wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that ISet&lt;TExternal&gt; is convertible to ISet&lt;TInternal&gt;.</typeparam>
        /// <param name="set"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsConvertibleCollection{TInternal,TExternal}"/>, <seealso cref="AsGeneralizedCollection{TInternal,TExternal}"/>.</remarks>
        public static ISet<TExternal> AsDerivedSet<TInternal, TExternal>(this ISet<TInternal> set)
            where TExternal : TInternal
        {
            return set == null ? null : new DerivedSetAdapter<TInternal, TExternal>(set);
        }

        /// <summary>
        /// Returns a read-write set wrapper which supports mapping on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target type, which shall be exported to and imported from. Must maintain hash code.</typeparam>
        /// <param name="set"></param>
        /// <param name="export"></param>
        /// <param name="import"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedSet{TInternal,TExternal}"/>.</remarks>
        public static ISet<TExternal> AsConvertibleSet<TInternal, TExternal>(this ISet<TInternal> set, Func<TInternal, TExternal> export, Func<TExternal, TInternal> import)
        {
            return set == null ? null : new ConvertibleSetAdapter<TInternal, TExternal>(set, export, import);
        }

        /// <summary>
        /// Returns a read-only dictionary wrapper which supports covariance on collection type of container. Collection may not satisfy the covariance restriction when generalizing the key and value type, then the wrapper shall be read-only. Read-write wrappers cannot add item of type &lt;TInternal,TInternal&gt; while derived from &lt;TExternal,TExternal&gt; when attempted to derive.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that IReadOnlyDictionary&lt;TKey,TInternal&gt; is convertible to IReadOnlyDictionary&lt;TKey,TExternal&gt;.</typeparam>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyDictionary<TKey, TExternal> AsGeneralizedReadOnlyDictionary<TKey, TInternal, TExternal>(this IReadOnlyDictionary<TKey, TInternal> dictionary)
            where TInternal : TExternal
        {
            return dictionary == null ? null : new GeneralizedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
        }

        /// <summary>
        /// Returns a read-only dictionary wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that IReadOnlyDictionary&lt;TKey,TExternal&gt; is convertible to IReadOnlyDictionary&lt;TKey,TInternal&gt;.</typeparam>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyDictionary<TKey, TExternal> AsDerivedReadOnlyDictionary<TKey, TInternal, TExternal>(this IReadOnlyDictionary<TKey, TInternal> dictionary)
            where TExternal : TInternal
        {
            return dictionary == null ? null : new DerivedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
        }

        /// <summary>
        /// Returns a read-write dictionary wrapper which supports covariance on collection type of container. Collection may not satisfy the covariance restriction when generalizing the key and value type, then the wrapper shall be read-only. Wrapper cannot add item of type &lt;TInternal,TInternal&gt; while derived from &lt;TExternal,TExternal&gt; when attempted to derive, hence is read-only.
        /// </summary>
        /// <typeparam name="TKey">Type of key.</typeparam>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that IDictionary&lt;TKey,TInternal&gt; is convertible to IDictionary&lt;TKey,TExternal&gt;.</typeparam>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedCollection{TInternal,TExternal}"/>.</remarks>
        public static IDictionary<TKey, TExternal> AsGeneralizedDictionary<TKey, TInternal, TExternal>(this IDictionary<TKey, TInternal> dictionary)
            where TInternal : TExternal
        {
            return dictionary == null ? null : new GeneralizedDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
        }

        /// <summary>
        /// Returns a read-write dictionary wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that IReadOnlyDictionary&lt;TKey,TExternal&gt; is convertible to IReadOnlyDictionary&lt;TKey,TInternal&gt;.</typeparam>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedCollection{TInternal,TExternal}"/>.</remarks>
        public static IDictionary<TKey, TExternal> AsDerivedDictionary<TKey, TInternal, TExternal>(this IDictionary<TKey, TInternal> dictionary)
            where TExternal : TInternal
        {
            return dictionary == null ? null : new DerivedDictionaryAdapter<TKey, TInternal, TExternal>(dictionary);
        }

        /// <summary>
        /// Returns a read-only hashed collection wrapper which supports covariance on collection type of container. Collection may not satisfy the covariance restriction when generalizing the key and value type, then the wrapper shall be read-only. Read-write wrappers cannot add item of type &lt;TKey,TInternal&gt; while derived from &lt;TKey,TExternal&gt; when attempted to derive.
        /// </summary>
        /// <typeparam name="TKey">Type of key.</typeparam>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that IReadOnlyHashedCollection&lt;TKey,TInternal&gt; is convertible to IReadOnlyHashedCollection&lt;TKey,TExternal&gt;.</typeparam>
        /// <param name="hashedCollection">Collection to wrap.</param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedReadOnlyHashedCollection{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyHashedCollection<TKey, TExternal> AsGeneralizedReadOnlyHashedCollection<TKey, TInternal, TExternal>(this IReadOnlyHashedCollection<TKey, TInternal> hashedCollection)
            where TInternal : TExternal
        {
            return hashedCollection == null ? null : new GeneralizedReadOnlyHashedCollectionAdapter<TKey, TInternal, TExternal>(hashedCollection);
        }

        /// <summary>
        /// Returns a read-only hashed collection wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TKey">Type of key.</typeparam>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that IReadOnlyHashedCollection&lt;TKey,TExternal&gt; is convertible to IReadOnlyHashedCollection&lt;TKey,TInternal&gt;.</typeparam>
        /// <param name="hashedCollection">Collection to wrap.</param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedReadOnlyHashedCollection{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyHashedCollection<TKey, TExternal> AsDerivedReadOnlyHashedCollection<TKey, TInternal, TExternal>(this IReadOnlyHashedCollection<TKey, TInternal> hashedCollection)
            where TExternal : TInternal
        {
            return hashedCollection == null ? null : new DerivedReadOnlyHashedCollectionAdapter<TKey, TInternal, TExternal>(hashedCollection);
        }

        /// <summary>
        /// Returns a read-only hashed list wrapper which supports covariance on collection type of container. Collection may not satisfy the covariance restriction when generalizing the key and value type, then the wrapper shall be read-only. Read-write wrappers cannot add item of type &lt;TKey,TInternal&gt; while derived from &lt;TKey,TExternal&gt; when attempted to derive.
        /// </summary>
        /// <typeparam name="TKey">Type of key.</typeparam>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target generalized type of which <typeparamref name="TInternal"/> must be derived. This must satisfy the condition that IReadOnlyHashedList&lt;TKey,TInternal&gt; is convertible to IReadOnlyHashedList&lt;TKey,TExternal&gt;.</typeparam>
        /// <param name="hashedList">List to wrap.</param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsDerivedReadOnlyHashedCollection{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsGeneralizedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyHashedList<TKey, TExternal> AsGeneralizedReadOnlyHashedList<TKey, TInternal, TExternal>(this IReadOnlyHashedList<TKey, TInternal> hashedList)
            where TInternal : TExternal
        {
            return hashedList == null ? null : new GeneralizedReadOnlyHashedListAdapter<TKey, TInternal, TExternal>(hashedList);
        }

        /// <summary>
        /// Returns a read-only hashed list wrapper which supports contravariance on collection type of container.
        /// </summary>
        /// <typeparam name="TKey">Type of key.</typeparam>
        /// <typeparam name="TInternal">Type of underlying stored objects.</typeparam>
        /// <typeparam name="TExternal">Target concrete type, which shall be exported from. This must satisfy the condition that IReadOnlyHashedList&lt;TKey,TExternal&gt; is convertible to IReadOnlyHashedList&lt;TKey,TInternal&gt;.</typeparam>
        /// <param name="hashedList">List to wrap.</param>
        /// <returns></returns>
        /// <remarks>See also <seealso cref="AsGeneralizedReadOnlyHashedList{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedReadOnlyDictionary{TKey,TInternal,TExternal}"/>, <seealso cref="AsDerivedReadOnlyCollection{TInternal,TExternal}"/>.</remarks>
        public static IReadOnlyHashedList<TKey, TExternal> AsDerivedReadOnlyHashedList<TKey, TInternal, TExternal>(this IReadOnlyHashedList<TKey, TInternal> hashedList)
            where TExternal : TInternal
        {
            return hashedList == null ? null : new DerivedReadOnlyHashedListAdapter<TKey, TInternal, TExternal>(hashedList);
        }

        #endregion


        #region Convert between IEnumerable, HashSet and HashedCollection

        /// <summary>
        /// Determines if the collection is null or empty (zero items).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            if (enumerable == null)
                return true;
            // The non-generic ICollection is tried first and then ICollection<T>, so Count is read
            // without enumerating. Only other sequences are enumerated, and Any stops after the
            // first item.
            var ee = enumerable as ICollection;
            if (ee != null)
                return ee.Count == 0;
            var collection = enumerable as ICollection<T>;
            if (collection != null)
                return collection.Count == 0;
            return !enumerable.Any();
        }

        /// <summary>
        /// Creates a HashSet&lt;T&gt; from an IEnumerable&lt;T&gt;.
        /// If source is a null reference, the result is an empty but not null HashSet.
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
        {
            // Uses the default equality comparer, so duplicates collapse into one entry.
            return source != null ? new HashSet<T>(source) : new HashSet<T>();
        }

        /// <summary>
        /// Creates a HashedCollection from an IEnumerable, using the keyGetter function to determine the keys.
        /// If source is a null reference, the result is an empty collection.
        /// </summary>
        public static HashedCollection<TKey, TValue> ToHashedCollection<TKey, TValue>(this IEnumerable<TValue> source, Func<TValue, TKey> keyGetter)
        {
            // Items are added with Add in source order; a null source gives an empty collection.
            var result = new HashedCollection<TKey, TValue>(keyGetter);
            if(source != null)
            {
                foreach (var item in source)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        #endregion
    }
}
