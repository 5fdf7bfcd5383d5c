/*
 * Rewrites expressions written against the contract DTOs into expressions over the generated
 * client types in the nested ActiveManufacturing namespace. A static configuration lists the
 * source-to-target type pairs and goes to the ExpressionMapper base constructor. The base gets its
 * visitor through CreateVisitor. The visitor added here also turns each Enumerable.Contains call
 * into a chain of equality tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;

namespace Melnotro.ActiveManufacturing.Client.Mapping
{
	using ActiveManufacturing = global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;

	internal class DtoToODataExpressionMapper : ExpressionMapper
	{
		#region Static Members

		/// <summary>
		/// This configuration is static and shared by every instance; each CreateMap pairs a
		/// contract type with the client type it is rewritten to.
		/// </summary>
		private static readonly Action<ExpressionMapperConfigurationBuilder> configAction = config =>
		{
			config.CreateMap<AmfDeliveryAddressDto, ActiveManufacturing.AmfDeliveryAddressDto>();
			config.CreateMap<AmfManufacturerDto, ActiveManufacturing.AmfManufacturerDto>();
			config.CreateMap<AmfManufacturerEmployeeDto, ActiveManufacturing.AmfManufacturerEmployeeDto>();
			config.CreateMap<AmfManufacturerInfoDto, ActiveManufacturing.AmfManufacturerInfoDto>();
			config.CreateMap<AmfLogoDto, ActiveManufacturing.AmfLogoDto>();
			config.CreateMap<AmfMediaContentDto, ActiveManufacturing.AmfMediaContentDto>();
			config.CreateMap<AmfOrderDto, ActiveManufacturing.AmfOrderDto>();
			// AmfOrderBaseDto and AmfOrderDto both target the client AmfOrderDto, so expressions
			// over either end up on the same type.
			config.CreateMap<AmfOrderBaseDto, ActiveManufacturing.AmfOrderDto>();
			config.CreateMap<AmfOrderDataDto, ActiveManufacturing.AmfOrderDataDto>();
			config.CreateMap<AmfOrderItemDto, ActiveManufacturing.AmfOrderItemDto>();
			config.CreateMap<AmfOrderItemPcbFabDto, ActiveManufacturing.AmfOrderItemPcbFabDto>();
			config.CreateMap<AmfOrderItemPcbAsmDto, ActiveManufacturing.AmfOrderItemPcbAsmDto>();
			config.CreateMap<AmfOrderItemBomDto, ActiveManufacturing.AmfOrderItemBomDto>();
			config.CreateMap<AmfOrderOperationDto, ActiveManufacturing.AmfOrderOperationDto>();
			config.CreateMap<AmfProgressDetailsDto, ActiveManufacturing.AmfProgressDetailsDto>();
			config.CreateMap<AmfInvoiceDto, ActiveManufacturing.AmfInvoiceDto>();
			config.CreateMap<AmfInvoiceItemDto, ActiveManufacturing.AmfInvoiceItemDto>();
			config.CreateMap<AmfQuoteRequestDto, ActiveManufacturing.AmfQuoteRequestDto>();
			config.CreateMap<AmfVaultItemIdDto, ActiveManufacturing.AmfVaultItemIdDto>();
			config.CreateMap<AmfSavedDeliveryAddressDto, ActiveManufacturing.AmfSavedDeliveryAddressDto>();
			config.CreateMap<AmfTaskProgressDto, ActiveManufacturing.AmfTaskProgressDto>();
			config.CreateMap<AmfTaskStateDto, ActiveManufacturing.AmfTaskStateDto>();
			config.CreateMap<AmfAttachmentDto, ActiveManufacturing.AmfAttachmentDto>();

			// The generic order revision is paired with the client's closed revision type, whose
			// name refers to AmfOrderDataDto rather than AmfOrderDto.
			config.CreateMap<Infrastructure.Data.Revision<AmfOrderDto>, ActiveManufacturing.Revision_1OfAmfOrderDataDto>();

			config.CreateMap<Infrastructure.Security.Dto.ApiCredentialsDto, ActiveManufacturing.ApiCredentialsDto>();
			config.CreateMap<Infrastructure.Exceptions.Dto.ExceptionDto, ActiveManufacturing.ExceptionDto>();
			config.CreateMap<Infrastructure.Globalization.Money, ActiveManufacturing.Money>();
			config.CreateMap<Infrastructure.Serialization.SObjectDto, ActiveManufacturing.SObjectDto>();
			config.CreateMap<Data.XLibraries.DataContracts.EntityBaseDto, ActiveManufacturing.EntityDto>();
			config.CreateMap<Data.XLibraries.DataContracts.EntityDto, ActiveManufacturing.EntityDto>();
			config.CreateMap<Data.XLibraries.DataContracts.PropertyValueDto, ActiveManufacturing.PropertyValueDto>();
			config.CreateMap<Data.XLibraries.DataContracts.ValueDto, ActiveManufacturing.ValueDto>();
			config.CreateMap<Pay.Contracts.Dto.PayAppRequestDto, ActiveManufacturing.PayAppRequestDto>();
			config.CreateMap<Pay.Contracts.Dto.PayProviderInfoDto, ActiveManufacturing.PayProviderInfoDto>();

			// Pairs DateTime with DateTimeOffset, so date values have a type pair alongside the
			// DTOs.
			config.CreateMap<DateTime, DateTimeOffset>();
		};

		#endregion

		public DtoToODataExpressionMapper() : base(configAction)
		{ }

		/// <summary>
		/// The base mapper calls this to get its visitor, and returning the subclass is what
		/// switches on the Contains rewrite below.
		/// </summary>
		protected override ExpressionMapperVisitor CreateVisitor(object mapFromSource, Expression mapToSource)
		{
			return new ODataExpressionMapperVisitor(this, mapFromSource, mapToSource);
		}

		private class ODataExpressionMapperVisitor : ExpressionMapperVisitor
		{
			public ODataExpressionMapperVisitor(ExpressionMapper expressionMapper, object mapFromSource, Expression mapToSource)
				: base(expressionMapper, mapFromSource, mapToSource)
			{ }

			/// <summary>
			/// Runs the base visit first, so the rewrite sees the call with its arguments already
			/// visited. Calls that are not rewritten are returned exactly as the base produced
			/// them.
			/// </summary>
			protected override Expression VisitMethodCall(MethodCallExpression node)
			{
				var visitedNode = base.VisitMethodCall(node);
				var visitedMethodCall = visitedNode as MethodCallExpression;
				// Only static System.Linq.Enumerable methods qualify; Queryable.Contains and
				// instance methods such as List<T>.Contains are left alone.
				if (visitedMethodCall != null && visitedMethodCall.Method.DeclaringType == typeof(Enumerable)) {
					// Finds the single Contains(IEnumerable<T>, T) definition and skips the
					// overload that takes an IEqualityComparer. Single throws unless exactly one
					// method matches. This lookup repeats for every Enumerable call visited.
					var enumerableContainsMethod = typeof(Enumerable).GetMethods().
						Single(m =>
							m.Name == "Contains" &&
							m.IsGenericMethodDefinition &&
							m.IsStatic &&
							m.GetGenericArguments().Length == 1 &&
							m.GetParameters().Length == 2 &&
							m.ReturnType == typeof(bool) &&
							m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IEnumerable<>).MakeGenericType(m.GetGenericArguments()[0]), m.GetGenericArguments()[0] })).
						GetGenericMethodDefinition();

					// Compares generic definitions, because the visited call is closed over a
					// concrete element type such as int.
					if (visitedMethodCall.Method.IsGenericMethod && visitedMethodCall.Method.GetGenericMethodDefinition() == enumerableContainsMethod) {
						var valuesExpression = visitedMethodCall.Arguments[0];
						IEnumerable<object> values;
						var valuesConstantExpression = valuesExpression as ConstantExpression;
						// A constant collection is read directly. Any other collection expression
						// is compiled and run once, at mapping time, so it must not refer to the
						// query's lambda parameters. Its values are fixed from then on.
						if (valuesConstantExpression != null) {
							values = ((IEnumerable)valuesConstantExpression.Value).Cast<object>();
						}
						else {
							var valuesLambda = Expression.Lambda(valuesExpression);
							var valuesArray = (IEnumerable)valuesLambda.Compile().DynamicInvoke();
							values = valuesArray.Cast<object>();
						}

						var keyAccessor = visitedMethodCall.Arguments[1];
						// Each value becomes key == value, with the constant typed as the element
						// type so both operands match. The tests are folded with Or onto a false
						// seed. Example: values {3, 7} give ((false Or key == 3) Or key == 7), and
						// an empty collection leaves only the constant false.
						return values.
							Select(value => Expression.Equal(keyAccessor, Expression.Constant(value, visitedMethodCall.Method.GetGenericArguments()[0]))).
							Aggregate((Expression)Expression.Constant(false), Expression.Or);
					}
				}

				return visitedNode;
			}
		}
	}
}
