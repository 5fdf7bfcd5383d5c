/*
 * Rewrites LINQ expressions written against the data-contract DTO types into equivalent
 * expressions over the OData client DTO types. The type pairs in configAction are handed to the
 * base ExpressionMapper, and CreateVisitor supplies the visitor that walks each expression. That
 * visitor lets the base class map every method call first. It then replaces each
 * `Enumerable.Contains(collection, key)` call with a chain of `key == value` comparisons joined by
 * Or.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using OData = Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;

namespace Melnotro.Data.XLibraries.Client.Repositories.Mapping
{
    internal class DtoToODataExpressionMapper : ExpressionMapper
    {
        /// <summary>
        /// Both a base DTO and its derived DTO are paired with the same OData type, so
        /// CategoryBaseDto and CategoryDto both map to OData.CategoryDto.
        /// </summary>
        private static readonly Action<ExpressionMapperConfigurationBuilder> configAction = config =>
        {
            config.CreateMap<LibraryKindDto, OData.LibraryKindDto>();
            config.CreateMap<LibraryInfoDto, OData.LibraryInfoDto>();
            config.CreateMap<LibraryDto, OData.LibraryDto>();
            config.CreateMap<LibraryDependencyBaseDto, OData.LibraryDependencyDto>();
            config.CreateMap<LibraryDependencyDto, OData.LibraryDependencyDto>();
            config.CreateMap<LibraryUserDto, OData.LibraryUserDto>();

            config.CreateMap<CategoryBaseDto, OData.CategoryDto>();
            config.CreateMap<CategoryDto, OData.CategoryDto>();

            config.CreateMap<EntityBaseDto, OData.EntityDto>();
            config.CreateMap<EntityDto, OData.EntityDto>();
            config.CreateMap<EntityExtensionBaseDto, OData.EntityExtensionDto>();
            config.CreateMap<EntityExtensionDto, OData.EntityExtensionDto>();

            config.CreateMap<EnumTypeBaseDto, OData.EnumTypeDto>();
            config.CreateMap<EnumTypeDto, OData.EnumTypeDto>();
            config.CreateMap<EnumTypeExtensionBaseDto, OData.EnumTypeExtensionDto>();
            config.CreateMap<EnumTypeExtensionDto, OData.EnumTypeExtensionDto>();
            config.CreateMap<EnumValueDto, OData.EnumValueDto>();

            config.CreateMap<PropertyDto, OData.PropertyDto>();
            config.CreateMap<PropertyValueDto, OData.PropertyValueDto>();

            config.CreateMap<StringResourceDto, OData.StringResourceDto>();

            config.CreateMap<TypeBaseDto, OData.TypeDto>();
            config.CreateMap<TypeDto, OData.TypeDto>();
            config.CreateMap<TypeExtensionBaseDto, OData.TypeExtensionDto>();
            config.CreateMap<TypeExtensionDto, OData.TypeExtensionDto>();
        };

        public DtoToODataExpressionMapper() : base(configAction)
        {
        }

        /// <summary>
        /// Overriding this factory makes the base mapper use the Contains-rewriting visitor below
        /// instead of a plain one.
        /// </summary>
        protected override ExpressionMapperVisitor CreateVisitor(object mapFromSource, Expression mapToSource)
            => new ODataExpressionMapperVisitor(this, mapFromSource, mapToSource);

        private class ODataExpressionMapperVisitor : ExpressionMapperVisitor
        {
            public ODataExpressionMapperVisitor(ExpressionMapper expressionMapper, object mapFromSource,
                Expression mapToSource) : base(
                expressionMapper, mapFromSource, mapToSource)
            {
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                // The base visit runs first, so the arguments inspected below are already mapped
                // to OData types.
                var expressoion = base.VisitMethodCall(node);

                if (expressoion is MethodCallExpression methodCall &&
                    methodCall.Method.DeclaringType == typeof(Enumerable))
                {
                    // Gets the open generic definition of the two-argument Contains(source, value)
                    // so that closed calls with any element type can be matched; the overload that
                    // takes a comparer does not match. It is rebuilt on every visited Enumerable
                    // call.
                    var genericMethodDefinition =
                        ((Expression<Action>)(() =>
                            Enumerable.Contains(default(IEnumerable<object>), default(object)))).GetMethodInfoFromLambda()
                        .GetGenericMethodDefinition();

                    if (methodCall.Method.IsGenericMethod &&
                        methodCall.Method.GetGenericMethodDefinition() == genericMethodDefinition)
                    {
                        IEnumerable<object> list;

                        // A constant source is enumerated directly. Any other source expression is
                        // compiled and run now, so the collection is captured at rewrite time and
                        // must not depend on the query's own parameters.
                        if (methodCall.Arguments[0] is ConstantExpression constantExpression)
                        {
                            list = ((IEnumerable)constantExpression.Value).Cast<object>();
                        }
                        else
                        {
                            list = ((IEnumerable) Expression.Lambda(methodCall.Arguments[0]).Compile().DynamicInvoke())
                                .Cast<object>();
                        }

                        var keyAccessor = methodCall.Arguments[1];

                        // Each element becomes a constant typed as the call's element type T and
                        // is compared with the key expression.
                        var orExpressions = list.Select(value => Expression.Equal(keyAccessor, Expression.Constant(value, methodCall.Method.GetGenericArguments()[0])));
                        // Folding from false turns keys {3, 5} into ((false Or key == 3) Or key ==
                        // 5); an empty collection yields just the constant false.
                        var result =
                            orExpressions.Aggregate((Expression) Expression.Constant(false), Expression.Or);

                        return result;
                    }
                }

                // Calls that are not the two-argument Enumerable.Contains are returned exactly as
                // the base visitor mapped them.
                return expressoion;
            }
        }
    }
}
