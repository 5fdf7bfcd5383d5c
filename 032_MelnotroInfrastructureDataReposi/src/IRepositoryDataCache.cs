/*
 * Declares a cache of items grouped by data type, offering lookup by type and key, listing,
 * storing and get-or-store, each in an object form and a class-constrained generic form.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IRepositoryDataCache
    {
        object GetItem(Type dataType, object key);
        IEnumerable<object> GetItems(Type dataType);
        void PutItem(object item);
        object GetOrPutItem(object item);

        T GetItem<T>(object key) where T : class;
        IEnumerable<T> GetItems<T>() where T : class;
        void PutItem<T>(T item) where T : class;
        T GetOrPutItem<T>(T item) where T : class;
    }
}
