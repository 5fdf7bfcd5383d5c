/*
 * Turns lambda expressions into delegates through LambdaExpressionCache, and converts between
 * dotted property paths and lambdas. PathToLambda builds a one-parameter lambda from a path
 * string, resolving each segment against the static type reached so far and turning bracketed keys
 * into get_Item calls. PathFromLambda walks a lambda's body back to its parameter and rebuilds the
 * path string. GetFirstMemberInfo and GetMethodInfoFromLambda each pull a single member or method
 * out of an expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Melnotro.Infrastructure.Caching;
using Melnotro.Infrastructure.Data.Implementation;


namespace Melnotro.Infrastructure.Extensions
{
    public static class ExpressionExtensions
    {
        public static Func<TParameter, TResult> GetDelegate<TParameter, TResult>(this Expression<Func<TParameter, TResult>> expression)
        {
            return LambdaExpressionCache.GetDelegate<TParameter, TResult>(expression);
        }

        public static Delegate GetDelegate(this LambdaExpression expression)
        {
            return LambdaExpressionCache.GetDelegate(expression);
        }

        public static MemberInfo GetFirstMemberInfo(this LambdaExpression lambda)
        {
            // Each member node the visitor reaches overwrites MemberInfo and is not descended
            // into, so for x => x.Customer.Name the result is Name, the outermost access; a body
            // with no member access leaves it null.
            var visitor = new MemberExpressionVisitor();
            visitor.Visit(lambda);
            return visitor.MemberInfo;
        }

        public static MethodInfo GetMethodInfoFromLambda(this Expression<Action> expression)
        {
            // Only a body that is itself a call qualifies, so () => Foo.Bar(0) yields Bar; the
            // arguments written in the lambda only serve to pick the overload.
            var call = expression.Body as MethodCallExpression;
            if (call != null)
            {
                // Проверки <c>call.Object == null</c> - нету, значит этот метод должен быть статическим.
                return call.Method;
            }

            throw new Exception("Action expression must be method call expression");
        }



        /// <summary>
        /// Records the member of the last MemberExpression visited; returning the node without
        /// calling the base keeps the visitor out of that member's own sub-expression.
        /// </summary>
        private class MemberExpressionVisitor : ExpressionVisitor
        {
            public MemberInfo MemberInfo { get; private set; }

            protected override Expression VisitMember(MemberExpression node)
            {
                this.MemberInfo = node.Member;
                return node;
            }
        }


        /// <summary>
        /// Segments are resolved with GetFlattenProperty, so properties inherited from base
        /// interfaces are found; a missing property throws with the whole path in the message.
        /// Example: "Orders[2].Total" becomes p =&gt; p.Orders.get_Item(2).Total when
        /// ListTypeAdapter accepts the type of Orders.
        /// </summary>
        public static LambdaExpression PathToLambda(this Type sourceType, string path)
        {
            var type = sourceType;
            ParameterExpression param = Expression.Parameter(type);
            Expression expression = param;

            foreach (var fieldName in path.Split('.'))
            {
                var bracketStart = fieldName.IndexOf('[');
                // A segment is treated as indexed only when '[' appears after its first character;
                // a segment starting with '[' is looked up below as a plain property name.
                if (bracketStart > 0)
                {
                    var bracketEnd = fieldName.IndexOf(']', bracketStart);
                    if (bracketEnd > bracketStart)
                    {
                        var pi = type.GetFlattenProperty(fieldName.Remove(bracketStart), BindingFlags.Instance | BindingFlags.Public);
                        if (pi == null)
                        {
                            throw new Exception($"Unable to find property {fieldName} on type {type.FullName} processing property path {sourceType.FullName}.{path}");
                        }
                        expression = Expression.MakeMemberAccess(expression, pi);
                        var key = fieldName.Substring(bracketStart + 1, bracketEnd - bracketStart - 1);
                        // The dictionary form is tried before the list form, so for a type both
                        // adapters accept, the key stays a string constant rather than being
                        // parsed as an index.
                        var dictAdapter = DictionaryTypeAdapter.TryCreateForType(expression.Type);
                        if (dictAdapter != null)
                        {
                            var dictGetter = dictAdapter.DictionaryType.GetFlattenMethod("get_Item", BindingFlags.Instance | BindingFlags.Public);
                            expression = Expression.Call(expression, dictGetter, Expression.Constant(key));
                            type = expression.Type;
                            continue;
                        }

                        var listAdapter = ListTypeAdapter.TryCreateForType(expression.Type);
                        if (listAdapter != null)
                        {
                            var index = int.Parse(key);
                            var getter = listAdapter.ListType.GetFlattenMethod("get_Item", BindingFlags.Instance | BindingFlags.Public);
                            expression = Expression.Call(expression, getter, Expression.Constant(index));
                            type = expression.Type;
                            continue;
                        }
                        // When the property is neither a dictionary nor a list, the key is dropped
                        // and the next segment is resolved against the property's type.
                        type = expression.Type;
                        continue;
                    }
                    // Reached when no ']' follows the '['; IndexOf then returns -1, which is not
                    // greater than bracketStart.
                    throw new Exception($"Unable to find property {fieldName} on type {type.FullName} processing property path {sourceType.FullName}.{path}");
                }

                {
                    // The resolved property type becomes the lookup type for the next segment, so
                    // each step follows the declared type, not a runtime type.
                    var pi = type.GetFlattenProperty(fieldName, BindingFlags.Instance | BindingFlags.Public);
                    if (pi == null)
                    {
                        throw new Exception($"Unable to find property {fieldName} on type {type.FullName} processing property path {sourceType.FullName}.{path}");
                    }
                    expression = Expression.MakeMemberAccess(expression, pi);
                    type = expression.Type;
                }
            }

            return Expression.Lambda(expression, param);
        }

        /// <summary>
        /// Collects names from the outermost access inward and reverses them at the end. Example: x
        /// =&gt; x.Orders[2].Total gives [Total, [2], Orders], joined as "Orders.[2].Total" and
        /// then "Orders[2].Total" after the ".[" replacement.
        /// </summary>
        public static string PathFromLambda(this LambdaExpression lambda)
        {
            List<string> path = new List<string>();
            var expression = lambda.Body;
            while (!(expression is ParameterExpression))
            {
                // A Convert node, as produced when a value-type member is boxed for Func<T,
                // object>, is peeled off and the member check runs on its operand in the same
                // pass.
                var unr = expression as UnaryExpression;
                if (unr != null && unr.NodeType == ExpressionType.Convert)
                {
                    expression = unr.Operand;
                }

                var memberExpression = expression as MemberExpression;
                if (memberExpression != null)
                {
                    path.Add(memberExpression.Member.Name);
                    // For a static member Expression is null, which matches none of the cases on
                    // the next pass and ends in the exception.
                    expression = memberExpression.Expression;
                }
                else
                {
                    var callExpression = expression as MethodCallExpression;
                    if (callExpression != null && callExpression.Method.Name == "get_Item" && callExpression.Arguments.Count == 1)
                    {
                        var key = callExpression.Arguments[0] as ConstantExpression;
                        // An indexer is accepted only with a constant argument and only after some
                        // member has been collected, so a body that ends in an indexer, such as x
                        // => x.Items[0], throws.
                        if (key != null && path.Count > 0)
                        {
                            path.Add($"[{key.Value?.ToString()}]");
                            expression = callExpression.Object;
                            continue;
                        }
                    }

                    throw new Exception($"Unable to convert expression {lambda} to property path. MemberAccess expected.");
                }
            }

            return string.Join(".", path.Reverse<string>()).Replace(".[", "[");
        }
    }
}
