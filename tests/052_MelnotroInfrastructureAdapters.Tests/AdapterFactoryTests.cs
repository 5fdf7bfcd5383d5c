/*
 * Tests the adapter factory with one export adapter declared in this assembly, which presents a
 * Board as an IBoardInfo. The resolver learns the adapter from its Adapter attribute when the
 * assembly is registered. The factory then serves exports, import adapters that unwrap an export,
 * and same-type pass-through. It also raises errors for a missing adapter and for use after
 * Dispose.
 */
using System;
using Melnotro.Infrastructure.Adapters;
using Xunit;

namespace Melnotro.Infrastructure.Adapters.Tests
{
    public class Board
    {
        public string Name { get; set; }
    }

    public interface IBoardInfo
    {
        string Title { get; }
    }

    /// <summary>
    /// The attribute names the source type, the target interface and the export direction the
    /// resolver registers this adapter under.
    /// </summary>
    [Adapter(typeof(Board), typeof(IBoardInfo), AdapterKind.Export)]
    public class BoardInfoAdapter : ExportAdapterBase<Board, IBoardInfo>, IBoardInfo
    {
        public BoardInfoAdapter(Board source, IAdapterFactory adapterFactory, object resolutionContext)
            : base(source, adapterFactory, resolutionContext)
        {
        }

        /// <summary>
        /// For a board named A this gives "Board A".
        /// </summary>
        public string Title => "Board " + SourceObject.Name;

        /// <summary>
        /// The adapter is its own target, so the exported IBoardInfo is this adapter instance,
        /// which keeps the source board.
        /// </summary>
        protected override IBoardInfo TargetObjectImpl => this;
    }

    public class AdapterFactoryTests
    {
        private static AdapterFactory CreateFactory()
        {
            var resolver = new DefaultAdapterResolver();
            // Scans the test assembly, so BoardInfoAdapter is found through its attribute.
            resolver.RegisterAdapters(typeof(BoardInfoAdapter).Assembly);
            return new AdapterFactory(resolver);
        }

        [Fact]
        public void ExportsThroughTheRegisteredAdapterAndReusesIt()
        {
            var factory = CreateFactory();
            var board = new Board { Name = "A" };

            var info = factory.ExportObject<Board, IBoardInfo>(board);

            Assert.Equal("Board A", info.Title);
            // A second export of the same board gives back the very same object.
            Assert.Same(info, factory.ExportObject<Board, IBoardInfo>(board));
            // A null source gives null rather than an adapter.
            Assert.Null(factory.ExportObject<Board, IBoardInfo>(null));
        }

        [Fact]
        public void ImportingAnExportedObjectUnwrapsItAndSameTypeIsPassedThrough()
        {
            var factory = CreateFactory();
            var board = new Board { Name = "B" };
            var info = factory.ExportObject<Board, IBoardInfo>(board);

            // Importing the IBoardInfo back to Board yields an InverseAdapter whose target is the
            // board first exported, not a new board.
            var inverse = factory.GetImportAdapter(info, typeof(IBoardInfo), typeof(Board));
            Assert.IsType<InverseAdapter>(inverse);
            Assert.Same(board, inverse.TargetObject);
            Assert.Equal(AdapterKind.Import, inverse.AdapterKind);

            // When the source and target types are the same, the object itself is returned.
            Assert.Same(board, factory.ExportObject<Board, Board>(board));
        }

        [Fact]
        public void MissingAdapterThrowsAndDisposedFactoryRefuses()
        {
            var factory = CreateFactory();

            // No adapter is registered from string to IBoardInfo, and Assert.Throws checks the
            // exact type, so a plain Exception is expected, not a subclass.
            Assert.Throws<Exception>(() => factory.ExportObject<string, IBoardInfo>("x"));
            factory.Dispose();
            // After Dispose, even an export with a registered adapter is refused.
            Assert.Throws<ObjectDisposedException>(() => factory.ExportObject<Board, IBoardInfo>(new Board()));
        }
    }
}
