// Part of the Microsoft.OData.Client stand-in: turns the LINQ operators the callers use on a DataServiceQuery
// (Where, OrderBy/ThenBy(Descending), Skip, Take) into OData query options.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Microsoft.OData.Client
{
    internal static class QueryTranslator
    {
        public static string Translate(Expression expression)
        {
            var filters = new List<string>();
            var orderBy = new List<string>();
            int? skip = null, top = null;
            var e = expression;
            while (e is MethodCallExpression call && call.Method.DeclaringType == typeof(Queryable))
            {
                var lambda = call.Arguments.Count > 1 ? StripQuotes(call.Arguments[1]) as LambdaExpression : null;
                switch (call.Method.Name)
                {
                    case "Where": filters.Insert(0, "(" + Filter(lambda.Body) + ")"); break;
                    case "OrderBy": case "ThenBy": orderBy.Insert(0, Filter(lambda.Body)); break;
                    case "OrderByDescending": case "ThenByDescending": orderBy.Insert(0, Filter(lambda.Body) + " desc"); break;
                    case "Skip": skip = (int)Evaluate(call.Arguments[1]); break;
                    case "Take": top = (int)Evaluate(call.Arguments[1]); break;
                    // Only Where, OrderBy, ThenBy, their descending forms, Skip and Take are
                    // translated here, and any other operator throws; the real client also turns
                    // operators such as Select into $select and First or Single into $top.
                    default: throw new NotSupportedException("The method '" + call.Method.Name + "' is not supported by the OData query.");
                }
                e = call.Arguments[0];
            }
            var options = new List<string>();
            if (filters.Count > 0) options.Add("$filter=" + Uri.EscapeDataString(string.Join(" and ", filters)));
            if (orderBy.Count > 0) options.Add("$orderby=" + Uri.EscapeDataString(string.Join(",", orderBy)));
            if (skip != null) options.Add("$skip=" + skip);
            if (top != null) options.Add("$top=" + top);
            return options.Count == 0 ? "" : "?" + string.Join("&", options);
        }

        /// <summary>Adds $expand for the given navigation paths ("A/B" nests as A($expand=B)) to a query string.</summary>
        public static string AppendExpand(string query, string[] paths)
        {
            if (paths == null || paths.Length == 0)
                return query;
            var expand = "$expand=" + Uri.EscapeDataString(string.Join(",", paths.Select(NestExpand)));
            return string.IsNullOrEmpty(query) ? "?" + expand : query + "&" + expand;
        }

        private static string NestExpand(string path)
        {
            var cut = path.IndexOf('/');
            return cut < 0 ? path : path.Substring(0, cut) + "($expand=" + NestExpand(path.Substring(cut + 1)) + ")";
        }

        private static Expression StripQuotes(Expression e) => e is UnaryExpression u && u.NodeType == ExpressionType.Quote ? u.Operand : e;

        private static readonly Dictionary<ExpressionType, string> Operators = new Dictionary<ExpressionType, string>
        {
            { ExpressionType.Equal, "eq" }, { ExpressionType.NotEqual, "ne" },
            { ExpressionType.GreaterThan, "gt" }, { ExpressionType.GreaterThanOrEqual, "ge" },
            { ExpressionType.LessThan, "lt" }, { ExpressionType.LessThanOrEqual, "le" },
            { ExpressionType.AndAlso, "and" }, { ExpressionType.And, "and" },
            { ExpressionType.OrElse, "or" }, { ExpressionType.Or, "or" },
        };

        private static string Filter(Expression e)
        {
            switch (e)
            {
                case BinaryExpression b when Operators.TryGetValue(b.NodeType, out var op):
                    return "(" + Filter(b.Left) + " " + op + " " + Filter(b.Right) + ")";
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return "not (" + Filter(u.Operand) + ")";
                case UnaryExpression u when u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked:
                    return Filter(u.Operand);
                case MemberExpression m when DependsOnParameter(m):
                    var owner = m.Expression is ParameterExpression ? "" : Filter(m.Expression) + "/";
                    return owner + (m.Member.GetCustomAttribute<OriginalNameAttribute>()?.OriginalName ?? m.Member.Name);
                default:
                    // Method calls, arithmetic and other nodes that read the lambda parameter
                    // throw in this stub; the real client maps string methods such as StartsWith
                    // or Contains, and arithmetic operators, to OData functions and operators.
                    if (DependsOnParameter(e))
                        throw new NotSupportedException("The expression '" + e + "' is not supported by the OData query.");
                    return Serializer.FormatLiteral(Evaluate(e), false);
            }
        }

        private static bool DependsOnParameter(Expression e)
        {
            var finder = new ParameterFinder();
            finder.Visit(e);
            return finder.Found;
        }

        private static object Evaluate(Expression e) =>
            e is ConstantExpression c ? c.Value : Expression.Lambda(e).Compile().DynamicInvoke();

        private sealed class ParameterFinder : ExpressionVisitor
        {
            public bool Found;
            protected override Expression VisitParameter(ParameterExpression node) { Found = true; return node; }
        }
    }
}
