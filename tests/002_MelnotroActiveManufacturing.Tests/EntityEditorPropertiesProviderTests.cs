/*
 * Checks that the entity editor's property provider, given a mocked entity whose mocked type has
 * four property metadata items, leaves out the read-only property that has no display name and
 * returns the others sorted by default ordering.
 */
using System.Linq;
using Melnotro.ActiveManufacturing.Controls;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Collections;
using Moq;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class EntityEditorPropertiesProviderTests
    {
        /// <summary>
        /// Returns a mocked property metadata whose name, read-only flag, display name and default
        /// ordering give the passed values; a null display name means there is no name to show.
        /// </summary>
        private static IPropertyMetadata Property(string name, bool readOnly, string displayName, int ordering)
        {
            var property = new Mock<IPropertyMetadata>();
            property.SetupGet(x => x.PropertyName).Returns(name);
            property.SetupGet(x => x.IsReadOnly).Returns(readOnly);
            property.SetupGet(x => x.DisplayName).Returns(displayName);
            property.SetupGet(x => x.DefaultOrdering).Returns(ordering);
            return property.Object;
        }

        [Fact]
        public void The_editor_lists_writable_properties_and_named_read_only_ones_in_their_default_order()
        {
            var properties = new HashedCollection<string, IPropertyMetadata>(x => x.PropertyName)
            {
                Property("Thickness", false, null, 3),
                Property("Layers", true, "Layer count", 2),
                Property("InternalCode", true, null, 0),
                Property("Quantity", false, "Quantity", 1),
            };
            var type = new Mock<ITypeMetadata>();
            type.SetupGet(x => x.DefaultProperties).Returns(properties);
            var entity = new Mock<IEntity>();
            entity.SetupGet(x => x.Type).Returns(type.Object);

            var shown = EntityEditorPropertiesProvider.Instance.GetProperties(entity.Object).Select(x => x.PropertyName);

            // InternalCode is read-only with no display name, so it is dropped; the other three
            // sort by ordering: Quantity 1, Layers 2, Thickness 3.
            Assert.Equal(new[] { "Quantity", "Layers", "Thickness" }, shown);
        }
    }
}
