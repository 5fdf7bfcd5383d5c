/*
 * Tests the wrapper that builds a mapper from an AutoMapper configuration. A context value
 * supplied by the caller reaches a value resolver, and a configuration that leaves members
 * unmapped is rejected when the wrapper is built. A map that hands back its own source object
 * throws, while a null source is expected to map to null.
 */
using System;
using AutoMapper;
using Melnotro.Infrastructure.Data;
using Xunit;

namespace Melnotro.Infrastructure.Mapping.AutoMapper.Tests
{
    public class AutoMapperWrapperTests
    {
        public class OrderDto
        {
            public int Id { get; set; }
            public string Customer { get; set; }
        }

        public class OrderViewModel : ObservableObject
        {
            public int Id { get; set; }
            public string Customer { get; set; }
            public string Owner { get; set; }
        }

        /// <summary>
        /// Resolver for Owner that returns whatever context value the caller passed to
        /// MapWithContext, read as a string.
        /// </summary>
        private class OwnerResolver : IValueResolver<OrderDto, OrderViewModel, string>
        {
            public string Resolve(OrderDto source, OrderViewModel destination, string destMember, ResolutionContext context)
                => context.GetMapperContext<string>();
        }

        /// <summary>
        /// Every test builds its mapper here, so a configuration error surfaces as an exception
        /// from this call.
        /// </summary>
        private static IMapper CreateMapper(Action<IMapperConfigurationExpression> config)
            => new AutoMapperWrapper(new MapperConfiguration(config));

        [Fact]
        public void Maps_a_dto_to_an_observable_view_model_with_the_callers_context()
        {
            IMapper mapper = CreateMapper(cfg => cfg.CreateMap<OrderDto, OrderViewModel>()
                .IgnoreWellKnown()
                .ForMember(x => x.Owner, opt => opt.MapFrom<OwnerResolver>()));

            var viewModel = mapper.MapWithContext<OrderDto, OrderViewModel>(new OrderDto { Id = 7, Customer = "Acme" }, "alice");

            Assert.Equal(7, viewModel.Id);
            Assert.Equal("Acme", viewModel.Customer);
            Assert.Equal("alice", viewModel.Owner);
            // A plain Map passes no context, and Owner is then expected to stay null.
            Assert.Null(mapper.Map<OrderDto, OrderViewModel>(new OrderDto()).Owner);
        }

        [Fact]
        public void Configuration_that_leaves_a_member_unmapped_fails_at_construction()
        {
            // Without IgnoreWellKnown the two freeze flags of ObservableObject have no source.
            Assert.Throws<AutoMapperConfigurationException>(() =>
                CreateMapper(cfg => cfg.CreateMap<OrderDto, OrderViewModel>().ForMember(x => x.Owner, opt => opt.Ignore())));
        }

        [Fact]
        public void A_mapping_that_returns_its_source_is_refused()
        {
            // ConvertUsing(x => x) makes the map return the very object it was given, which is the
            // case the wrapper is expected to refuse.
            IMapper mapper = CreateMapper(cfg => cfg.CreateMap<OrderDto, OrderDto>().ConvertUsing(x => x));
            var dto = new OrderDto();

            Assert.Throws<Exception>(() => mapper.Map<OrderDto, OrderDto>(dto));
            Assert.Throws<Exception>(() => mapper.Map(dto, typeof(OrderDto), typeof(OrderDto)));
            Assert.Null(mapper.Map<OrderDto, OrderDto>(null));
        }
    }
}
