/*
 * Tests SerializedComponentStorage through a subclass that keeps properties in a dictionary under
 * "group/name" keys and uses 40-character chunks, so even a short JSON text needs several chunks.
 * Components added through AddOrUpdateSerializedComponent are saved and read back by a new storage
 * on the same dictionary, in the order first added, with a later component of the same designator
 * replacing the earlier one. The stored text in chunk 0 starts with a chunk count followed by the
 * JSON; JSON that does not parse, or a count that names a chunk that is not there, leaves the
 * storage marked corrupted and empty.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// Hidden components kept with the MCAD document (SerializedComponentStorage): saved as JSON split over numbered
    /// attribute chunks and read back from them; unreadable JSON marks the storage corrupted.
    /// </summary>
    public class ComponentStorageTests
    {
        /// <summary>A document's attributes, by group and name.</summary>
        private class Part : Dictionary<string, string> { }

        /// <summary>
        /// Height is fixed at 0, since the tests do not use it.
        /// </summary>
        private class Component : SerializedComponent<object>
        {
            public override int Height => 0;
        }

        private class Storage : SerializedComponentStorage<Part, object, Component>
        {
            public Storage(Part part, IErrorHandlingService errors) : base(part, errors) { }

            /// <summary>
            /// Small enough that the saved JSON spreads over more than two chunks.
            /// </summary>
            protected override int ChunkSize => 40;

            /// <summary>
            /// A property never written reads as null.
            /// </summary>
            protected override string GetProperty(Part part, string groupName, string name) =>
                part.TryGetValue(groupName + "/" + name, out var value) ? value : null;

            protected override void SetProperty(Part part, string groupName, string name, string value) =>
                part[groupName + "/" + name] = value;
        }

        private readonly Mock<IErrorHandlingService> errors = new Mock<IErrorHandlingService>();

        public ComponentStorageTests()
        {
            // Logger returns a real NLog logger, so code using errors.Logger gets a non-null one.
            errors.SetupGet(e => e.Logger).Returns(LogManager.GetLogger("tests"));
        }

        [Fact]
        public void Saved_components_come_back_from_the_document_chunks_and_replace_by_designator()
        {
            var part = new Part();
            var storage = new Storage(part, errors.Object);
            var r1 = new Component { Designator = "R1", IsLocked = true };
            r1.SetProperty("BoardRegion", "Rigid 1");
            storage.AddOrUpdateSerializedComponent(r1);
            storage.AddOrUpdateSerializedComponent(new Component { Designator = "C7" });
            // Replaces the unlocked C7, which is why every reread component is locked and C7 still
            // comes second.
            storage.AddOrUpdateSerializedComponent(new Component { Designator = "C7", IsLocked = true });
            storage.Save();

            // More than two keys means the JSON really was split.
            Assert.True(part.Count > 2);
            var reread = new Storage(part, errors.Object).GetSerializedComponents();
            Assert.Equal(new[] { "R1", "C7" }, reread.Select(c => c.Designator));
            Assert.All(reread, c => Assert.True(c.IsLocked));
            Assert.Equal("Rigid 1", reread.First().GetProperty("BoardRegion"));
        }

        [Fact]
        public void Unreadable_json_marks_the_storage_corrupted_and_it_starts_empty()
        {
            // Chunk 0 announces one chunk, but the JSON lacks the colon after the property name.
            var part = new Part { ["MelnotroSerializedComponentsGroup/MelnotroSerComp_0"] = "1 [{\"InternalDict\" {}}]" };

            var storage = new Storage(part, errors.Object);

            Assert.True(storage.IsStorageCorrupted);
            Assert.Empty(storage.GetSerializedComponents());
        }

        [Fact]
        public void Hidden_components_with_a_missing_chunk_mark_the_storage_corrupted()
        {
            // Two chunks were saved; the second is gone.
            var part = new Part { ["MelnotroSerializedComponentsGroup/MelnotroSerComp_0"] = "2 [{\"Designator\":\"R1\"}," };

            // Chunk 0 announces two chunks and only it exists.
            var storage = new Storage(part, errors.Object);

            Assert.True(storage.IsStorageCorrupted);
            Assert.Empty(storage.GetSerializedComponents());
        }
    }
}
