/*
 * Rewrites an expression tree by replacing matching constant nodes with a given destination
 * expression. Each Rewrite overload builds a single-use visitor and walks the tree once. A
 * constant can be matched by a known value, or by a source type, in which case the matched value
 * is handed back through the out parameter. The dstType overloads make the replacement constant
 * carry that declared type rather than the runtime type of dst.
 */
using System;
using System.Linq.Expressions;

namespace Melnotro.Infrastructure.Linq {
    public class ConstRewriter : ExpressionVisitor {
        private object                  src;
        private Type                    srcType;
        private readonly Expression     dstExpression;

        public static Expression Rewrite(Expression expression, object src, object dst) {
            return new ConstRewriter(src, Expression.Constant(dst)).Visit(expression);
        }

        public static Expression Rewrite(Expression expression, object src, object dst, Type dstType)
        {
            return new ConstRewriter(src, Expression.Constant(dst,dstType)).Visit(expression);
        }

        /// <summary>
        /// The out value is the last constant captured during the walk, or null when nothing in the
        /// tree had a value assignable to srcType.
        /// </summary>
        public static Expression Rewrite(Expression expression, Type srcType, object dst, out object src) {
            ConstRewriter rewriter = new ConstRewriter(srcType, Expression.Constant(dst));
            Expression result = rewriter.Visit(expression);
            src = rewriter.src;
            return result;
        }
        
        public static Expression Rewrite(Expression expression, Type srcType, object dst, Type dstType, out object src) {
            ConstRewriter rewriter = new ConstRewriter(srcType, Expression.Constant(dst,dstType));
            Expression result = rewriter.Visit(expression);
            src = rewriter.src;
            return result;
        }
        
        public static Expression Rewrite(Expression expression, object src, Expression dstExpression)
        {
            return new ConstRewriter(src, dstExpression).Visit(expression);
        }

        private ConstRewriter(object src, Expression dstExpression) {
            this.src = src;
            this.dstExpression = dstExpression;
        }

        private ConstRewriter(Type srcType, Expression dstExpression) {
            this.srcType = srcType;
            this.dstExpression = dstExpression;
        }

        protected override Expression VisitConstant(ConstantExpression node) {
            // Matching uses reference comparison on object, and a hit fixes srcType to the value's
            // runtime type.
            if (src != null && node.Value == src) {
                srcType = src.GetType();
                return dstExpression;
            }
            // Once srcType is set, every later constant whose value is assignable to it is also
            // replaced, and src is overwritten with that value each time.
            if (srcType != null && node.Value != null && srcType.IsAssignableFrom(node.Value.GetType())) {
                src = node.Value;
                return dstExpression;
            }
            return base.VisitConstant(node);
        }
    }
}
