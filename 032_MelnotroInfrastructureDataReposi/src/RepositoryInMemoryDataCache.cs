/*
 * Caches items per data type, with each configured type getting its own dictionary that uses the
 * key returned by that type's key getter. Configuration is fixed at construction: the builder
 * delegate runs once and every data type it registers gets a DataSet. All public calls route
 * through FindDataSetForDataType, which walks the base-type chain, so a type with no set of its
 * own uses its nearest configured ancestor's set. A lookup that finds no set throws.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public class RepositoryInMemoryDataCache : IRepositoryDataCache
    {
        /// <summary>
        /// Keyed by the exact configured type; configuring the same type twice makes the
        /// constructor's Add throw.
        /// </summary>
        private readonly Dictionary<Type, DataSet> dataSets = new Dictionary<Type, DataSet>();
        private class DataSet
        {
            private readonly RepositoryInMemoryDataCache cache;
            private readonly DataSetConfiguration configuration;

            /// <summary>
            /// Uses default object equality on keys, so a boxed int 5 and a boxed long 5 are
            /// different keys; GetItem must receive the same key type the key getter produces.
            /// </summary>
            private readonly Dictionary<object, object> items = new Dictionary<object, object>();

            public DataSet(RepositoryInMemoryDataCache cache, DataSetConfiguration configuration)
            {
                this.cache = cache;
                this.configuration = configuration;
            }

            public object GetItem(object key)
            {
                object existing;
                // A missing key gives null, not an exception.
                return items.TryGetValue(key, out existing) ? existing : null;
            }

            public void PutItem(object item)
            {
                var key = configuration.KeyGetter(item);
                // The indexer overwrites, so the last item stored under a key wins.
                items[key] = item;
            }

            /// <summary>
            /// Unlike PutItem, it keeps the first item stored under a key and returns it, so
            /// callers can swap their copy for the cached instance.
            /// </summary>
            public object GetOrPutItem(object item)
            {
                var key = configuration.KeyGetter(item);
                object existing;
                if (items.TryGetValue(key, out existing)) return existing;

                items[key] = item;
                return item;
            }

            public IEnumerable<object> GetItems()
            {
                // Returns the dictionary's live value view, so later puts show up in it, and a put
                // made while it is being enumerated makes the enumeration throw.
                return items.Values;
            }

            /// <summary>
            /// Casts each item only as it is yielded, so when the set was found through a base
            /// type, every item in it must be a T for enumeration to succeed.
            /// </summary>
            public IEnumerable<T> GetItems<T>()
            {
                foreach (var item in items.Values)
                {
                    yield return (T) item;
                }
            }
        }

        private class DataSetConfiguration
        {
            public Type DataSetType { get; set; }
            public Type KeyType { get; set; }
            public Func<object, object> KeyGetter { get; set; }
        }

        private class RepositoryInMemoryCacheDataSetConfiguration : IRepositoryInMemoryCacheDataSetConfiguration
        {
            public List<DataSetConfiguration> DataSetConfigurations { get; } = new List<DataSetConfiguration>();

            public void WithDataSet(Type dataSetType, Type keyType, Func<object, object> keyGetter)
            {
                var dataSetConfiguration = new DataSetConfiguration
                {
                    DataSetType = dataSetType,
                    KeyType = keyType,
                    KeyGetter = keyGetter
                };

                this.DataSetConfigurations.Add(dataSetConfiguration);
            }

            /// <summary>
            /// Wraps the typed key getter in a cast from object, so passing an item that is not a
            /// TData throws at put time.
            /// </summary>
            public void WithDataSet<TData, TKey>(Func<TData, TKey> keyGetter)
            {
                var dataSetConfiguration = new DataSetConfiguration
                {
                    DataSetType = typeof (TData),
                    KeyType = typeof (TKey),
                    KeyGetter = d => keyGetter((TData) d)
                };

                this.DataSetConfigurations.Add(dataSetConfiguration);
            }
        }

        public interface IRepositoryInMemoryCacheDataSetConfiguration
        {
            void WithDataSet(Type dataSetType, Type keyType, Func<object, object> keyGetter);
            void WithDataSet<TData, TKey>(Func<TData, TKey> keyGetter);
        }

        /// <summary>
        /// The builder has to register every data type here, since the configuration object is not
        /// kept and no set can be added later.
        /// </summary>
        public RepositoryInMemoryDataCache(Action<IRepositoryInMemoryCacheDataSetConfiguration> configurationBuilder)
        {
            var configuration = new RepositoryInMemoryCacheDataSetConfiguration();
            configurationBuilder(configuration);

            foreach (var dataSetConfiguration in configuration.DataSetConfigurations)
            {
                this.dataSets.Add(dataSetConfiguration.DataSetType, new DataSet(this, dataSetConfiguration));
            }
        }

        public object GetItem(Type dataType, object key)
        {
            return FindDataSetForDataType(dataType).GetItem(key);
        }

        public IEnumerable<object> GetItems(Type dataType)
        {
            return FindDataSetForDataType(dataType).GetItems();
        }

        public void PutItem(object item)
        {
            // Routes by the item's runtime type, so a null item throws before any set is reached.
            FindDataSetForDataType(item.GetType()).PutItem(item);
        }

        public object GetOrPutItem(object item)
        {
            return FindDataSetForDataType(item.GetType()).GetOrPutItem(item);
        }

        public T GetItem<T>(object key) where T : class
        {
            // A missing key gives null, and the cast then passes null through.
            return (T) FindDataSetForDataType(typeof(T)).GetItem(key);
        }

        public IEnumerable<T> GetItems<T>() where T : class
        {
            return FindDataSetForDataType(typeof (T)).GetItems<T>();
        }

        /// <summary>
        /// Routes by the static type T rather than the runtime type, unlike GetOrPutItem&lt;T&gt;;
        /// with T as Base and an item of type Derived, the item goes to Base's set even if Derived
        /// has a set of its own.
        /// </summary>
        public void PutItem<T>(T item) where T : class
        {
            FindDataSetForDataType(typeof(T)).PutItem(item);
        }

        public T GetOrPutItem<T>(T item) where T : class
        {
            return (T) FindDataSetForDataType(item.GetType()).GetOrPutItem(item);
        }

        /// <summary>
        /// For example, with only Base configured, a request for Derived, where Derived derives
        /// from Base, checks Derived, then finds Base.
        /// </summary>
        private DataSet FindDataSetForDataType(Type dataType)
        {
            var requestedType = dataType;
            while (dataType != null)
            {
                DataSet dataSet;
                if (this.dataSets.TryGetValue(dataType, out dataSet)) return dataSet;

                // The walk ends once BaseType returns null, past System.Object, which is how the
                // thrown error is reached.
                dataType = dataType.BaseType;
            }

            throw new Exception($"Can't find dataset for type {requestedType}");
        }
    }
}
