/*
 * Builds a tree of include paths rooted at a type, either from dotted strings or from
 * member-access lambdas, and turns it back into strings or lambdas. Each node stores the property
 * that leads to it, that property's declaring type, and an element type that is unwrapped when the
 * property is a collection. Lambdas are parsed by an expression visitor that accepts property
 * access, Enumerable.Select and Enumerable.OfType. Strings are resolved by reflection, and unknown
 * names are skipped. Children are keyed by property name, so paths that share a prefix share
 * nodes, and Merge combines two trees by the same rule. CollectTypes gathers the element types of
 * all nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public class IncludeHierarchy
    {
        readonly IncludeHierarchy parent;
        /// <summary>
        /// Children are keyed by Name, so a node has at most one child per property name; the
        /// root's Name is null.
        /// </summary>
        readonly HashedCollection<string, IncludeHierarchy> children = new HashedCollection<string, IncludeHierarchy>(x => x.Name);

        public static IncludeHierarchy Empty<TRoot>()
        {
            return new IncludeHierarchy(null, typeof(TRoot));
        }

        public static IncludeHierarchy FromStrings<TRoot>(IEnumerable<string> includes)
        {
            // A null sequence yields an empty tree here, while FromLambda enumerates its argument
            // directly.
            var result = new IncludeHierarchy(null, typeof(TRoot));
            if (includes != null)
            {
                foreach (var include in includes)
                {
                    var current = result;
                    foreach (var member in GetMembersChain<TRoot>(include))
                    {
                        // Shared prefixes reuse the existing node: "Orders.Lines" and
                        // "Orders.Customer" hang under a single Orders child.
                        if (!current.children.TryGetByKey(member.Name, out var child))
                        {
                            child = new IncludeHierarchy(current, member);
                            current.children.Add(child);
                        }

                        current = child;
                    }
                }
            }

            return result;
        }

        public static IncludeHierarchy FromLambda<TRoot>(IEnumerable<Expression<Func<TRoot, object>>> includes)
        {
            var result = new IncludeHierarchy(null, typeof(TRoot));
            foreach (var include in includes)
            {
                var current = result;
                foreach (var member in GetMembersChain<TRoot>(include))
                {
                    if (!current.children.TryGetByKey(member.Name, out var child))
                    {
                        child = new IncludeHierarchy(current, member);
                        current.children.Add(child);
                    }

                    current = child;
                }
            }

            return result;
        }

        private class MemberChainCollector : ExpressionVisitor
        {
            private readonly List<MemberInfo> memberChain;

            public MemberChainCollector(List<MemberInfo> memberChain)
            {
                this.memberChain = memberChain;
            }

            /// <summary>
            /// Visiting the inner expression after adding the member makes the walk run from
            /// outermost member inward. The chain is reversed afterwards.
            /// </summary>
            protected override Expression VisitMember(MemberExpression node)
            {
                AddMember(node.Member);
                return Visit(node.Expression);
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                // For x => x.Orders.Select(o => o.Lines), the selector body is visited first and
                // adds Lines, then the source adds Orders. The collected chain is [Lines, Orders],
                // and it is reversed to [Orders, Lines].
                if (node.Method.Name == "Select" && node.Method.DeclaringType == typeof(Enumerable))
                {
                    var selector = (LambdaExpression) node.Arguments[1];
                    Visit(selector.Body);
                    return Visit(node.Arguments[0]);
                }

                if (node.Method.Name == "OfType" && node.Method.DeclaringType == typeof(Enumerable))
                {
                    // OfType is passed through to its source; the type filter is not recorded in
                    // the chain.
                    return Visit(node.Arguments[0]);
                }

                // Any other method call in an include expression is rejected.
                throw new NotSupportedException($"Not supported include expression: {node}");
            }

            private void AddMember(MemberInfo member)
            {
                if (!(member is PropertyInfo property))
                {
                    throw new NotSupportedException("Only property includes are supported");
                }

                var previousMember = this.memberChain.LastOrDefault();
                // The member added just before this one lies later in the path, so its declaring
                // type must be assignable to or from this property's type, or from its element
                // type for collections. A chain whose steps don't connect throws.
                var importantPrevMemberType = property.PropertyType.FindEnumerableElementType(true) ?? property.PropertyType;
                if (previousMember != null &&
                    !previousMember.DeclaringType.IsAssignableFrom(importantPrevMemberType) &&
                    !importantPrevMemberType.IsAssignableFrom(previousMember.DeclaringType)
                )
                {
                    throw new NotSupportedException("Not supported include expression");
                }

                this.memberChain.Add(member);
            }
        }

        static IEnumerable<MemberInfo> GetMembersChain<TRoot>(Expression<Func<TRoot, object>> lambda)
        {
            var memberChain = new List<MemberInfo>();
            new MemberChainCollector(memberChain).Visit(lambda.Body);
            // Reversing turns the visitor's outer-to-inner order into root-to-leaf order.
            memberChain.Reverse();
            return memberChain;
        }

        static IEnumerable<MemberInfo> GetMembersChain<TRoot>(string path)
        {
            var memberChain = new List<MemberInfo>();
            var parentType = typeof(TRoot);
            // A token that names no public property of the current type is skipped and the type
            // stays the same, so "Orders.Bogus.Lines" resolves as Orders, Lines.
            var tokens = path.Split('.');
            foreach (var token in tokens)
            {
                var prop = parentType.GetProperty(token);
                if (prop == null)
                {
                    continue;
                }

                memberChain.Add(prop);
                parentType = prop.PropertyType;
                // A collection property moves resolution to its element type, so the next token is
                // looked up on the item type.
                parentType = parentType.FindEnumerableElementType(true) ?? parentType;
            }

            return memberChain;
        }


        /// <summary>
        /// Root constructor: there is no member, and ParentType is the root type itself.
        /// </summary>
        private IncludeHierarchy(IncludeHierarchy parent, Type parentType)
        {
            this.parent = parent;
            this.ParentType = parentType;
            ComputeElementType();
        }

        private IncludeHierarchy(IncludeHierarchy parent, MemberInfo member)
        {
            this.parent = parent;
            this.Member = member;
            // A child's ParentType is the member's declaring type, which can be a base class of
            // the parent's element type.
            this.ParentType = member.DeclaringType;
            ComputeElementType();
        }

        public MemberInfo Member { get; }
        public string Name => this.Member?.Name;
        public Type ParentType { get; }
        public Type ElementType { get; private set; }
        public bool IsCollection { get; private set; }

        private void ComputeElementType()
        {
            // The root uses ParentType and a child uses its property type; for a property of type
            // List<Order>, IsCollection is true and ElementType is Order.
            var type = (Member as PropertyInfo)?.PropertyType ?? ParentType;
            var isCollection = type.FindEnumerableElementType(true) != null;
            this.IsCollection = isCollection;
            this.ElementType = type.FindEnumerableElementType(true) ?? type;
        }

        public IReadOnlyHashedCollection<string, IncludeHierarchy> Children => this.children;

        /// <summary>
        /// Recursive merge by child name. Missing children are rebuilt from the other tree's
        /// members with this node as parent, and the other tree is only read.
        /// </summary>
        public void Merge(IncludeHierarchy other)
        {
            foreach (var include in other.Children)
            {
                if (!this.children.TryGetByKey(include.Name, out var child))
                {
                    child = new IncludeHierarchy(this, include.Member);
                    this.children.Add(child);
                }

                child.Merge(include);
            }
        }

        /// <summary>
        /// A path is yielded for every node, not only for leaves: Orders with child Lines gives
        /// "Orders" and then "Orders.Lines". With scalarOnly, collection children are skipped
        /// together with their subtrees.
        /// </summary>
        public IEnumerable<string> AsStrings(bool scalarOnly = false)
        {
            if (!string.IsNullOrEmpty(Name))
            {
                yield return Name;
            }

            foreach (var include in children.Where(x => !scalarOnly || !x.IsCollection))
            {
                foreach (var childStr in include.AsStrings(scalarOnly))
                {
                    yield return !string.IsNullOrEmpty(Name) ? (Name + "." + childStr) : childStr;
                }
            }
        }

        /// <summary>
        /// Only leaves produce lambdas, one per leaf. Inner nodes contribute only through the paths
        /// of their leaves. With scalarOnly, collection children are dropped first.
        /// </summary>
        public IEnumerable<Expression<Func<TRoot, object>>> AsLambdas<TRoot>(bool scalarOnly = false)
        {
            var included = children.Where(x => !scalarOnly || !x.IsCollection).ToList();
            if (included.Any())
            {
                return included.SelectMany(x => x.AsLambdas<TRoot>(scalarOnly));
            }

            var lambdaList = ToLambdaList();
            // Identity lambdas are dropped. These are the root's x => x when there are no
            // children, or the trailing p => p added by a collection leaf. Root → Orders → Lines,
            // both collections, leaves [x => x.Orders, o => o.Lines].
            lambdaList.RemoveAll(x => x.Body == x.Parameters[0]);
            if (lambdaList.Count == 0)
            {
                return new Expression<Func<TRoot, object>>[0];
            }

            var accumulatedExpr = lambdaList[lambdaList.Count - 1];
            // The list is folded from the end: each earlier lambda becomes the source of a Select
            // over the accumulated one, so the example becomes x => x.Orders.Select(o => o.Lines).
            for (var i = lambdaList.Count - 2; i >= 0; i--)
            {
                var prevExpr = lambdaList[i];
                accumulatedExpr = Expression.Lambda(
                    Expression.Call(
                        ExpressionExtensions.GetMethodInfoFromLambda(() => Enumerable.Select<object, object>(null, (Func<object, object>)null))
                            .GetGenericMethodDefinition()
                            .MakeGenericMethod(accumulatedExpr.Parameters[0].Type, accumulatedExpr.Body.Type),
                        prevExpr.Body, accumulatedExpr),
                    prevExpr.Parameters[0]
                );
            }

            // The result is rebuilt with the Func<TRoot, object> delegate type that callers
            // expect.
            return new[] { Expression.Lambda<Func<TRoot, object>>(accumulatedExpr.Body, accumulatedExpr.Parameters[0]) };
        }

        List<LambdaExpression> ToLambdaList()
        {
            // The parent's list ends in a lambda whose body this node extends. That last entry is
            // removed and replaced, and a collection node then appends an identity lambda over its
            // element type, which starts a new Select segment.
            List<LambdaExpression> list;
            ParameterExpression paramExpr;
            Expression expr;
            if (parent == null)
            {
                list = new List<LambdaExpression>();
                paramExpr = Expression.Parameter(ParentType);
                expr = paramExpr;
            }
            else
            {
                list = parent.ToLambdaList();
                var parentLambda = list.Last();
                paramExpr = parentLambda.Parameters[0];
                expr = parentLambda.Body;
                list.RemoveAt(list.Count - 1);
            }

            if (Member != null)
            {
                expr = Expression.MakeMemberAccess(expr, Member);
            }

            LambdaExpression collectionExpr = null;
            if (IsCollection)
            {
                var p = Expression.Parameter(this.ElementType);
                collectionExpr = Expression.Lambda(p, p);
            }

            list.Add(Expression.Lambda(expr, paramExpr));
            if (collectionExpr != null)
            {
                list.Add(collectionExpr);
            }

            return list;
        }

        /// <summary>
        /// The result includes the root's element type and every descendant's, with duplicates
        /// removed by the set.
        /// </summary>
        public IEnumerable<Type> CollectTypes()
        {
            var result = new HashSet<Type>();
            this.CollectTypesCore(result);
            return result;
        }

        private void CollectTypesCore(HashSet<Type> types)
        {
            types.Add(ElementType);
            foreach (var child in this.children)
            {
                child.CollectTypesCore(types);
            }
        }
    }
}
