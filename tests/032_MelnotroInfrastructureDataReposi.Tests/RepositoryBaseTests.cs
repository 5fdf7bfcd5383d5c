/*
 * Defines a small repository over an in-memory cache to test RepositoryBase. PartData and PinData
 * are the stored items, PartDto and PinDto their mapped views. PartRepository supplies the
 * overrides the base class calls for operation contexts, querying, keys, creation, loading child
 * data and reporting changes. Each operation gets a PartOperationContext, and only write
 * operations get an entities tracker, which AfterTrackChanges appends to Changes for the tests to
 * inspect. CreateRepository seeds three parts and then clears their Pins, so pins can only come
 * back by PartId lookups in the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MapperConfiguration = AutoMapper.MapperConfiguration;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using Melnotro.Infrastructure.Operations;
using Xunit;

namespace Melnotro.Infrastructure.Data.Repositories.Tests
{
    public class PinData
    {
        public int Id { get; set; }
        public int PartId { get; set; }
        public string Name { get; set; }
    }

    public class PartData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<PinData> Pins { get; set; }
    }

    public class PinDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class PartDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<PinDto> Pins { get; set; }
    }

    /// <summary>
    /// UnitOfWork is null. The include hierarchy is passed in by CreateOperationContext, and the
    /// tracker is set only for write operations.
    /// </summary>
    public class PartOperationContext : IRepositoryOperationContext
    {
        public IUnitOfWork UnitOfWork => null;
        public IncludeHierarchy DataIncludeHierarchy { get; set; }
        public IRepositoryOperationEntitiesTracker EntitiesTracker { get; set; }
        public void Dispose() { }
    }

    /// <summary>
    /// A repository over an in-memory cache that holds parts and, apart from them, their pins;
    /// pins are attached to a part only when an include asks for them.
    /// </summary>
    public class PartRepository : RepositoryBase<int, PartData, PartDto, PartOperationContext>
    {
        /// <summary>
        /// PinDto has no PartId, so the map back to PinData ignores it; CreateCore then sets it
        /// from the owning part.
        /// </summary>
        private static readonly MapperConfiguration mapping = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<PartData, PartDto>();
            cfg.CreateMap<PinData, PinDto>();
            cfg.CreateMap<PartDto, PartData>();
            cfg.CreateMap<PinDto, PinData>().ForMember(x => x.PartId, opt => opt.Ignore());
        });

        public PartRepository() : base(new SerializingOperationManager<PartOperationContext>())
        {
        }

        /// <summary>
        /// Parts and pins are held as two separate data sets, each keyed by its Id.
        /// </summary>
        public RepositoryInMemoryDataCache Cache { get; } = new RepositoryInMemoryDataCache(config =>
        {
            config.WithDataSet<PartData, int>(x => x.Id);
            config.WithDataSet<PinData, int>(x => x.Id);
        });

        /// <summary>
        /// Trackers are appended in operation order, so Last() is the most recent write.
        /// </summary>
        public List<IRepositoryOperationEntitiesTracker> Changes { get; } = new List<IRepositoryOperationEntitiesTracker>();

        /// <summary>
        /// Pins are declared as a part's dependent data, and the write test expects removed pins to
        /// be reported as the part's deleted includes.
        /// </summary>
        protected override IEnumerable<Expression<Func<PartData, object>>> DependentDataIncludes => new Expression<Func<PartData, object>>[] { x => x.Pins };
        protected override string ItemTypeDisplayName => "Part";
        protected override IMapper DataToDtoMapper { get; } = new AutoMapperWrapper(mapping);
        protected override IMapper DtoToDataMapper { get; } = new AutoMapperWrapper(mapping);

        /// <summary>
        /// Read-only operations get a null tracker, which is how AfterTrackChanges tells them apart
        /// from writes.
        /// </summary>
        protected override Task<PartOperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
            => Task.FromResult(new PartOperationContext
            {
                DataIncludeHierarchy = dataIncludeHierarchy,
                EntitiesTracker = isReadOnly ? null : new RepositoryOperationEntitiesTracker()
            });

        /// <summary>
        /// Queries run as LINQ to Objects over the cached parts themselves.
        /// </summary>
        protected override IQueryable<PartData> GetQuerySource(IOperationScope<PartOperationContext> operationScope) => Cache.GetItems<PartData>().AsQueryable();
        protected override int GetDataKey(PartData data) => data.Id;
        protected override int GetDtoKey(PartDto dto) => dto.Id;
        protected override Expression<Func<PartData, bool>> FilterByKey(int key) => x => x.Id == key;
        /// <summary>
        /// Keys are matched with Contains, so a duplicate or absent key adds nothing: keys {3, 1,
        /// 9, 1} match parts 1 and 3.
        /// </summary>
        protected override IQueryable<PartData> FilterByKeys(IQueryable<PartData> source, int[] keys) => source.Where(x => keys.Contains(x.Id));

        protected override Task<PartData> CreateCore(IOperationScope<PartOperationContext> operationScope, PartData data)
        {
            // The part is stored first. Each pin then gets the part's Id as PartId and is stored
            // too; a part with null Pins stores only itself.
            Cache.PutItem(data);
            foreach (var pin in data.Pins ?? new List<PinData>())
            {
                pin.PartId = data.Id;
                Cache.PutItem(pin);
            }
            return Task.FromResult(data);
        }

        protected override Task<IEnumerable<object>> GetDirectDataChildren(IOperationScope<PartOperationContext> operationScope,
            IEnumerable<object> datas, IncludeHierarchy dataIncludeHierarchy, bool loadIfNotPresent)
        {
            var parts = datas.OfType<PartData>().ToList();
            // Only when loading is requested do parts with null Pins get their pins from the cache
            // by PartId; a list that is already set is kept.
            if (loadIfNotPresent)
            {
                foreach (var part in parts.Where(x => x.Pins == null))
                {
                    part.Pins = Cache.GetItems<PinData>().Where(x => x.PartId == part.Id).ToList();
                }
            }
            // Returns the pins of all given parts as one flat list, skipping parts whose Pins is
            // still null.
            return Task.FromResult<IEnumerable<object>>(parts.SelectMany(x => x.Pins ?? new List<PinData>()).ToList());
        }

        protected override Task AfterTrackChanges(IOperationScope<PartOperationContext> operationScope)
        {
            // A null tracker means a read-only operation, so nothing is recorded.
            if (operationScope.OperationContext.EntitiesTracker != null)
            {
                Changes.Add(operationScope.OperationContext.EntitiesTracker);
            }
            return base.AfterTrackChanges(operationScope);
        }
    }

    public class RepositoryBaseTests
    {
        private static async Task<PartRepository> CreateRepository()
        {
            var repository = new PartRepository();
            // Part 1 gets pins 11 and 12, part 2 gets pin 21, and part 3 gets none.
            await repository.Create(new PartDto { Id = 1, Name = "R1", Pins = new List<PinDto> { new PinDto { Id = 11, Name = "1" }, new PinDto { Id = 12, Name = "2" } } });
            await repository.Create(new PartDto { Id = 2, Name = "C1", Pins = new List<PinDto> { new PinDto { Id = 21, Name = "+" } } });
            await repository.Create(new PartDto { Id = 3, Name = "R2" });
            // Parts are held apart from their pins, as a store would keep them.
            foreach (var part in repository.Cache.GetItems<PartData>())
            {
                // With Pins null on the stored parts, any pins in a query result must come through
                // GetDirectDataChildren.
                part.Pins = null;
            }
            return repository;
        }

        [Fact]
        public async Task Query_filters_dtos_and_loads_the_requested_includes_from_the_cache()
        {
            var repository = await CreateRepository();

            var resistors = await repository.Items.Where(x => x.Name.StartsWith("R")).OrderBy(x => x.Id).ToListAsync();
            Assert.Equal(new[] { "R1", "R2" }, resistors.Select(x => x.Name));
            // Without Include, R1's DTO has an empty pin list, not null.
            Assert.Empty(resistors[0].Pins);

            var withPins = await repository.Items.Include(x => x.Pins).Where(x => x.Id != 3).ToListAsync();
            Assert.Equal(new[] { "1", "2" }, withPins.Single(x => x.Id == 1).Pins.Select(x => x.Name).OrderBy(x => x));
            Assert.Equal("+", withPins.Single(x => x.Id == 2).Pins.Single().Name);
            // Loading the include put the cached PinData object itself into the cached part's
            // Pins.
            Assert.Same(repository.Cache.GetItem<PinData>(21), repository.Cache.GetItem<PartData>(2).Pins.Single());

            Assert.Equal(3, await repository.Items.CountAsync());
            // Duplicate key 1 and absent key 9 still give a result keyed by 1 and 3 only.
            var many = await repository.GetMany(new[] { 3, 1, 9, 1 });
            Assert.Equal(new[] { 1, 3 }, many.Keys.OrderBy(x => x));
            // Get returns null for an absent key, whereas Delete throws for one.
            Assert.Null(await repository.Get(9));
        }

        [Fact]
        public async Task Writes_report_the_entities_and_includes_they_added_and_deleted()
        {
            var repository = await CreateRepository();
            // Part 1's pins are captured before the patch so they can be compared with the deleted
            // includes.
            var oldPins = repository.Cache.GetItems<PinData>().Where(x => x.PartId == 1).ToList();

            // The delegate edits part 1's DTO and removes the pin named "2".
            await repository.Patch(1, dto => dto.Pins.RemoveAll(x => x.Name == "2"));
            var patch = repository.Changes.Last();
            var part = repository.Cache.GetItem<PartData>(1);
            Assert.Equal(new[] { part }, patch.GetSameOrModifiedEntities());
            Assert.Equal(new[] { "1" }, part.Pins.Select(x => x.Name));
            // Both old pins, 11 and 12, are reported as deleted, and the part's whole new pin list
            // as added. The patch therefore reports the pin list as replaced, not diffed pin by
            // pin.
            Assert.Equal(oldPins.OrderBy(x => x.Id), patch.GetDeletedIncludes(part).Cast<PinData>().OrderBy(x => x.Id));
            Assert.Equal(part.Pins, patch.GetAddedIncludes(part));

            await repository.Delete(2);
            var delete = repository.Changes.Last();
            // The reported deleted entity is the part object still returned by the cache, and pin
            // "+" is reported as its deleted include.
            Assert.Equal(new object[] { repository.Cache.GetItem<PartData>(2) }, delete.GetDeletedEntities());
            Assert.Equal("+", delete.GetDeletedIncludes(repository.Cache.GetItem<PartData>(2)).Cast<PinData>().Single().Name);

            // Deleting an absent key and creating a part with the existing key 3 both throw
            // ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => repository.Delete(9));
            await Assert.ThrowsAsync<ArgumentException>(() => repository.Create(new PartDto { Id = 3, Name = "R3" }));
        }
    }
}
