/*
 * Checks that the factory exports a type metadata provider to the host with string ids in place of
 * Guids, gives nested metadata such as the base type back as host objects, and that importing an
 * exported metadata returns the very instance that was exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.XLibraries.DataSource;
using EDP;
using Xunit;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    public class TypeMetadataAdapterTests
    {
        /// <summary>Test input: the types of a library by id.</summary>
        private class TestTypeProvider : ITypeMetadataProvider
        {
            private readonly TestType[] types;
            public TestTypeProvider(params TestType[] types) => this.types = types;
            public ITypeMetadata GetTypeMetadata(Guid typeId) => types.FirstOrDefault(x => x.Id == typeId);
            /// <summary>
            /// An unknown id makes GetTypeMetadata return null, and "== true" turns that into
            /// false.
            /// </summary>
            public bool IsTypeOfType(Guid typeIdToCheck, Guid requiredTypeId) => GetTypeMetadata(typeIdToCheck)?.IsOfType(requiredTypeId) == true;
            /// <summary>
            /// Returns only the direct children, whose BaseTypeId equals the given id.
            /// </summary>
            public IEnumerable<ITypeMetadata> GetInheritedTypes(Guid baseTypeId) => types.Where(x => x.BaseTypeId == baseTypeId);
            /// <summary>
            /// Goes through IsOfType, so it includes grandchildren, and it leaves out the base type
            /// itself.
            /// </summary>
            public IEnumerable<ITypeMetadata> GetDerivedTypes(Guid baseTypeId) => types.Where(x => x.Id != baseTypeId && x.IsOfType(baseTypeId));
            public IEnumerable<ICategory> GetCategories() => new ICategory[0];
            public ICategory GetCategory(Guid categoryId) => null;
            public IEnumerable<IEnumTypeMetadata> GetEnumTypes() => new IEnumTypeMetadata[0];
            public IEnumTypeMetadata GetEnumTypeMetadata(Guid enumTypeId) => null;
        }

        [Fact]
        public void TypeMetadataProviderIsExportedToTheHostAndAnswersByTextId()
        {
            var factory = new XLibSdkAdapterFactory();
            var material = new TestType(Guid.NewGuid(), "Material");
            var core = new TestType(Guid.NewGuid(), "CoreMaterial", material);
            var provider = factory.ExportObject<ITypeMetadataProvider, IXLibTypeMetadataProvider>(new TestTypeProvider(material, core));

            var type = (IXLibTypeMetadata)provider.Internal_GetTypeMetadata(core.Id.ToString("D"));
            Assert.Equal("CoreMaterial", type.GetState_TypeName());
            Assert.Equal(material.Id.ToString("B").ToUpperInvariant(), type.GetState_BaseTypeId());
            Assert.Equal("Material", ((IXLibTypeMetadata)type.Internal_GetState_BaseType()).GetState_TypeName());
            Assert.Equal("Name", type.GetState_DisplayNamePropertyList());
            Assert.True(provider.IsTypeOfType(core.Id.ToString("B"), material.Id.ToString("B")));
            Assert.False(provider.IsTypeOfType(material.Id.ToString("B"), core.Id.ToString("B")));
            // An id that parses but matches no type gives null, not an exception.
            Assert.Null(provider.Internal_GetTypeMetadata(Guid.NewGuid().ToString("B")));
            // Text that is not a Guid at all is refused with a FormatException.
            Assert.Throws<FormatException>(() => provider.Internal_GetTypeMetadata("Material"));
            // Assert.Same checks that import unwraps to the original TestType object, not to a new
            // copy.
            Assert.Same(core, factory.ImportObject<IXLibTypeMetadata, ITypeMetadata>(type));
        }
    }
}
