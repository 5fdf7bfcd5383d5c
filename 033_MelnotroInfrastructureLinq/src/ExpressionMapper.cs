/*
 * Rewrites LINQ expression trees from one set of types to another.
 * ExpressionMapperConfigurationBuilder keeps one TypeMap per source type, pairing members of the
 * same name, and ExpressionMapper answers type and member questions from those maps. Each
 * MapExpression call builds a new ExpressionMapperVisitor that rebuilds the tree bottom-up from
 * those answers. While visiting, a member access whose type changed adds a map through LearnMap,
 * so child types met later in the same or a later expression are mapped too. The builder is also
 * the lock object for every read and write of the maps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Linq
{
    /// <summary>
    /// Collects the type maps an <see cref="ExpressionMapper"/> translates by; each map pairs the
    /// public properties and fields of both types that share a name.
    /// </summary>
    public class ExpressionMapperConfigurationBuilder
    {
        /// <summary>
        /// Keyed by source type, so there is at most one map per source type, while destination
        /// types may repeat.
        /// </summary>
        private readonly Dictionary<Type, TypeMap> typeMaps = new Dictionary<Type, TypeMap>();

        internal IReadOnlyDictionary<Type, TypeMap> TypeMaps => typeMaps;

        public TypeMap CreateMap<TSource, TDestination>()
        {
            return CreateMap(typeof(TSource), typeof(TDestination));
        }

        /// <summary>
        /// Pairs members by exact, case-sensitive name; a source member with no destination member
        /// of that name gets no member map, and destination members left over are ignored.
        /// </summary>
        internal TypeMap CreateMap(Type srcType, Type dstType)
        {
            var typeMap = new TypeMap(srcType, dstType);
            var dstMembers = GetMembers(dstType).ToList();
            foreach (var srcMember in GetMembers(srcType))
            {
                // GetMembers lists properties before fields, so when the destination has a
                // property and a field of the same name the property is taken.
                var dstMember = dstMembers.FirstOrDefault(x => x.Name == srcMember.Name);
                if (dstMember != null)
                {
                    typeMap.AddMemberMap(new MemberMap(srcMember, dstMember));
                }
            }
            // A later map for the same source type replaces the earlier one.
            typeMaps[srcType] = typeMap;
            return typeMap;
        }

        /// <summary>
        /// Properties from GetFlattenProperties come first, then public instance fields; this order
        /// decides which member FirstOrDefault picks.
        /// </summary>
        private static IEnumerable<MemberInfo> GetMembers(Type type)
        {
            return type.GetFlattenProperties().Cast<MemberInfo>()
                .Concat(type.GetFields(BindingFlags.Instance | BindingFlags.Public));
        }
    }

    /// <summary>
    /// Translates expressions written against one set of types (e.g. DTOs) into expressions on the
    /// mapped types (e.g. data classes): lambda parameters, member accesses, generic method
    /// arguments and conversions are retargeted by the configured type maps. Member types that
    /// differ between a source and its mapped member (e.g. a collection of child DTOs against a
    /// collection of child data) are mapped as they are met.
    /// </summary>
    public class ExpressionMapper : IExpressionMapper
    {
        /// <summary>
        /// Filled by the constructor's configAction and extended later by LearnMap; it is also the
        /// lock object for all map lookups and additions.
        /// </summary>
        private readonly ExpressionMapperConfigurationBuilder configuration = new ExpressionMapperConfigurationBuilder();

        public ExpressionMapper(Action<ExpressionMapperConfigurationBuilder> configAction)
        {
            configAction(configuration);
        }

        public static ExpressionMapper Create<TFrom, TTo>()
        {
            return new ExpressionMapper(config => config.CreateMap<TFrom, TTo>());
        }

        public Expression MapExpression(Expression expression)
        {
            return CreateVisitor(null, null).Visit(expression);
        }

        public Expression MapExpression(Expression expression, object mapFromSource, Expression mapToSource)
        {
            // mapFromSource is matched by reference in VisitConstant, so only that very object is
            // replaced by mapToSource.
            return CreateVisitor(mapFromSource, mapToSource).Visit(expression);
        }

        /// <summary>
        /// Recurses into arrays and generic arguments: with Order mapped to OrderData, Order[]
        /// gives OrderData[] and Func&lt;Order, bool&gt; gives Func&lt;OrderData, bool&gt;, while
        /// int comes back unchanged. Only the exact source type is looked up, so a type derived
        /// from a mapped type stays unmapped unless it has a map of its own.
        /// </summary>
        public Type MapType(Type type)
        {
            if (type == null)
            {
                return null;
            }
            TypeMap typeMap;
            // LearnMap adds maps under this same lock, so the lookup never sees the dictionary
            // half-changed.
            lock (configuration)
            {
                if (configuration.TypeMaps.TryGetValue(type, out typeMap))
                {
                    return typeMap.DstType;
                }
            }
            if (type.IsArray)
            {
                var elementType = MapType(type.GetElementType());
                // An unchanged element type gives back the original array type, so callers
                // comparing types with == see no change; the generic branch below likewise builds
                // a new type only when an argument changed.
                return elementType == type.GetElementType() ? type : elementType.MakeArrayType();
            }
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                var arguments = type.GetGenericArguments();
                var mappedArguments = arguments.Select(MapType).ToArray();
                if (!arguments.SequenceEqual(mappedArguments))
                {
                    return type.GetGenericTypeDefinition().MakeGenericType(mappedArguments);
                }
            }
            return type;
        }

        /// <summary>
        /// A member of an unmapped type is returned as it is; a member of a mapped type with no
        /// counterpart gives null.
        /// </summary>
        public MemberInfo MapMember(MemberInfo mi)
        {
            // ReflectedType is the type the member was obtained through, which can be a derived
            // type; DeclaringType is the fallback.
            var srcType = mi.ReflectedType ?? mi.DeclaringType;
            var dstType = MapType(srcType);
            return dstType == srcType ? mi : MapMember(srcType, mi, dstType);
        }

        internal MemberInfo MapMember(Type srcType, MemberInfo mi, Type dstType)
        {
            // The map of the accessed type or of the nearest mapped base type names the member;
            // otherwise the member of the same name on the mapped type is taken.
            for (var type = srcType; type != null; type = type.BaseType)
            {
                TypeMap typeMap;
                lock (configuration)
                {
                    configuration.TypeMaps.TryGetValue(type, out typeMap);
                }
                MemberMap memberMap;
                // E.g. a DerivedDto with no map of its own whose base BaseDto maps to BaseData
                // resolves Id through BaseDto's map, provided dstType is BaseData or derives from
                // it.
                if (typeMap != null && typeMap.SrcMemberMaps.TryGetByKey(mi.Name, out memberMap) && memberMap.DstMember != null
                    && memberMap.DstMember.DeclaringType.IsAssignableFrom(dstType))
                {
                    return memberMap.DstMember;
                }
            }
            // Falls back to a property of the same name, else a public field; null when neither
            // exists, which VisitMember turns into an exception.
            return (MemberInfo) dstType.GetFlattenProperty(mi.Name) ?? dstType.GetField(mi.Name);
        }

        /// <summary>
        /// Records that a source member type stands for a destination member type: a class type
        /// maps to a class type, a sequence of elements to a sequence of elements.
        /// </summary>
        internal void LearnMap(Type srcType, Type dstType)
        {
            // Nothing to learn when the types are equal or the source already maps to the
            // destination; this also ends the recursion.
            if (srcType == dstType || MapType(srcType) == dstType)
            {
                return;
            }
            var srcElementType = srcType.FindEnumerableElementType(true);
            var dstElementType = dstType.FindEnumerableElementType(true);
            // For two sequences the element types are learned instead, e.g. List<LineDto> against
            // ICollection<Line> learns LineDto to Line; MapType then derives the collection types
            // from their elements.
            if (srcElementType != null && dstElementType != null)
            {
                LearnMap(srcElementType, dstElementType);
                return;
            }
            // Only class-to-class pairs become maps; strings are excluded and value-type pairs are
            // not learned.
            if (srcType.IsClass && dstType.IsClass && srcType != typeof(string) && dstType != typeof(string))
            {
                lock (configuration)
                {
                    // Checked again under the lock, because CreateMap would replace a configured
                    // or already learned map.
                    if (!configuration.TypeMaps.ContainsKey(srcType))
                    {
                        configuration.CreateMap(srcType, dstType);
                    }
                }
            }
        }

        protected virtual ExpressionMapperVisitor CreateVisitor(object mapFromSource, Expression mapToSource)
        {
            return new ExpressionMapperVisitor(this, mapFromSource, mapToSource);
        }

        /// <summary>
        /// Rewrites one expression; the source constant (mapFromSource) is replaced by mapToSource.
        /// </summary>
        public class ExpressionMapperVisitor : ExpressionVisitor
        {
            /// <summary>
            /// Maps each original parameter to exactly one new parameter: an expression tree needs
            /// the lambda's parameter and each use in its body to be the same object, or compiling
            /// it fails.
            /// </summary>
            private readonly Dictionary<ParameterExpression, ParameterExpression> parameters =
                new Dictionary<ParameterExpression, ParameterExpression>();

            public ExpressionMapperVisitor(ExpressionMapper expressionMapper, object mapFromSource, Expression mapToSource)
            {
                ExpressionMapper = expressionMapper;
                MapFromSource = mapFromSource;
                MapToSource = mapToSource;
            }

            protected ExpressionMapper ExpressionMapper { get; }
            protected object MapFromSource { get; }
            protected Expression MapToSource { get; }

            protected override Expression VisitConstant(ConstantExpression node)
            {
                if (MapFromSource != null && node.Value == MapFromSource)
                {
                    return MapToSource;
                }
                return base.VisitConstant(node);
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                ParameterExpression mapped;
                if (!parameters.TryGetValue(node, out mapped))
                {
                    var type = ExpressionMapper.MapType(node.Type);
                    // An unmapped parameter is reused as it is; a mapped one keeps its name.
                    mapped = type == node.Type ? node : Expression.Parameter(type, node.Name);
                    parameters.Add(node, mapped);
                }
                return mapped;
            }

            protected override Expression VisitLambda<T>(Expression<T> node)
            {
                // Parameters are mapped before the body, and the shared cache makes the body's
                // uses resolve to these same new parameters.
                var lambdaParameters = node.Parameters.Select(x => (ParameterExpression) VisitParameter(x)).ToList();
                var body = Visit(node.Body);
                if (body == node.Body && lambdaParameters.SequenceEqual(node.Parameters))
                {
                    return node;
                }
                var delegateType = ExpressionMapper.MapType(node.Type);
                var returnType = delegateType.GetMethod("Invoke").ReturnType;
                // If the body no longer fits the mapped return type, as when x => x.Date now reads
                // a DateTimeOffset while Func<OrderDto, DateTime> maps to Func<Order, DateTime>, a
                // delegate type is built from the new parameter types and the body type.
                if (!returnType.IsAssignableFrom(body.Type))
                {
                    delegateType = Expression.GetDelegateType(lambdaParameters.Select(x => x.Type).Concat(new[] {body.Type}).ToArray());
                }
                return Expression.Lambda(delegateType, body, node.Name, node.TailCall, lambdaParameters);
            }

            protected override Expression VisitMember(MemberExpression node)
            {
                var expression = Visit(node.Expression);
                // A static member, whose instance expression is null, or an instance whose type
                // did not change needs no member lookup.
                if (expression == null || expression.Type == node.Expression.Type)
                {
                    return node.Update(expression);
                }
                var member = ExpressionMapper.MapMember(node.Expression.Type, node.Member, expression.Type);
                if (member == null)
                {
                    throw new InvalidOperationException(string.Format("Member {0}.{1} has no counterpart in {2}",
                        node.Expression.Type, node.Member.Name, expression.Type));
                }
                var result = Expression.MakeMemberAccess(expression, member);
                // Learning here makes later parts map: in o => o.Lines.Any(l => l.Qty > 0),
                // visiting o.Lines learns LineDto to Line when their element types are found,
                // before the argument lambda is visited, so l becomes a Line parameter and
                // Any<LineDto> becomes Any<Line>.
                ExpressionMapper.LearnMap(node.Type, result.Type);
                return result;
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                var instance = Visit(node.Object);
                var arguments = Visit(node.Arguments);
                var method = node.Method;
                if (method.IsGenericMethod)
                {
                    var genericArguments = method.GetGenericArguments();
                    // Generic arguments are mapped after the instance and arguments were visited,
                    // so maps learned from them are already in place.
                    var mappedArguments = genericArguments.Select(ExpressionMapper.MapType).ToArray();
                    if (!genericArguments.SequenceEqual(mappedArguments))
                    {
                        method = method.GetGenericMethodDefinition().MakeGenericMethod(mappedArguments);
                    }
                }
                else if (instance != null && instance.Type != node.Object.Type && !method.DeclaringType.IsAssignableFrom(instance.Type))
                {
                    // An instance method of a mapped type is looked up on the new type by name and
                    // mapped parameter types.
                    var parameterTypes = method.GetParameters().Select(x => ExpressionMapper.MapType(x.ParameterType)).ToArray();
                    method = instance.Type.GetFlattenMethod(method.Name, parameterTypes)
                             ?? throw new InvalidOperationException(string.Format("Method {0}.{1} has no counterpart in {2}",
                                 node.Object.Type, node.Method.Name, instance.Type));
                }
                // Reference checks; Visit on an argument collection returns the same collection
                // when no argument changed.
                if (instance == node.Object && arguments == node.Arguments && method == node.Method)
                {
                    return node;
                }
                return Expression.Call(instance, method, arguments);
            }

            protected override Expression VisitUnary(UnaryExpression node)
            {
                var operand = Visit(node.Operand);
                // A conversion such as (OrderDto)x is retargeted to the mapped type.
                var type = ExpressionMapper.MapType(node.Type);
                if (operand == node.Operand && type == node.Type)
                {
                    return node;
                }
                if (node.NodeType == ExpressionType.Quote)
                {
                    return Expression.Quote(operand);
                }
                // The user-defined operator method is kept only while the operand type is
                // unchanged, since its parameter type would not fit the new operand.
                return Expression.MakeUnary(node.NodeType, operand, type, operand.Type == node.Operand.Type ? node.Method : null);
            }

            protected override Expression VisitBinary(BinaryExpression node)
            {
                var left = Visit(node.Left);
                var right = Visit(node.Right);
                // Conversion is the lambda of a coalesce or compound assignment and null
                // otherwise; Visit passes null through.
                var conversion = (LambdaExpression) Visit(node.Conversion);
                if (left == node.Left && right == node.Right && conversion == node.Conversion)
                {
                    return node;
                }
                // A side left in the source type (e.g. a captured DateTime compared to a member
                // now of the mapped type DateTimeOffset) is converted to the other side's type.
                if (left.Type != right.Type)
                {
                    // E.g. left became DateTimeOffset and right stayed DateTime: if DateTime maps
                    // to DateTimeOffset, right is converted.
                    if (ExpressionMapper.MapType(right.Type) == left.Type)
                    {
                        right = Expression.Convert(right, left.Type);
                    }
                    else if (ExpressionMapper.MapType(left.Type) == right.Type)
                    {
                        left = Expression.Convert(left, right.Type);
                    }
                }
                // The operator method is kept only when neither side changed type; otherwise
                // MakeBinary chooses the operator for the new types.
                var method = left.Type == node.Left.Type && right.Type == node.Right.Type ? node.Method : null;
                return Expression.MakeBinary(node.NodeType, left, right, node.IsLiftedToNull, method, conversion);
            }

            protected override Expression VisitTypeBinary(TypeBinaryExpression node)
            {
                var expression = Visit(node.Expression);
                // Type tests are retargeted to the mapped type, e.g. x is OrderDto becomes x is
                // Order.
                var type = ExpressionMapper.MapType(node.TypeOperand);
                if (expression == node.Expression && type == node.TypeOperand)
                {
                    return node;
                }
                return node.NodeType == ExpressionType.TypeEqual
                    ? Expression.TypeEqual(expression, type)
                    : Expression.TypeIs(expression, type);
            }

            protected override Expression VisitConditional(ConditionalExpression node)
            {
                var test = Visit(node.Test);
                var ifTrue = Visit(node.IfTrue);
                var ifFalse = Visit(node.IfFalse);
                if (test == node.Test && ifTrue == node.IfTrue && ifFalse == node.IfFalse)
                {
                    return node;
                }
                // The result type is mapped too, so a conditional that gave a source type now
                // gives the mapped type.
                return Expression.Condition(test, ifTrue, ifFalse, ExpressionMapper.MapType(node.Type));
            }
        }
    }
}
