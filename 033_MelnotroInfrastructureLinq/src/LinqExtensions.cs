/*
 * Filters a query so that a selected property must equal one of a given set of values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Melnotro.Infrastructure.Linq
{
	public static class LinqExtensions {
		public static IQueryable<T> WherePropertyIn<T, TSet>(this IQueryable<T> query, IEnumerable<TSet> set, Expression<System.Func<T, TSet>> propertyExpression) {
		    // For set {1, 2} the body becomes false Or p == 1 Or p == 2, and an empty set leaves
		    // just false, so no rows match.
		    Expression<System.Func<T, bool>> whereExpression = Expression
		        .Lambda<System.Func<T, bool>>(set
		            .Select(value => Expression.Equal(propertyExpression.Body, Expression.Constant(value, typeof(TSet))))
		            .Aggregate<Expression, Expression>(Expression.Constant(false), Expression.Or), propertyExpression.Parameters.Single());
			return query.Where(whereExpression);
		}
	}
}
