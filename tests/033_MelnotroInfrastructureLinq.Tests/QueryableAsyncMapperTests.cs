/*
 * Queries written against PartDto run over an in-memory list of PartData: the mapper rewrites each
 * expression onto the data types and maps the results back through ToDto. The async tests use
 * ToListAsync, CountAsync and FirstOrDefaultAsync, and one builds the three-type form with
 * explicit context creation, destruction, source, mapping and execution delegates. The last test
 * calls ExpressionMapper directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Melnotro.Infrastructure.Linq.Tests
{
    public class QueryableAsyncMapperTests
    {
        public class PinData
        {
            public string Name { get; set; }
        }

        public class PartData
        {
            public int Id { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Starts as an empty list, so R2, which sets no pins, still maps to an empty Pins
            /// list.
            /// </summary>
            public List<PinData> Pins { get; set; } = new List<PinData>();
        }

        public class PinDto
        {
            public string Name { get; set; }
        }

        public class PartDto
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public List<PinDto> Pins { get; set; }
            /// <summary>
            /// Has no PartData counterpart; the last test filters on it to get the mapping error.
            /// </summary>
            public string Footprint { get; set; }
        }

        private static readonly List<PartData> parts = new List<PartData>
        {
            new PartData { Id = 1, Name = "R1", Pins = { new PinData { Name = "1" }, new PinData { Name = "2" } } },
            new PartData { Id = 2, Name = "C1", Pins = { new PinData { Name = "+" } } },
            new PartData { Id = 3, Name = "R2" },
        };

        /// <summary>
        /// The context is ignored here; null data maps to null, which is what lets
        /// FirstOrDefaultAsync return null on no match.
        /// </summary>
        private static object ToDto(object context, object data, Type dstType)
        {
            var part = (PartData) data;
            if (part == null) return null;
            return new PartDto { Id = part.Id, Name = part.Name, Pins = part.Pins.Select(x => new PinDto { Name = x.Name }).ToList() };
        }

        private static IQueryable<PartDto> CreateQuery()
        {
            // The source factory ignores its context and returns the same three parts on every
            // query.
            return new QueryableAsyncMapper<PartData, PartDto>(ctx => parts.AsQueryable(), ToDto);
        }

        [Fact]
        public async Task Async_query_on_dtos_is_answered_from_the_data_source()
        {
            // Only R1 passes: C1 fails the name test and R2 has no pins.
            var query = CreateQuery().Where(x => x.Name.StartsWith("R") && x.Pins.Any(p => p.Name == "2"));

            var list = await query.ToListAsync();

            Assert.Equal(new[] { 1 }, list.Select(x => x.Id));
            Assert.IsType<PartDto>(list[0]);
            // R1 and R2 start with "R", so the count is 2.
            Assert.Equal(2, await CreateQuery().Where(x => x.Name.StartsWith("R")).CountAsync());
            Assert.Equal("C1", (await CreateQuery().Where(x => x.Id == 2).FirstOrDefaultAsync()).Name);
            Assert.Null(await CreateQuery().Where(x => x.Id == 9).FirstOrDefaultAsync());
        }

        [Fact]
        public void Synchronous_enumeration_maps_each_item()
        {
            // Id != 2 leaves R1 and R2, and sorting names descending puts R2 first.
            Assert.Equal(new[] { "R2", "R1" }, CreateQuery().Where(x => x.Id != 2).OrderByDescending(x => x.Name).Select(x => x).ToList().Select(x => x.Name));
        }

        [Fact]
        public async Task Async_sequence_result_is_mapped_with_a_live_context_destroyed_after_enumeration()
        {
            var destroyed = new List<List<bool>>();
            // The delegates, in order, create the context, destroy it, give the source, map each
            // item and execute the query. The mapper records whether its context is already in the
            // destroyed list when it maps each item.
            IQueryable<PartDto> query = new QueryableAsyncMapper<PartData, PartDto, List<bool>>(
                (source, expression, queryCtx, ct) => Task.FromResult(new List<bool>()),
                ctx => destroyed.Add(ctx),
                ctx => parts.AsQueryable(),
                (ctx, data, dstType) => { ctx.Add(destroyed.Contains(ctx)); return ToDto(ctx, data, dstType); },
                (ctx, data, ct) => Task.FromResult<object>(((IQueryable<PartData>) data).ToAsyncEnumerableAsync()));

            var names = new List<string>();
            var sequence = await ((IAsyncQueryProvider) query.Provider).ExecuteAsync<IAsyncEnumerable<PartDto>>(query.Expression, CancellationToken.None);
            await sequence.ForEachAsync(x => names.Add(x.Name));

            // Items come back in source order, since no ordering was applied.
            Assert.Equal(new[] { "R1", "C1", "R2" }, names);
            // One context was created and destroyed, and each of its three entries is false: every
            // item was mapped before destruction.
            Assert.Equal(new[] { false, false, false }, destroyed.Single());
        }

        [Fact]
        public void Expression_mapper_rewrites_members_parameters_and_generic_calls()
        {
            // Maps from the DTO types onto the data types.
            var mapper = ExpressionMapper.Create<PartDto, PartData>();
            Expression<Func<PartDto, object>> include = x => x.Pins.Select(p => p.Name);

            var mapped = (Expression<Func<PartData, object>>) mapper.MapExpression(include);

            // Run on R1, the rewritten selector yields its pin names "1" and "2".
            Assert.Equal(new[] { "1", "2" }, (IEnumerable<string>) mapped.Compile()(parts[0]));
            Assert.Equal(typeof(PinData), mapper.MapType(typeof(PinDto)));
            Assert.Equal(typeof(PartData).GetProperty("Name"), mapper.MapMember(typeof(PartDto).GetProperty("Name")));
            // A filter on a member the data type lacks cannot be answered from the data source.
            Assert.Throws<InvalidOperationException>(() => mapper.MapExpression((Expression<Func<PartDto, bool>>) (x => x.Footprint == "0603")));
        }
    }
}
