/*
 * Configures AutoMapper maps that turn quote, estimation, impact and DFM rule-violation data into
 * view models, and packed colors into System.Drawing colors. The quote map fills a caller-supplied
 * AppViewModel with flags, totals and note labels. It splits the response options by type into
 * estimation and impact lists. Each list is refilled through a converter that maps every item
 * within the same resolution context. That lets a DataToVmMapperContext from the caller pass its
 * currency down to each estimation's cost.
 */
using Melnotro.ActiveManufacturing.Properties;
using Melnotro.ActiveManufacturing.Dfm;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Color = System.Drawing.Color;
using Color8 = System.Numerics.Color8;

namespace Melnotro.ActiveManufacturing.Mapping
{
  internal class ViewModelMappingProfile : Profile
  {
    public ViewModelMappingProfile()
    {
      // Construction throws, so callers must map onto an existing AppViewModel. Every member not
      // listed here is ignored and keeps its prior value.
      CreateMap<IAmfQuote, AppViewModel>()
        .ConstructUsing((src, ctx) => throw new NotSupportedException("Construction with mapping is not allowed"))
        .ForMember(dst => dst.HasQuoteData, opt => opt.MapFrom(src => src.QuoteDto != null))
        .ForMember(dst => dst.IsQuoteValid, opt => opt.MapFrom(src => src.IsValid))
        .ForMember(dst => dst.QuoteInvalidReason, opt => opt.MapFrom(src => src.InvalidReason))
        .ForMember(dst => dst.TotalTime, opt => opt.MapFrom(src => src.TotalTime))
        .ForMember(dst => dst.TotalCost, opt => opt.MapFrom(src => src.TotalCost))
        .ForMember(dst => dst.Estimations, opt => opt.MapFrom(src => src.ResponseOptions.OfType<IAmfQuoteEstimation>()))
        .ForMember(dst => dst.Impacts, opt => opt.MapFrom(src => src.ResponseOptions.OfType<IAmfQuoteImpact>()))
        .AfterMap((src, dst, ctx) =>
        {
          // Without a quote DTO, both note labels keep whatever the view model already held.
          if (src.QuoteDto != null)
          {
            // Only a tax strictly above zero selects the including-tax label. Zero or a negative
            // tax selects the excluding-tax label.
            dst.TotalCostNotes = src.QuoteDto.Tax > 0 ? Properties.Resources.LabelIncludingTax : Properties.Resources.LabelExcludingTax;
            dst.TotalTimeNotes = src.QuoteDto.EstimatedDeliveryTime != null ? Properties.Resources.LabelIncludingDelivery : Properties.Resources.LabelExcludingDelivery;
          }
        })
        .ForAllOtherMembers(opt => opt.Ignore());


      CreateMap<IEnumerable<IAmfQuoteEstimation>, ObservableList<EstimationViewModel>>()
        .ConvertUsing<CollectionConverter<IAmfQuoteEstimation, EstimationViewModel>>();

      CreateMap<IEnumerable<IAmfQuoteImpact>, ObservableList<ImpactViewModel>>()
        .ConvertUsing<CollectionConverter<IAmfQuoteImpact, ImpactViewModel>>();

      CreateMap<IAmfQuoteEstimation, EstimationViewModel>()
        .IgnoreWellKnown()
        .ForMember(dst => dst.Cost, opt => opt.Ignore())
        .AfterMap((src, dst, ctx) =>
        {
          // The cost needs a currency from the mapper context to build Money. Without a currency,
          // Cost is left untouched because the member is ignored above.
          var mapperContext = ctx.GetMapperContext<DataToVmMapperContext>();
          if (mapperContext.Currency != null)
          {
            // A missing source cost clears the view model's cost to null.
            dst.Cost = src.Cost != null ? new Money(src.Cost.Value, mapperContext.Currency.Value) : null;
          }
        });

      // Both percentage values are divided by 100 to give relative factors.
      CreateMap<IAmfQuoteImpact, ImpactViewModel>()
        .IgnoreWellKnown()
        .ForMember(dst => dst.TimeImpactRel, opt => opt.MapFrom(src => src.TimeImpactPercent / 100))
        .ForMember(dst => dst.CostImpactRel, opt => opt.MapFrom(src => src.CostImpactPercent / 100));

      // SourceViolation keeps a reference to the source violation object itself.
      CreateMap<IAmfDfmRuleViolation, DfmViolationViewModel>()
        .IgnoreWellKnown()
        .ForMember(dst => dst.SourceViolation, opt => opt.MapFrom(src => src));

      CreateMap<Color8, Color>()
        .ConvertUsing(src => Color.FromArgb(src.A, src.R, src.G, src.B));
    }

    /// <summary>
    /// Shared by the estimation and impact list maps.
    /// </summary>
    private class CollectionConverter<TSrcItem, TDstItem> : ITypeConverter<IEnumerable<TSrcItem>, ObservableList<TDstItem>>
    {
      public ObservableList<TDstItem> Convert(IEnumerable<TSrcItem> source, ObservableList<TDstItem> destination, ResolutionContext context)
      {
        var mapperContext = context.GetMapperContext<DataToVmMapperContext>();

        // The destination list is cleared and refilled in place, so it holds only the mapped
        // source items.
        destination.Clear();
        foreach (var item in source)
        {
          // Each item is mapped within this resolution context, so the mapper context reaches the
          // item maps and estimations can read the chosen currency.
          destination.Add(context.Mapper.Map<TDstItem>(item));
        }
        return destination;
      }
    }

  }

  /// <summary>
  /// Per-call settings read by the item maps; a null Currency leaves estimation costs unset.
  /// </summary>
  class DataToVmMapperContext
  {
    public Currency? Currency { get; set; }
  }

}
