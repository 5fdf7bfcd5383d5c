/*
 * Extends IQueryable with an Include method that takes expressions and returns a repository query
 * for chaining.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IRepositoryQuery<TItem> : IQueryable<TItem>
    {
        IRepositoryQuery<TItem> Include(params Expression<Func<TItem, object>>[] expressions);
    }
}
