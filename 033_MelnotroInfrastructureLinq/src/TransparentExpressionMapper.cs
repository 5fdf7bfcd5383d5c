/*
 * Identity mapper: expressions, types and members come back exactly as given. The only real work
 * is in the three-argument overload, which passes the expression and both sources to
 * ConstRewriter.Rewrite.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Linq
{
    public class TransparentExpressionMapper : IExpressionMapper
    {
        public Expression MapExpression(Expression expression)
        {
            return expression;
        }

        public Expression MapExpression(Expression expression, object outerSource, Expression innerSource)
        {
            return ConstRewriter.Rewrite(expression, outerSource, innerSource);
        }

        public MemberInfo MapMember(MemberInfo mi)
        {
            return mi;
        }

        public Type MapType(Type type)
        {
            return type;
        }
    }
}
