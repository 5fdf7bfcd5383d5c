/*
 * Declares a mapper that turns expressions, types and members into their counterparts, with an
 * overload that also takes an outer source object and an inner source expression, plus a contract
 * for giving a query a context object.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Melnotro.Infrastructure.Linq
{
    public interface IExpressionMapper
    {
        Expression MapExpression(Expression expression);
        Expression MapExpression(Expression expression, object mapFromSource, Expression mapToSource);
        Type MapType(Type type);
        MemberInfo MapMember(MemberInfo mi);
    }

    public interface IQueryWithContext
    {
        void SetQueryContext(object context);
    }
}
