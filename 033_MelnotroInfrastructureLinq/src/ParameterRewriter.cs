/*
 * Rewrites an expression tree by replacing every use of one lambda parameter with another
 * expression, for example to inline a parameter into a different lambda's body. A single-use
 * visitor is built per call.
 */
using System.Linq.Expressions;

namespace Melnotro.Infrastructure.Linq
{
    public class ParameterRewriter : ExpressionVisitor {
        private readonly ParameterExpression                            parameter;
        private readonly Expression                                     parameterExpression;

        public static Expression Rewrite(Expression expression, ParameterExpression parameter, Expression parameterExpression) {
            return new ParameterRewriter(parameter, parameterExpression).Visit(expression);
        }

        private ParameterRewriter(ParameterExpression parameter, Expression parameterExpression) {
            this.parameter = parameter;
            this.parameterExpression = parameterExpression;
        }

        protected override Expression VisitParameter(ParameterExpression node) {
            // Matching is by node reference, so a different ParameterExpression with the same name
            // and type is left unchanged.
            if (node == parameter)
            {
                return parameterExpression;
            }
            return base.VisitParameter(node);
        }
    }
}
