/*
 * Wraps an IQueryable so that it satisfies IRepositoryQuery, passing Expression, ElementType,
 * Provider and enumeration straight to the source. Include keeps no state of its own; it hands
 * expressions to the includes collection supplied at construction, so whoever created the query
 * reads them from there. Enumeration never looks at the includes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public class RepositoryQuery<TItem> :
        IRepositoryQuery<TItem>
    {
        private readonly IQueryable<TItem> source;
        private readonly ICollection<Expression<Func<TItem, object>>> includes;

        /// <summary>
        /// The constructor is internal, so only this assembly builds these queries and supplies the
        /// shared includes collection.
        /// </summary>
        internal RepositoryQuery(
            IQueryable<TItem> source,
            ICollection<Expression<Func<TItem, object>>> includes)
        {
            this.source = source;
            this.includes = includes;
        }

        public Expression Expression => this.source.Expression;

        public Type ElementType => this.source.ElementType;

        /// <summary>
        /// Because LINQ operators such as Where build their results through this provider, they
        /// return the source's queryable, not a RepositoryQuery.
        /// </summary>
        public IQueryProvider Provider => this.source.Provider;

        public IEnumerator<TItem> GetEnumerator()
        {
            return this.source.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable) this.source).GetEnumerator();
        }

        /// <summary>
        /// Changes this query in place and returns it, so repeated Include calls on one instance
        /// add up in the same collection.
        /// </summary>
        public IRepositoryQuery<TItem> Include(params Expression<Func<TItem, object>>[] includes)
        {
            this.includes.AddRange(includes);
            return this;
        }
    }
}
