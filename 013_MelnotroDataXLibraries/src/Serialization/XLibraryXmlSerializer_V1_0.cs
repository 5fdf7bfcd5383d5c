/*
 * Reads the version 1.0 XML layout of an extensible library into an IXLibraryUnitOfWork; it cannot
 * write that layout. CanDeserializeCore checks the root element and returns its header, or null if
 * the stream does not match. DeserializeCore walks the document top-down: ReadLibrary validates
 * and resets the library, then hands the type schema to ReadSchema and the entities to ReadData.
 * Those methods build DTOs through the smaller Read* helpers and create each one in the unit of
 * work as soon as it is read. Every step works on the one forward-only XmlReader, so attributes
 * are always read before the element's children are consumed.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using TypeDto = Melnotro.Data.XLibraries.DataContracts.TypeDto;

namespace Melnotro.Data.XLibraries.Serialization
{
    #region SerializationVersion 1.0

    internal class XLibraryXmlSerializer_V1_0 : XLibSerializerBase
    {
        #region Check

        /// <summary>
        /// Reports that no unit of work can be written in this format.
        /// </summary>
        protected override Task<bool> CanSerializeCore(IXLibraryUnitOfWork unitOfWork)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Any exception raised while reading is caught and turned into null, so malformed or
        /// unrelated input reads as "not this format" rather than an error. The reader is created
        /// with the default XmlReaderSettings.CloseInput of false, so disposing it leaves the
        /// caller's stream open.
        /// </summary>
        protected override async Task<LibraryHeaderDto> CanDeserializeCore(Stream stream)
        {
            try
            {
                using (var xmlReader = XmlReader.Create(stream, new XmlReaderSettings { Async = true }))
                {
                    if (await CheckCompatibility(xmlReader))
                    {
                        // CheckCompatibility has already moved the reader onto the root element,
                        // so the header attributes are read from that same element.
                        return await ReadHeader(xmlReader);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        private Task<LibraryHeaderDto> ReadHeader(XmlReader reader)
        {
            return Task.FromResult(new LibraryHeaderDto
            {
                Id = reader.ReadAttribute("LibraryId", a => Guid.Parse(a)),
                KindId = reader.ReadOptionalAttribute("LibraryKindId", a => Guid.Parse(a), XLibConstants.LayerStackLibraryKindId),
                Version = reader.ReadOptionalAttribute("Version", a => Version.Parse(a), new Version("1.0.0.0")),
                Name = reader.ReadOptionalAttribute("Name")
            });
        }

        /// <summary>
        /// Moves the reader to the document's root element and leaves it positioned there, which
        /// ReadHeader and ReadLibrary depend on.
        /// </summary>
        private async Task<bool> CheckCompatibility(XmlReader reader)
        {
            await reader.MoveToContentAsync();

            if (reader.LocalName != "ExtensibleLibrary" || reader.NamespaceURI != XmlNamespace)
                return false;

            // Check serializer compatibility
            var serializerVersion = reader.ReadOptionalAttribute("SerializerVersion", a => Version.Parse(a), new Version("1.0.0.0"));
            if (Version != serializerVersion && serializerVersion < MinReaderVersion)
                return false;

            return true;
        }

        #endregion Check

        #region Serialize

        /// <summary>
        /// Always throws NotSupportedException, matching CanSerializeCore returning false.
        /// </summary>
        protected override Task SerializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress)
        {
            throw new NotSupportedException();
        }

        #endregion Serialize

        #region Deserialize

        /// <summary>
        /// Unlike CanDeserializeCore, this path lets parse errors escape. An incompatible root
        /// raises a plain Exception, and progress is reported as 100 only once the whole library
        /// has been read.
        /// </summary>
        protected override async Task DeserializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork,
                                                      CancellationToken cancellationToken, IProgress<double> progress)
        {
            using (var xmlReader = XmlReader.Create(stream, new XmlReaderSettings { Async = true }))
            {
                if (!await CheckCompatibility(xmlReader))
                    throw new Exception("Invalid data format");

                var context = new DeserialzationContext(unitOfWork, cancellationToken, progress);
                await ReadLibrary(xmlReader, context);
            }
            progress?.Report(100.0);
        }

        /// <summary>
        /// Must be called with the reader on the root element. All root attributes are read before
        /// ReadChildElementsAsync moves into the children.
        /// </summary>
        private async Task ReadLibrary(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;
            var libraryId = reader.ReadAttribute("LibraryId", g => Guid.Parse(g));
            // Guards against loading a dump of one library into another; the mismatch is thrown
            // before anything in the unit of work is changed.
            if (libraryId != unitOfWork.Library.Id)
                throw new Exception(String.Format("Invalid library Id: {0} (expected {1})", libraryId, unitOfWork.Library.Id));

            var serialzationControl = unitOfWork as IXLibrarySerializationControl;
            // Only units of work that implement IXLibrarySerializationControl are switched into
            // restore-dump mode, with both arguments 0, before clearing.
            if (serialzationControl != null)
                await serialzationControl.SetRestoreDumpMode(0, 0);

            // The library is emptied first, so the load replaces its contents rather than merging
            // with them.
            await unitOfWork.ClearLibrary();

            await unitOfWork.SetKind(reader.ReadOptionalAttribute("LibraryKindId", guid => Guid.Parse(guid),
                                                                  XLibConstants.LayerStackLibraryKindId));

            var name = reader.ReadOptionalAttribute("Name");
            // A missing or empty Name attribute leaves the name as ClearLibrary left it.
            if (!String.IsNullOrEmpty(name))
                await unitOfWork.SetName(name);

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    // Both container elements go to ReadSchema, which accepts Type and
                    // TypeExtension children in either one.
                    case "Types":
                    case "TypeExtensions":
                        await ReadSchema(reader, context);
                        break;
                    case "Entities":
                        await ReadData(reader, context);
                        break;
                    default:
                        // Unknown root children are skipped so the reader stays aligned for the
                        // next sibling.
                        await reader.SkipAsync();
                        break;
                }
            });
        }

        /// <summary>
        /// Each Type or TypeExtension is created in the unit of work in document order, as soon as
        /// its metadata is read.
        /// </summary>
        private Task ReadSchema(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;
            return reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "Type":
                        await unitOfWork.Types.Create(await ReadTypeMetadata(reader, context));
                        break;
                    case "TypeExtension":
                        await unitOfWork.TypeExtensions.Create(await ReadTypeExtensionMetadata(reader, context));
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });
        }

        /// <summary>
        /// Only Entity children are created, one at a time in document order; other elements are
        /// skipped.
        /// </summary>
        private async Task ReadData(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Entity")
                    await unitOfWork.Entities.Create(await ReadEntity(reader, context));
                else
                    await reader.SkipAsync();
            });
        }

        /// <summary>
        /// Attributes are read up front because the child loop moves the reader off the Type
        /// element. Required attributes are id and name. A missing baseTypeId becomes Guid.Empty, a
        /// missing isAbstract becomes false and a missing defaultOrdering becomes 0.
        /// </summary>
        private async Task<TypeDto> ReadTypeMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeMetadata = new TypeDto();
            typeMetadata.Id = reader.ReadAttribute("id", a => Guid.Parse(a));
            typeMetadata.BaseTypeId = reader.ReadOptionalAttribute("baseTypeId", a => Guid.Parse(a), default(Guid));
            typeMetadata.IsAbstract = reader.ReadOptionalAttribute("isAbstract", a => bool.Parse(a), false);
            typeMetadata.TypeName = reader.ReadAttribute("name");
            typeMetadata.DefaultOrdering = reader.ReadOptionalAttribute("defaultOrdering", a => int.Parse(a), 0);
            typeMetadata.DisplayNameProperties = reader.ReadOptionalAttribute("entityDisplayNameProperties");
            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "DisplayName":
                        typeMetadata.DisplayName = await ReadStringResources(reader, context);
                        break;
                    case "Description":
                        typeMetadata.Description = await ReadStringResources(reader, context);
                        break;
                    case "Properties":
                        // A new list is built per Properties element, so if the element appears
                        // twice the later one replaces the earlier.
                        var properties = new List<PropertyDto>();
                        await reader.ReadChildElementsAsync(async () =>
                        {
                            if (reader.LocalName == "Property")
                                properties.Add(await ReadPropertyMetadata(reader, context));
                            else
                                await reader.SkipAsync();
                        });
                        typeMetadata.Properties = properties;
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });
            return typeMetadata;
        }

        /// <summary>
        /// Only id, extendedTypeId and a Properties list are read; other children are skipped.
        /// </summary>
        private async Task<TypeExtensionDto> ReadTypeExtensionMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeExtensionMetadata = new TypeExtensionDto();
            typeExtensionMetadata.Id = reader.ReadAttribute("id", a => Guid.Parse(a));
            typeExtensionMetadata.ExtendedTypeId = reader.ReadAttribute("extendedTypeId", a => Guid.Parse(a));
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Properties")
                {
                    var properties = new List<PropertyDto>();
                    await reader.ReadChildElementsAsync(async () =>
                    {
                        if (reader.LocalName == "Property")
                            properties.Add(await ReadPropertyMetadata(reader, context));
                        else
                            await reader.SkipAsync();
                    });
                    typeExtensionMetadata.Properties = properties;
                }
                else
                    await reader.SkipAsync();
            });
            return typeExtensionMetadata;
        }

        /// <summary>
        /// Required attributes are name and type, and the other flags default to false. unitType is
        /// parsed with Enum.Parse as a Dimension name. The Range case below relies on Dimension
        /// having been set here before the child elements are visited.
        /// </summary>
        private async Task<PropertyDto> ReadPropertyMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var propertyMetadata = new PropertyDto();
            propertyMetadata.Name = reader.ReadAttribute("name");
            propertyMetadata.Type = reader.ReadAttribute("type");
            propertyMetadata.Dimension = reader.ReadOptionalAttribute("unitType", a => (Dimension?)Enum.Parse(typeof(Dimension), a), default(Dimension?));
            propertyMetadata.IsOptional = reader.ReadOptionalAttribute("optional", a => bool.Parse(a), false);
            propertyMetadata.IsReadOnly = reader.ReadOptionalAttribute("readOnly", a => bool.Parse(a), false);
            propertyMetadata.AllowFreeText = reader.ReadOptionalAttribute("allowFreeText", a => bool.Parse(a), false);
            propertyMetadata.ExtensibleTypeId = reader.ReadOptionalAttribute("extensibleTypeId", a => (Guid?)Guid.Parse(a), default(Guid?));
            propertyMetadata.DefaultOrdering = reader.ReadOptionalAttribute("defaultOrdering", a => int.Parse(a), 0);
            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "DisplayName":
                        propertyMetadata.DisplayName = await ReadStringResources(reader, context);
                        break;
                    case "Description":
                        propertyMetadata.Description = await ReadStringResources(reader, context);
                        break;
                    case "Range":
                        // min and max are attributes of the Range element itself; they are parsed
                        // as DimValue and stored in string-serialized form through
                        // defaultValueSerializer.
                        DimValue? min, max;
                        // With a unitType, the bounds are parsed in that dimension; without one,
                        // DimValue.Parse works on the text alone.
                        if (propertyMetadata.Dimension.HasValue)
                        {
                            min = reader.ReadOptionalAttribute("min", a => (DimValue?)DimValue.Parse(a, propertyMetadata.Dimension.Value), default(DimValue?));
                            max = reader.ReadOptionalAttribute("max", a => (DimValue?)DimValue.Parse(a, propertyMetadata.Dimension.Value), default(DimValue?));
                        }
                        else
                        {
                            min = reader.ReadOptionalAttribute("min", a => (DimValue?)DimValue.Parse(a), default(DimValue?));
                            max = reader.ReadOptionalAttribute("max", a => (DimValue?)DimValue.Parse(a), default(DimValue?));
                        }
                        if (min.HasValue)
                            propertyMetadata.MinValue = defaultValueSerializer.Serialize(min.Value);
                        if (max.HasValue)
                            propertyMetadata.MaxValue = defaultValueSerializer.Serialize(max.Value);
                        // Range's own content is skipped once its attributes have been taken.
                        await reader.SkipAsync();
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });
            return propertyMetadata;
        }

        /// <summary>
        /// Every child element of an Entity is treated as one property value, whatever its name; id
        /// and typeId are required.
        /// </summary>
        private async Task<EntityDto> ReadEntity(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();
            var entity = new EntityDto();
            entity.Id = reader.ReadAttribute("id", a => Guid.Parse(a));
            entity.TypeId = reader.ReadAttribute("typeId", a => Guid.Parse(a));

            var properties = new List<PropertyValueDto>();
            await reader.ReadChildElementsAsync(async () =>
            {
                properties.Add(await ReadPropertyValue(reader, context));
            });
            entity.Properties = properties;

            return entity;
        }

        /// <summary>
        /// The element's local name becomes the property name; for example, a child element named
        /// Width yields a property named Width with that element's text as its value.
        /// </summary>
        private async Task<PropertyValueDto> ReadPropertyValue(XmlReader reader, DeserialzationContext context)
        {
            var propertyValue = new PropertyValueDto();
            propertyValue.Name = reader.LocalName;
            propertyValue.Value = await ReadValue(reader, context);
            return propertyValue;
        }

        /// <summary>
        /// Child elements are skipped and only text content is used, passed through
        /// defaultValueSerializer. An element with no text returns the empty ValueDto created here;
        /// if several text nodes occur, the last one wins.
        /// </summary>
        private async Task<ValueDto> ReadValue(XmlReader reader, DeserialzationContext context)
        {
            var value = new ValueDto();
            await reader.ReadChildElementsAsync(() => reader.SkipAsync(),
                                                text =>
                                                {
                                                    value = defaultValueSerializer.Serialize(text);
                                                    return TasksConstants.CompletedTask;
                                                });
            return value;
        }

        /// <summary>
        /// Collects one StringResourceDto per Value child, keyed by its lang attribute; other
        /// children are skipped.
        /// </summary>
        private async Task<IEnumerable<StringResourceDto>> ReadStringResources(XmlReader reader, DeserialzationContext context)
        {
            var result = new List<StringResourceDto>();
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Value")
                {
                    // Object initializers run in order, so lang is read while the reader is still
                    // on the start tag. ReadElementContentAsStringAsync then consumes the element
                    // and moves past it.
                    var strRes = new StringResourceDto
                    {
                        Culture = reader.ReadAttribute("lang"),
                        Value = await reader.ReadElementContentAsStringAsync()
                    };
                    result.Add(strRes);
                }
                else
                    await reader.SkipAsync();
            });
            return result;
        }

        #endregion Deserialize

        #region Constructor

        public override Version Version { get; } = new Version("1.0.0.0");
        public override Version MinReaderVersion { get; } = new Version("1.0.0.0");
        /// <summary>
        /// The root element must be ExtensibleLibrary in this namespace, otherwise
        /// CheckCompatibility rejects it.
        /// </summary>
        public readonly string XmlNamespace = "http://xlibraries.example/ns/Data/XLibraries";
        /// <summary>
        /// The reading paths in this class parse values through this helper's default serializer,
        /// not through the ValueSerializer property below.
        /// </summary>
        private readonly IXLibValueSerializer defaultValueSerializer = XLibSerializationHelper.DefaultValueSerializer;

        /// <summary>
        /// The value serializer this class reports for the 1.0 format.
        /// </summary>
        public override IXLibValueSerializer ValueSerializer { get; } = new XLibValueSerializer_V1_0();

        #endregion Constructor

        private class SerialzationContext
        {
            public SerialzationContext(IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken,
                                       IProgress<double> progress = null)
            {
                UnitOfWork = unitOfWork;
                CancellationToken = cancellationToken;
                Progress = progress ?? new NullProgress<double>();
            }

            public IXLibraryUnitOfWork UnitOfWork { get; }
            public CancellationToken CancellationToken { get; }
            public IProgress<double> Progress { get; }
        }

        /// <summary>
        /// Per-call state passed through the reading methods. A null progress is replaced with
        /// NullProgress so consumers can report without null checks.
        /// </summary>
        private class DeserialzationContext
        {
            public DeserialzationContext(IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken,
                                         IProgress<double> progress = null)
            {
                UnitOfWork = unitOfWork;
                CancellationToken = cancellationToken;
                Progress = progress ?? new NullProgress<double>();
            }

            public IXLibraryUnitOfWork UnitOfWork { get; }
            public CancellationToken CancellationToken { get; }
            public IProgress<double> Progress { get; }
        }
    }

    #endregion SerializationVersion 1.0
}
