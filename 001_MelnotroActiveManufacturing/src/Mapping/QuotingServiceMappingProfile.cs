/*
 * Defines two AutoMapper maps for quoting service responses. In the first, an order DTO becomes an
 * AmfQuote. Most quote members are ignored by member mapping and rebuilt in AfterMap, which turns
 * raw option records into library entities and derives the fabrication profile, output job
 * template, quantity, time and cost. In the second, an options validation response becomes a
 * ValidationResult of error annotations. Both maps fetch a QuotingServiceMapperContext through
 * GetMapperContext, so callers must supply one holding the library and the entity provider.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.ActiveManufacturing.Mapping
{
    internal class QuotingServiceMappingProfile : Profile
    {
        public QuotingServiceMappingProfile()
        {
            // IsValid and InvalidReason come straight from the DTO. Every ignored member is either
            // set in AfterMap below or left at its existing value there.
            CreateMap<AmfOrderDto, AmfQuote>()
                .ForMember(dst => dst.IsValid, opt => opt.MapFrom(src => src.IsQuoteValid))
                .ForMember(dst => dst.InvalidReason, opt => opt.MapFrom(src => src.InvalidQuoteReason))
                .ForMember(dst => dst.TotalTime, opt => opt.Ignore())
                .ForMember(dst => dst.TotalCost, opt => opt.Ignore())
                .ForMember(dst => dst.Quantity, opt => opt.Ignore())
                .ForMember(dst => dst.QuoteDto, opt => opt.Ignore())
                .ForMember(dst => dst.FabricationProfileId, opt => opt.Ignore())
                .ForMember(dst => dst.OutputJobTemplate, opt => opt.Ignore())
                .ForMember(dst => dst.RequestOptions, opt => opt.Ignore())
                .ForMember(dst => dst.ResponseOptions, opt => opt.Ignore())
                .ForMember(dst => dst.OptionsValidationResult, opt => opt.Ignore())
                .AfterMap((src, dst, ctx) =>
                {
                    // Both collections are cleared first, so mapping onto an existing quote does
                    // not append to its old options. This requires both collections to be non-null
                    // already.
                    dst.RequestOptions.Clear();
                    dst.ResponseOptions.Clear();

                    var mapperContext = ctx.GetMapperContext<QuotingServiceMapperContext>();
                    dst.QuoteDto = src;

                    // Each option record is resolved to an entity by the library's
                    // StrongTypeProvider. The library must be castable to IStrongTypeLibrary, or
                    // the cast throws InvalidCastException.
                    if (src.QuoteRequestOptions != null)
                    {
                        dst.RequestOptions.AddRange(
                            src.QuoteRequestOptions.Select(x =>
                                ((IStrongTypeLibrary)mapperContext.AmfLibrary).StrongTypeProvider.GetEntity(x, false)));
                    }

                    if (src.Options != null)
                    {
                        dst.ResponseOptions.AddRange(
                            src.Options.Select(x =>
                                ((IStrongTypeLibrary)mapperContext.AmfLibrary).StrongTypeProvider.GetEntity(x, false)));

                        // Profile precedence: an IAmfFabProfileId among the response options wins,
                        // and the request options are searched only if there is none. For example,
                        // request profile A with response profile B gives B, and a response with
                        // no profile gives A. This lookup runs only when src.Options is non-null.
                        // If nothing is found, FabricationProfileId keeps its prior value.
                        var fabProfile = dst.ResponseOptions
                                            .OfType<IAmfFabProfileId>()
                                            .FirstOrDefault();

                        if (fabProfile != null)
                        {
                            dst.FabricationProfileId = fabProfile.FabProfileId;
                        }
                        else
                        {
                            fabProfile = dst.RequestOptions
                                            .OfType<IAmfFabProfileId>()
                                            .FirstOrDefault();

                            if (fabProfile != null)
                            {
                                dst.FabricationProfileId = fabProfile.FabProfileId;
                            }
                        }

                        // The output job template is taken only from the response options. If none
                        // is found, OutputJobTemplate is left untouched.
                        var outputTemplate = dst.ResponseOptions
                                                .OfType<IAmfOutJobTemplateId>()
                                                .FirstOrDefault();

                        if (outputTemplate != null)
                        {
                            dst.OutputJobTemplate = outputTemplate.OutputJobTemplateId;
                        }
                    }

                    // Quantity comes from the first PCB fabrication item. It is 0 when Items is
                    // null or contains no such item.
                    var i = src.Items?.OfType<AmfOrderItemPcbFabDto>().FirstOrDefault();

                    dst.Quantity = i?.Quantity ?? 0;
                    // A missing manufacture time becomes TimeSpan.Zero. The cost pairs Total with
                    // the DTO's own Currency.
                    dst.TotalTime = src.EstimatedManufactureTime ?? TimeSpan.Zero;
                    dst.TotalCost = new Money(src.Total, src.Currency);
                });

            // ConvertUsing replaces member mapping entirely, so this lambda alone builds the
            // result.
            CreateMap<AmfValidateOptionsResponseDto, ValidationResult>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    var mapperContext = ctx.GetMapperContext<QuotingServiceMapperContext>();

                    // An existing destination is reused with its annotations cleared, so errors
                    // from an earlier validation do not carry over. Otherwise a new result is
                    // created.
                    var result = dst ?? new ValidationResult();
                    result.Annotations.Clear();

                    // Invalid entities that the provider cannot resolve, and entities with no
                    // invalid properties, add nothing. Each remaining property adds one Error
                    // annotation, so an entity with two bad properties gives two annotations.
                    foreach (var invalidEntity in src.InvalidEntities)
                    {
                        var entity = mapperContext.EntityProvider.GetEntity(invalidEntity.EntityId);

                        if (entity != null && invalidEntity.InvalidProperties.Any())
                        {
                            foreach (var invalidOption in invalidEntity.InvalidProperties)
                            {
                                result.Add(new ValidationAnnotation(
                                    entity,
                                    invalidOption.PropertyName,
                                    invalidOption.ErrorMessage,
                                    ValidationSeverity.Error));
                            }
                        }
                    }

                    return result;
                });
        }
    }

    /// <summary>
    /// Carries what the maps need at mapping time: AmfLibrary for turning options into entities in
    /// the quote map, and EntityProvider for looking up entities by id in the validation map.
    /// </summary>
    internal class QuotingServiceMapperContext
    {
        #region Properties

        public IAmfLibrary AmfLibrary { get; set; }

        public IEntityProvider EntityProvider { get; set; }

        #endregion
    }
}
