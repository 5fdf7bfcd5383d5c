/*
 * Reads and writes a library held by an IXLibraryUnitOfWork as an XML document. The root XLibrary
 * element sits in a fixed namespace and carries a SerializerVersion attribute plus the library's
 * identity attributes. Writing walks the unit of work's repositories in a fixed order:
 * dependencies, then schema (categories, enum types, types, enum type extensions, type
 * extensions), then data (entities, entity extensions). Each top-level collection is sorted by
 * key, and the per-kind Write helpers recurse down to WriteValue and WriteNamedStringResources.
 * Reading first checks the root element and version, then clears the library and buffers each
 * section's DTOs in lists before handing them to CreateMany per repository. Each Read helper
 * mirrors a Write helper, and a context object carries the unit of work, cancellation token and
 * progress through every call.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace Melnotro.Data.XLibraries.Serialization
{
    internal class XLibraryXmlSerializer_V1_4 : XLibSerializerBase
    {
        /// <summary>
        /// Namespace of the root XLibrary element. SerializeCore writes the root in it, and
        /// CheckCompatibility rejects a root element in any other namespace.
        /// </summary>
        public readonly String XmlNamespace = "http://melnotro.com/ns/Data/XLibraries";

        /// <summary>
        /// Written into the root's SerializerVersion attribute, and compared against that attribute
        /// on read.
        /// </summary>
        public override Version Version { get; } = new Version("1.4.0.0");
        public override Version MinReaderVersion { get; } = new Version("1.4.0.0");

        /// <summary>
        /// Converts between ValueDto and runtime objects. WriteValue uses it to normalise each
        /// value and to detect LString, and ReadValue uses it to map the Type string to a type and
        /// to rebuild LString values.
        /// </summary>
        public override IXLibValueSerializer ValueSerializer { get; } = new XLibValueSerializer_V1_4();

        /// <summary>
        /// Returns true for every unit of work, so this format accepts anything it is asked to
        /// write.
        /// </summary>
        protected override async Task<bool> CanSerializeCore(IXLibraryUnitOfWork unitOfWork)
        {
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Probes a stream for a readable 1.4 document. It returns the root's header DTO when
        /// CheckCompatibility accepts the root, and null otherwise.
        /// </summary>
        protected override async Task<LibraryHeaderDto> CanDeserializeCore(Stream stream)
        {
            try
            {
                // Async must be set because the checks below call the reader's async methods, and
                // XmlReader throws when those run on a reader created without it.
                var settings = new XmlReaderSettings
                {
                    Async = true
                };

                // Disposing the reader does not close the stream, because
                // XmlReaderSettings.CloseInput defaults to false.
                using (var reader = XmlReader.Create(stream, settings))
                {
                    // CheckCompatibility leaves the reader on the root element, so ReadHeader can
                    // read the root's attributes directly.
                    if (await CheckCompatibility(reader))
                        return await ReadHeader(reader);
                    return null;
                }
            }
            catch
            {
                // Any failure here becomes null instead of an exception: malformed XML, a missing
                // LibraryId, or a Guid or version that does not parse.
                return null;
            }
        }

        // Version 1.4 (with support for display name formatting)

        private Task<LibraryHeaderDto> ReadHeader(XmlReader reader)
        {
            // Reads the identity attributes that WriteLibrary puts on the root. LibraryId,
            // LibraryKindId and Version are parsed as required, Name may be absent, and missing
            // revision ids count as 0. A malformed value throws, and CanDeserializeCore turns that
            // into null.
            return Task.FromResult<LibraryHeaderDto>(new LibraryHeaderDto
            {
                Id = reader.ReadAttribute("LibraryId", a => Guid.Parse(a)),
                KindId = reader.ReadAttribute("LibraryKindId", a => Guid.Parse(a)),
                Version = reader.ReadAttribute("Version", a => Version.Parse(a)),
                Name = reader.ReadOptionalAttribute("Name"),
                RevisionId = reader.ReadOptionalAttribute("RevisionId", a => int.Parse(a), 0),
                SchemaRevisionId = reader.ReadOptionalAttribute("SchemaRevisionId", a => int.Parse(a), 0)
            });
        }

        private async Task<bool> CheckCompatibility(XmlReader reader)
        {
            // Skips the XML declaration, comments and whitespace so that the checks below look at
            // the root element itself.
            await reader.MoveToContentAsync();

            // The root must be named XLibrary and lie in XmlNamespace; an XLibrary element in no
            // namespace or another namespace fails here.
            if (reader.LocalName != "XLibrary" || reader.NamespaceURI != XmlNamespace)
                return false;

            var readerVersion = reader.ReadOptionalAttribute("SerializerVersion", a => Version.Parse(a), new Version("1.0.0.0"));
            if (Version != readerVersion && readerVersion < MinReaderVersion)
                return false;

            return true;
        }

        protected override async Task SerializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress)
        {
            // One context is created here and passed to every write helper for the whole document.
            var context = new SerialzationContext(unitOfWork, cancellationToken, progress);
            // Indent produces multi-line output, and Async is required for the Write*Async calls
            // below.
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true,
                Async = true
            };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                // The root is opened in XmlNamespace, and WriteLibrary then adds the identity
                // attributes to it. Those attributes must come before any child element, because
                // XmlWriter cannot add attributes once an element's content has begun.
                await writer.WriteStartElementAsync("XLibrary", XmlNamespace);
                // Tags the document with this serializer's Version, which CheckCompatibility
                // compares on read.
                writer.WriteAttribute("SerializerVersion", Version);
                await WriteLibrary(writer, context);
                await writer.WriteEndElementAsync();
                // Pushes buffered output to the stream before the writer is disposed.
                await writer.FlushAsync();
            }
            // Progress is reported only once, as 100, after the whole document has been written; a
            // null progress is allowed.
            progress?.Report(100);
        }

        protected override async Task DeserializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress)
        {
            var settings = new XmlReaderSettings
            {
                Async = true
            };

            using (var reader = XmlReader.Create(stream, settings))
            {
                // Runs the same check as CanDeserializeCore, but an incompatible document throws
                // instead of returning null. XML and parse errors propagate to the caller.
                if (!(await CheckCompatibility(reader)))
                    throw new Exception("Invalid data format");

                var context = new DeserialzationContext(unitOfWork, cancellationToken, progress);
                // The reader is still on the root element, whose attributes and children
                // ReadLibrary consumes.
                await ReadLibrary(reader, context);
            }
            progress?.Report(100);
        }

        /// <summary>
        /// Bundles the unit of work, cancellation token and progress so that each write helper
        /// takes a single context argument.
        /// </summary>
        private class SerialzationContext
        {
            public SerialzationContext(IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken,
                IProgress<double> progress = null)
            {
                UnitOfWork = unitOfWork;
                CancellationToken = cancellationToken;
                // A null progress is replaced by NullProgress, so anything holding the context can
                // report without a null check.
                Progress = progress ?? new NullProgress<double>();
            }

            public IXLibraryUnitOfWork UnitOfWork { get; }
            public CancellationToken CancellationToken { get; }
            public IProgress<double> Progress { get; }
        }

        /// <summary>
        /// Read-side counterpart with the same members. Read helpers take this type and write
        /// helpers take SerialzationContext, so the two cannot be swapped.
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

        #region XML to DTO Conversion

        /// <summary>
        /// Fills the root element that SerializeCore has already opened: identity attributes first,
        /// then the Dependencies, Schema and Data sections in that order.
        /// </summary>
        private async Task WriteLibrary(XmlWriter writer, SerialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            // WRITE LIBRARY IDENTITY
            writer.WriteAttribute("LibraryId", unitOfWork.Library.Id);
            // This is the library's own version, separate from the serializer's SerializerVersion
            // attribute on the same element.
            writer.WriteAttribute("Version", unitOfWork.Library.Version);
            writer.WriteAttribute("LibraryKindId", unitOfWork.Library.KindId);
            writer.WriteAttribute("Name", unitOfWork.Library.Name);
            // Revision ids are written even when they are 0, while the reader treats them as
            // optional with a default of 0.
            writer.WriteAttribute<int>("RevisionId", unitOfWork.Library.RevisionId);
            writer.WriteAttribute<int>("SchemaRevisionId", unitOfWork.Library.SchemaRevisionId);

            await WriteDependencies(writer, context);

            await WriteSchema(writer, context);

            await WriteData(writer, context);
        }

        private async Task ReadLibrary(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            // READ LIBRARY IDENTITY

            var libraryId = reader.ReadAttribute("LibraryId", a => Guid.Parse(a));
            // The document must describe the same library the unit of work holds. A mismatch
            // throws before ClearLibrary runs, so nothing has been changed at that point.
            if (libraryId != unitOfWork.Library.Id)
                throw new Exception($"Invalid library Id: {libraryId} (expected {unitOfWork.Library.Id})");

            // Missing revision ids read as 0 and are passed on to restore mode below.
            var libraryRevisionId = reader.ReadOptionalAttribute("RevisionId", a => int.Parse(a), 0);
            var schemaRevisionId = reader.ReadOptionalAttribute("SchemaRevisionId", a => int.Parse(a), 0);

            // Only a unit of work that also implements IXLibrarySerializationControl is switched
            // into restore mode with the document's revision ids; any other unit of work is loaded
            // without that step.
            var internalUnitOfWork = unitOfWork as IXLibrarySerializationControl;
            if (internalUnitOfWork != null)
            {
                await internalUnitOfWork.SetRestoreDumpMode(libraryRevisionId, schemaRevisionId);
            }

            // Runs after the id check and the restore-mode switch, and before anything from the
            // document is applied to the unit of work.
            await unitOfWork.ClearLibrary();

            // LibraryKindId is parsed here, after ClearLibrary, so a missing or malformed value
            // throws at this point.
            await unitOfWork.SetKind(reader.ReadAttribute("LibraryKindId", a => Guid.Parse(a)));

            var libraryName = reader.ReadOptionalAttribute("Name");
            // An absent or empty Name leaves the unit of work's name as it was.
            if (!string.IsNullOrEmpty(libraryName))
                await unitOfWork.SetName(libraryName);

            // READ LIBRARY SUBTREE
            await reader.ReadChildElementsAsync(async () =>
            {
                // Sections are handled in document order, so with the writer's layout dependencies
                // are created before the schema and the schema before data. Unknown child elements
                // are skipped.
                switch (reader.LocalName)
                {
                    case "Dependencies":
                        await ReadDependencies(reader, context);
                        break;
                    case "Schema":
                        await ReadSchema(reader, context);
                        break;
                    case "Data":
                        await ReadData(reader, context);
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

        }

        private async Task WriteDependencies(XmlWriter writer, SerialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            await writer.WriteStartElementAsync("Dependencies");
            // Dependencies are sorted by RefLibraryId, so saving unchanged data twice produces the
            // same XML.
            await unitOfWork.Dependencies.Items.OrderBy(x => x.RefLibraryId).ToAsyncEnumerableAsync().ForEachAsync(dependency =>
            {
                // The callback blocks on Wait until the element and its attributes are fully
                // written. Each Dependency element is therefore closed before the callback
                // returns.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("Dependency");
                    await WriteDependency(writer, dependency, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });
            // The Dependencies element is written even when the library has no dependencies.
            await writer.WriteEndElementAsync();
        }

        private async Task ReadDependencies(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;
            // All dependencies are buffered here and created in a single CreateMany call once the
            // Dependencies element has been read. Unrecognised children are skipped.
            var dependencies = new List<LibraryDependencyDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Dependency")
                {
                    dependencies.Add(await ReadDependency(reader, context));
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            await unitOfWork.Dependencies.CreateMany(dependencies);
        }

        private async Task WriteSchema(XmlWriter writer, SerialzationContext context)
        {
            // Schema children are grouped by kind in this order: categories, enum types, types,
            // enum type extensions, type extensions. Each group is sorted by Id.
            var unitOfWork = context.UnitOfWork;

            //SCHEMA 

            await writer.WriteStartElementAsync("Schema");

            // Categories
            await unitOfWork.Categories.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(category =>
            {
                // Uses the same blocking pattern as WriteDependencies, so each Category element is
                // complete before the callback returns.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("Category");
                    await WriteCategory(writer, category, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // Enumerations
            await unitOfWork.EnumTypes.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(enumType =>
            {
                // Enum types precede types in the file. The reader's creation order does not
                // depend on this, because ReadSchema buffers each kind separately.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("EnumType");
                    await WriteEnumType(writer, enumType, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // Types
            await unitOfWork.Types.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(typeMetadata =>
            {
                // Each Type element carries its own properties nested in a Properties child.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("Type");
                    await WriteTypeMetadata(writer, typeMetadata, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // EnumTypeExtensions
            await unitOfWork.EnumTypeExtensions.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(enumTypeExtension =>
            {
                // Enum type extensions follow the types, each referring to its enum type by id.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("EnumTypeExtension");
                    await WriteEnumTypeExtension(writer, enumTypeExtension, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // TypeExtensions
            await unitOfWork.TypeExtensions.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(typeExtensionMetadata =>
            {
                // Type extensions come last in the schema, each referring to the type it extends
                // by id.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("TypeExtension");
                    await WriteTypeExtensionMetadata(writer, typeExtensionMetadata, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // Empty groups add nothing, but the Schema element itself is always written.
            await writer.WriteEndElementAsync();
        }

        private async Task ReadSchema(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            // Each kind is collected into its own list, in whatever order the file presents the
            // Schema children.
            var categories = new List<CategoryDto>();
            var enumTypes = new List<EnumTypeDto>();
            var types = new List<TypeDto>();
            var enumTypeExtensions = new List<EnumTypeExtensionDto>();
            var typeExtensions = new List<TypeExtensionDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    // Categories
                    case "Category":
                        categories.Add(await ReadCategory(reader, context));
                        break;

                    // Enumerations
                    case "EnumType":
                        enumTypes.Add(await ReadEnumTypeMetadata(reader, context));
                        break;

                    // Types
                    case "Type":
                        types.Add(await ReadTypeMetadata(reader, context));
                        break;

                    // EnumTypeExtensions
                    case "EnumTypeExtension":
                        enumTypeExtensions.Add(await ReadEnumTypeExtensionMetadata(reader, context));
                        break;

                    // TypeExtensions
                    case "TypeExtension":
                        typeExtensions.Add(await ReadTypeExtensionMetadata(reader, context));
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            // The creation order is fixed here (categories, enum types, types, enum type
            // extensions, type extensions) no matter how the elements were interleaved in the
            // file.
            await unitOfWork.Categories.CreateMany(categories);
            await unitOfWork.EnumTypes.CreateMany(enumTypes);
            await unitOfWork.Types.CreateMany(types);
            await unitOfWork.EnumTypeExtensions.CreateMany(enumTypeExtensions);
            await unitOfWork.TypeExtensions.CreateMany(typeExtensions);
        }

        private async Task WriteData(XmlWriter writer, SerialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            //DATA

            await writer.WriteStartElementAsync("Data");

            // Entities
            await unitOfWork.Entities.Items.OrderBy(x => x.Id).ToAsyncEnumerableAsync().ForEachAsync(entity =>
            {
                // Entities are sorted by Id and written one at a time with the same blocking
                // pattern as the schema.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("Entity");
                    await WriteEntity(writer, entity, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });

            // Entity extensions
            await unitOfWork.EntityExtensions.Items
                .OrderBy(x => x.EntityId).ThenBy(x => x.TypeExtensionId)
                .ToAsyncEnumerableAsync()
                .ForEachAsync(entityExtension =>
            {
                // Entity extensions are sorted by EntityId and then TypeExtensionId, which gives a
                // stable order when one entity has several extensions.
                Task.Run(async () =>
                {
                    await writer.WriteStartElementAsync("EntityExtension");
                    await WriteEntityExtension(writer, entityExtension, context);
                    await writer.WriteEndElementAsync();
                }).Wait();
            });
            // The Data element is written even when there are no entities.
            await writer.WriteEndElementAsync();
        }

        private async Task ReadData(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            // Entities and their extensions are buffered in separate lists while the Data children
            // are read.
            var entities = new List<EntityDto>();
            var entityExtensions = new List<EntityExtensionDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    // Entities
                    case "Entity":
                        entities.Add(await ReadEntity(reader, context));
                        break;

                    // Entity extensions
                    case "EntityExtension":
                        entityExtensions.Add(await ReadEntityExtension(reader, context));
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            // Entities are created before entity extensions, whatever their order in the document.
            await unitOfWork.Entities.CreateMany(entities);
            await unitOfWork.EntityExtensions.CreateMany(entityExtensions);
        }

        private Task WriteDependency(XmlWriter writer, LibraryDependencyDto dependency, SerialzationContext context)
        {
            // These attributes go on the Dependency element that WriteDependencies opened. The
            // hints are passed to WriteOptionalAttribute, and IsSchemaOnly is given false as its
            // default.
            writer.WriteAttribute("RefLibraryId", dependency.RefLibraryId);
            writer.WriteOptionalAttribute("NameHint", dependency.NameHint);
            writer.WriteOptionalAttribute("UriHint", dependency.UriHint);
            writer.WriteOptionalAttribute("IsSchemaOnly", dependency.IsSchemaOnly, false);

            // Every write above is synchronous, so an already completed task is returned.
            return TasksConstants.CompletedTask;
        }

        private async Task<LibraryDependencyDto> ReadDependency(XmlReader reader, DeserialzationContext context)
        {
            // Moves onto the Dependency element so that its attributes can be read.
            await reader.MoveToContentAsync();

            var dependency = new LibraryDependencyDto();
            dependency.RefLibraryId = reader.ReadAttribute("RefLibraryId", a => Guid.Parse(a));
            // Absent hints stay null.
            dependency.NameHint = reader.ReadOptionalAttribute("NameHint", a => a, null);
            dependency.UriHint = reader.ReadOptionalAttribute("UriHint", a => a, null);
            // A missing IsSchemaOnly reads as false, matching the default the writer passes.
            dependency.IsSchemaOnly = reader.ReadOptionalAttribute("IsSchemaOnly", a => bool.Parse(a), false);

            // A dependency has no meaningful children; any child found is skipped so that the
            // element's content is consumed.
            await reader.ReadChildElementsAsync(() => reader.SkipAsync());

            return dependency;
        }

        private async Task WriteCategory(XmlWriter writer, CategoryDto category, SerialzationContext context)
        {
            writer.WriteAttribute("Id", category.Id);
            // ParentId goes through WriteOptionalAttribute, and DefaultOrdering is given 0 as its
            // default, which ReadCategory also applies.
            writer.WriteOptionalAttribute("ParentId", category.ParentId);
            writer.WriteOptionalAttribute("DefaultOrdering", category.DefaultOrdering, 0);

            // The DisplayName element appears only when the category has at least one resource.
            await WriteNamedStringResources(writer, "DisplayName", category.DisplayName, context);
        }

        private async Task<CategoryDto> ReadCategory(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var category = new CategoryDto();
            category.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            // Parsed as a nullable Guid to fill the nullable ParentId.
            category.ParentId = reader.ReadOptionalAttribute("ParentId", a => (Guid?)Guid.Parse(a));
            category.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);

            // Only a DisplayName child is used; any other child is skipped.
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "DisplayName")
                    category.DisplayName = await ReadStringResources(reader, context);
                else
                    await reader.SkipAsync();
            });

            return category;
        }

        private async Task WriteEnumType(XmlWriter writer, EnumTypeDto enumType, SerialzationContext context)
        {
            writer.WriteAttribute("Id", enumType.Id);
            // EnumName is stored under the attribute name Name, and ReadEnumTypeMetadata maps it
            // back to EnumName.
            writer.WriteAttribute("Name", enumType.EnumName);
            writer.WriteAttribute("ValueType", enumType.ValueType);
            writer.WriteOptionalAttribute("DefaultOrdering", enumType.DefaultOrdering, 0);

            // DisplayName and Description are each omitted when they hold no resources.
            await WriteNamedStringResources(writer, "DisplayName", enumType.DisplayName, context);
            await WriteNamedStringResources(writer, "Description", enumType.Description, context);

            // EnumValues is written even when empty, so the reader always finds it. Values are
            // ordered by DefaultOrdering and then Name: orderings 2, 1, 1 with names B, C, A are
            // written as A(1), C(1), B(2).
            await writer.WriteStartElementAsync("EnumValues");
            foreach (var enumValue in enumType.Values
                .OrderBy(x => x.DefaultOrdering).ThenBy(x => x.Name))
            {
                await writer.WriteStartElementAsync("EnumValue");
                await WriteEnumValueMetadata(writer, enumValue, context);
                await writer.WriteEndElementAsync();
            }
            await writer.WriteEndElementAsync();
        }

        private async Task<EnumTypeDto> ReadEnumTypeMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var enumTypeMetadata = new EnumTypeDto();
            // Id, Name and ValueType are required and throw when they are missing or malformed;
            // DefaultOrdering defaults to 0.
            enumTypeMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            enumTypeMetadata.EnumName = reader.ReadAttribute("Name");
            enumTypeMetadata.ValueType = reader.ReadAttribute("ValueType");
            enumTypeMetadata.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "DisplayName":
                        enumTypeMetadata.DisplayName = await ReadStringResources(reader, context);
                        break;
                    case "Description":
                        enumTypeMetadata.Description = await ReadStringResources(reader, context);
                        break;
                    case "EnumValues":
                        // A fresh list is built for each EnumValues element. If the element
                        // appears twice, the later list replaces the earlier one.
                        var enumValues = new List<EnumValueDto>();
                        await reader.ReadChildElementsAsync(async () =>
                        {
                            if (reader.LocalName == "EnumValue")
                                enumValues.Add(await ReadEnumValueMetadata(reader, context));
                            else
                                await reader.SkipAsync();
                        });
                        enumTypeMetadata.Values = enumValues;
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }

            });
            return enumTypeMetadata;
        }

        private async Task WriteEnumTypeExtension(XmlWriter writer, EnumTypeExtensionDto enumEnumTypeExtension,SerialzationContext context)
        {
            writer.WriteAttribute("Id", enumEnumTypeExtension.Id);
            // The extension points at its enum type through ExtendedEnumTypeId and carries
            // additional values, written in the same layout and order as in WriteEnumType.
            writer.WriteAttribute("ExtendedEnumTypeId", enumEnumTypeExtension.ExtendedEnumTypeId);

            await writer.WriteStartElementAsync("EnumValues");
            foreach (var enumValue in enumEnumTypeExtension.Values
                .OrderBy(x => x.DefaultOrdering).ThenBy(x => x.Name))
            {
                await writer.WriteStartElementAsync("EnumValue");
                await WriteEnumValueMetadata(writer, enumValue, context);
                await writer.WriteEndElementAsync();
            }
            await writer.WriteEndElementAsync();
        }

        private async Task<EnumTypeExtensionDto> ReadEnumTypeExtensionMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var enumTypeExtensionMetadata = new EnumTypeExtensionDto();
            enumTypeExtensionMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            enumTypeExtensionMetadata.ExtendedEnumTypeId = reader.ReadAttribute("ExtendedEnumTypeId", a => Guid.Parse(a));

            await reader.ReadChildElementsAsync(async () =>
            {
                // Only EnumValues is read. If it is missing, this method leaves Values unassigned.
                if (reader.LocalName == "EnumValues")
                {
                    var enumValues = new List<EnumValueDto>();
                    await reader.ReadChildElementsAsync(async () =>
                    {
                        if (reader.LocalName == "EnumValue")
                            enumValues.Add(await ReadEnumValueMetadata(reader, context));
                        else
                            await reader.SkipAsync();
                    });
                    enumTypeExtensionMetadata.Values = enumValues;
                }
                else
                {
                    await reader.SkipAsync();
                }
            });
            return enumTypeExtensionMetadata;

        }

        private async Task WriteEnumValueMetadata(XmlWriter writer, EnumValueDto enumValue, SerialzationContext context)
        {
            writer.WriteAttribute("Name", enumValue.Name);
            // DefaultOrdering is passed with 0 as its default, which the reader also applies.
            writer.WriteOptionalAttribute("DefaultOrdering", enumValue.DefaultOrdering, 0);

            await WriteNamedStringResources(writer, "DisplayName", enumValue.DisplayName, context);
            await WriteNamedStringResources(writer, "Description", enumValue.Description, context);
            // The value goes into a Value child only when it is non-null; WriteValue puts its Type
            // attribute and content inside that child.
            await WriteNamedValue(writer, "Value", enumValue.Value, context);
        }

        private async Task<EnumValueDto> ReadEnumValueMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var enumValue = new EnumValueDto();
            enumValue.Name = reader.ReadAttribute("Name");
            enumValue.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "DisplayName":
                        enumValue.DisplayName = await ReadStringResources(reader, context);
                        break;
                    case "Description":
                        enumValue.Description = await ReadStringResources(reader, context);
                        break;
                    // This Value element is a direct child of EnumValue. The Value elements inside
                    // DisplayName and Description are consumed by ReadStringResources and never
                    // reach this switch.
                    case "Value":
                        enumValue.Value = await ReadValue(reader, context);
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }

            });
            return enumValue;
        }

        private async Task WriteTypeMetadata(XmlWriter writer, TypeDto typeMetadata,SerialzationContext context)
        {
            writer.WriteAttribute("Id", typeMetadata.Id);
            // BaseTypeId is written with WriteAttribute on every type. CategoryId, Name and the
            // display-name attributes go through WriteOptionalAttribute, and IsAbstract and
            // DefaultOrdering are given false and 0 as their defaults.
            writer.WriteAttribute("BaseTypeId", typeMetadata.BaseTypeId);
            writer.WriteOptionalAttribute("CategoryId", typeMetadata.CategoryId);
            writer.WriteOptionalAttribute("IsAbstract", typeMetadata.IsAbstract, false);
            writer.WriteOptionalAttribute("Name", typeMetadata.TypeName);
            writer.WriteOptionalAttribute("DefaultOrdering", typeMetadata.DefaultOrdering, 0);
            // DisplayNameProperties and DisplayNameFormat are plain attributes, and
            // ReadTypeMetadata reads them back as strings.
            writer.WriteOptionalAttribute("DisplayNameProperties", typeMetadata.DisplayNameProperties);
            writer.WriteOptionalAttribute("DisplayNameFormat", typeMetadata.DisplayNameFormat);

            await WriteNamedStringResources(writer, "DisplayName", typeMetadata.DisplayName, context);
            await WriteNamedStringResources(writer, "Description", typeMetadata.Description, context);
        
            // Properties is written even when empty, ordered by DefaultOrdering and then Name, as
            // enum values are.
            await writer.WriteStartElementAsync("Properties");
            foreach (var propertyMetadata in typeMetadata.Properties
                .OrderBy(x => x.DefaultOrdering).ThenBy(x => x.Name))
            {
                await writer.WriteStartElementAsync("Property");
                await WritePropertyMetadata(writer, propertyMetadata, context);
                await writer.WriteEndElementAsync();
            }
            await writer.WriteEndElementAsync();
        }

        private async Task<TypeDto> ReadTypeMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeMetadata = new TypeDto();
            typeMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            // BaseTypeId is written on every type, but it is read here as an optional attribute.
            typeMetadata.BaseTypeId = reader.ReadOptionalAttribute("BaseTypeId", a => Guid.Parse(a));
            typeMetadata.CategoryId = reader.ReadOptionalAttribute("CategoryId", a => (Guid?)Guid.Parse(a));
            typeMetadata.IsAbstract = reader.ReadOptionalAttribute("IsAbstract", a => bool.Parse(a), false);
            // Name is optional on read, matching the writer, which emits it only as an optional
            // attribute.
            typeMetadata.TypeName = reader.ReadOptionalAttribute("Name");
            typeMetadata.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);
            typeMetadata.DisplayNameProperties = reader.ReadOptionalAttribute("DisplayNameProperties");
            typeMetadata.DisplayNameFormat = reader.ReadOptionalAttribute("DisplayNameFormat");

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
                        // A fresh list is built for each Properties element and assigned once that
                        // element has been read.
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

        private async Task WriteTypeExtensionMetadata(XmlWriter writer, TypeExtensionDto typeExtensionMetadata, SerialzationContext context)
        {
            writer.WriteAttribute("Id", typeExtensionMetadata.Id);
            // The extension names the type it extends and adds properties in the same Property
            // layout that WriteTypeMetadata uses.
            writer.WriteAttribute("ExtendedTypeId", typeExtensionMetadata.ExtendedTypeId);

            await writer.WriteStartElementAsync("Properties");
            foreach (var propertyMetadata in typeExtensionMetadata.Properties
                .OrderBy(x => x.DefaultOrdering).ThenBy(x => x.Name))
            {
                await writer.WriteStartElementAsync("Property");
                await WritePropertyMetadata(writer, propertyMetadata, context);
                await writer.WriteEndElementAsync();
            }
            await writer.WriteEndElementAsync();
        }

        private async Task<TypeExtensionDto> ReadTypeExtensionMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeExtensionMetadata = new TypeExtensionDto();
            typeExtensionMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            typeExtensionMetadata.ExtendedTypeId = reader.ReadAttribute("ExtendedTypeId", a => Guid.Parse(a));

            await reader.ReadChildElementsAsync(async () =>
            {
                // Only Properties is read, and any other child is skipped. Without a Properties
                // child, this method leaves Properties unassigned.
                if (reader.LocalName == "Properties")
                {
                    var properties = new List<PropertyDto>();
                    await reader.ReadChildElementsAsync(async () =>
                    {
                        if (reader.LocalName == "Property")
                        {
                            properties.Add(await ReadPropertyMetadata(reader, context));
                        }
                        else
                        {
                            await reader.SkipAsync();
                        }

                    });
                    typeExtensionMetadata.Properties = properties;
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            return typeExtensionMetadata;
        }

        private async Task WritePropertyMetadata(XmlWriter writer, PropertyDto propertyMetadata, SerialzationContext context)
        {
            writer.WriteAttribute("Name", propertyMetadata.Name);
            writer.WriteAttribute("Type", propertyMetadata.Type);
            // The nullable attributes go through WriteOptionalAttribute. The boolean flags and
            // DefaultOrdering are given false and 0 as their defaults, matching what
            // ReadPropertyMetadata applies.
            writer.WriteOptionalAttribute("Dimension", propertyMetadata.Dimension);
            writer.WriteOptionalAttribute("StrictUnitSystem", propertyMetadata.StrictUnitSystem);
            writer.WriteOptionalAttribute("StrictUnit", propertyMetadata.StrictUnit);
            writer.WriteOptionalAttribute("EnumTypeId", propertyMetadata.EnumTypeId);
            writer.WriteOptionalAttribute("IsOptional", propertyMetadata.IsOptional, false);
            writer.WriteOptionalAttribute("IsCollection", propertyMetadata.IsCollection, false);
            writer.WriteOptionalAttribute("IsSet", propertyMetadata.IsSet, false);
            writer.WriteOptionalAttribute("IsReadOnly", propertyMetadata.IsReadOnly, false);
            writer.WriteOptionalAttribute("AllowFreeText", propertyMetadata.AllowFreeText, false);
            writer.WriteOptionalAttribute("ExtensibleTypeId", propertyMetadata.ExtensibleTypeId);
            writer.WriteOptionalAttribute("DefaultOrdering", propertyMetadata.DefaultOrdering, 0);
            writer.WriteOptionalAttribute("Group", propertyMetadata.Group);
            writer.WriteOptionalAttribute("DisableAutoUnit", propertyMetadata.DisableAutoUnit, false);

            await WriteNamedStringResources(writer, "DisplayName", propertyMetadata.DisplayName, context);
            await WriteNamedStringResources(writer, "Description", propertyMetadata.Description, context);

            // The pattern is written as element text, so the writer escapes characters such as <
            // and &. IgnoreCase has to be written before WriteStringAsync, because attributes are
            // not accepted after content starts.
            if (!string.IsNullOrEmpty(propertyMetadata.Regex))
            {
                await writer.WriteStartElementAsync("Regex");
                writer.WriteOptionalAttribute("IgnoreCase", propertyMetadata.RegexCI, false);
                await writer.WriteStringAsync(propertyMetadata.Regex);
                await writer.WriteEndElementAsync();
            }

            // The bounds and the default are each written only when set, each as a named element
            // holding a full value with its own Type.
            await WriteNamedValue(writer, "MinValue", propertyMetadata.MinValue, context);
            await WriteNamedValue(writer, "MaxValue", propertyMetadata.MaxValue, context);
            await WriteNamedValue(writer, "DefaultValue", propertyMetadata.DefaultValue, context);
        }

        private async Task<PropertyDto> ReadPropertyMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var propertyMetadata = new PropertyDto();
            propertyMetadata.Name = reader.ReadAttribute("Name");
            propertyMetadata.Type = reader.ReadAttribute("Type");
            // Dimension is parsed with Enum.Parse, so a string that names no Dimension member
            // throws.
            propertyMetadata.Dimension = reader.ReadOptionalAttribute("Dimension", a => (Dimension?) Enum.Parse(typeof(Dimension), a));
            propertyMetadata.EnumTypeId = reader.ReadOptionalAttribute("EnumTypeId", a => (Guid?)Guid.Parse(a));
            propertyMetadata.IsOptional = reader.ReadOptionalAttribute("IsOptional", a => bool.Parse(a), false);
            propertyMetadata.IsCollection = reader.ReadOptionalAttribute("IsCollection", a => bool.Parse(a), false);
            propertyMetadata.IsSet = reader.ReadOptionalAttribute("IsSet", a => bool.Parse(a), false);
            propertyMetadata.IsReadOnly = reader.ReadOptionalAttribute("IsReadOnly", a => bool.Parse(a), false);
            propertyMetadata.AllowFreeText = reader.ReadOptionalAttribute("AllowFreeText", a => bool.Parse(a), false);
            // ExtensibleTypeId is parsed as a nullable Guid, like EnumTypeId above.
            propertyMetadata.ExtensibleTypeId = reader.ReadOptionalAttribute("ExtensibleTypeId", a => (Guid?)Guid.Parse(a));
            propertyMetadata.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);
            propertyMetadata.Group = reader.ReadOptionalAttribute("Group", a => a);
            propertyMetadata.StrictUnitSystem = reader.ReadOptionalAttribute("StrictUnitSystem");
            propertyMetadata.StrictUnit = reader.ReadOptionalAttribute("StrictUnit");
            // DisableAutoUnit is written only when true, so a missing attribute reads back as
            // false.
            propertyMetadata.DisableAutoUnit = reader.ReadOptionalAttribute("DisableAutoUnit", a => bool.Parse(a), false);
         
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
                    case "Regex":
                        // IgnoreCase is read first because ReadElementContentAsStringAsync moves
                        // the reader past the Regex element, after which its attributes are no
                        // longer available.
                        propertyMetadata.RegexCI = reader.ReadOptionalAttribute("IgnoreCase", a => bool.Parse(a), false);
                        propertyMetadata.Regex = await reader.ReadElementContentAsStringAsync();
                        break;
                    case "MinValue":
                        // MinValue, MaxValue and DefaultValue each reuse ReadValue on their
                        // wrapper element, which carries the value's Type attribute.
                        propertyMetadata.MinValue = await ReadValue(reader, context);
                        break;
                    case "MaxValue":
                        propertyMetadata.MaxValue = await ReadValue(reader, context);
                        break;
                    case "DefaultValue":
                        propertyMetadata.DefaultValue = await ReadValue(reader, context);
                        break;
                    default:
                        await reader.SkipAsync();
                        break;
                }

            });

            return propertyMetadata;
        }

        private async Task WriteEntity(XmlWriter writer, EntityDto entity, SerialzationContext context)
        {
            writer.WriteAttribute("Id", entity.Id);
            writer.WriteAttribute("TypeId", entity.TypeId);
            writer.WriteOptionalAttribute("CategoryId", entity.CategoryId);
            // RevisionId is given 0 as its default, and ReadEntity applies the same default.
            writer.WriteOptionalAttribute("RevisionId", entity.RevisionId, 0);

            // Property values keep the order of entity.Properties; unlike the schema collections,
            // they are not sorted.
            foreach (var property in entity.Properties)
            {
                await writer.WriteStartElementAsync("Property");
                await WritePropertyValue(writer, property, context);
                await writer.WriteEndElementAsync();
            }
        }

        private async Task<EntityDto> ReadEntity(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var entity = new EntityDto();
            entity.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            entity.TypeId = reader.ReadAttribute("TypeId", a => Guid.Parse(a));
            entity.CategoryId = reader.ReadOptionalAttribute("CategoryId", a => (Guid?)Guid.Parse(a));
            entity.RevisionId = reader.ReadOptionalAttribute("RevisionId", a => int.Parse(a), 0);

            var properties = new List<PropertyValueDto>();
            // Each Property child becomes a PropertyValueDto in document order. Properties is
            // always assigned, as an empty list when there are none.
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Property")
                    properties.Add(await ReadPropertyValue(reader, context));
                else
                    await reader.SkipAsync();
            });
            entity.Properties = properties;

            return entity;
        }

        private async Task WriteEntityExtension(XmlWriter writer, EntityExtensionDto entityExtension, SerialzationContext context)
        {
            // An entity extension is keyed by the pair of EntityId and TypeExtensionId instead of
            // an Id of its own.
            writer.WriteAttribute("EntityId", entityExtension.EntityId);
            writer.WriteAttribute("TypeExtensionId", entityExtension.TypeExtensionId);
            // RevisionId is given 0 as its default, and ReadEntityExtension applies the same
            // default.
            writer.WriteOptionalAttribute("RevisionId", entityExtension.RevisionId, 0);

            foreach (var property in entityExtension.Properties)
            {
                await writer.WriteStartElementAsync("Property");
                await WritePropertyValue(writer, property, context);
                await writer.WriteEndElementAsync();
            }
        }

        private async Task<EntityExtensionDto> ReadEntityExtension(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var entityExtension = new EntityExtensionDto();
            entityExtension.EntityId = reader.ReadAttribute("EntityId", a => Guid.Parse(a));
            entityExtension.TypeExtensionId = reader.ReadAttribute("TypeExtensionId", a => Guid.Parse(a));
            entityExtension.RevisionId = reader.ReadOptionalAttribute("RevisionId", a => int.Parse(a), 0);

            var properties = new List<PropertyValueDto>();
            // Property values are read in document order with the same layout as entity
            // properties, and non-Property children are skipped.
            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Property")
                    properties.Add(await ReadPropertyValue(reader, context));
                else
                    await reader.SkipAsync();
            });
            entityExtension.Properties = properties;

            return entityExtension;
        }

        private async Task WritePropertyValue(XmlWriter writer, PropertyValueDto propertyValue, SerialzationContext context)
        {
            // Name and the value's Type share the Property element, so the value's attributes and
            // content are written directly into it instead of into a child.
            writer.WriteAttribute("Name", propertyValue.Name);
            await WriteValue(writer, propertyValue.Value, context);
        }

        private async Task<PropertyValueDto> ReadPropertyValue(XmlReader reader, DeserialzationContext context)
        {
            // No MoveToContentAsync is needed, because the caller has already checked that the
            // reader is on a Property element.
            var propertyValue = new PropertyValueDto();
            propertyValue.Name = reader.ReadAttribute("Name");
            propertyValue.Value = await ReadValue(reader, context);

            return propertyValue;
        }

        private async Task WriteNamedValue(XmlWriter writer, string name, ValueDto value, SerialzationContext context)
        {
            // A null value writes nothing at all, so the reader leaves the matching field at its
            // default.
            if (value != null)
            {
                await writer.WriteStartElementAsync(name);
                await WriteValue(writer, value, context);
                await writer.WriteEndElementAsync();
            }
        }

        private async Task WriteValue(XmlWriter writer, ValueDto value, SerialzationContext context)
        {
            object valueObj = null;
            try
            {
                // Round-trips the DTO through the value serializer to normalise it. If either step
                // throws, the DTO is written as given. If Deserialize succeeds but Serialize
                // throws, valueObj still holds the object while value stays the original.
                valueObj = ValueSerializer.Deserialize(value);
                value = ValueSerializer.Serialize(valueObj);
            }
            catch
            {
            }
            // When the value round-trips to an LString it is written only as its Type and
            // culture-tagged DisplayName resources; Dimension, DimStdValue, SerMethod and any
            // collection items of the ValueDto are not written in that branch.
            LString valueLString;
            // Type is written before any child element or text, because XmlWriter accepts
            // attributes only until content begins.
            writer.WriteAttribute("Type", value.Type);
            if ((valueLString = valueObj as LString) != null)
            {
                // Each culture and text pair of the LString becomes one StringResourceDto;
                // WriteNamedStringResources then sorts them by culture.
                var stringResources = valueLString.Select(x => new StringResourceDto() { Culture = x.Key, Value = x.Value });
                await WriteNamedStringResources(writer, "DisplayName", stringResources, context);
            }
            else
            {
                // These three attributes go through WriteOptionalAttribute; ReadValue parses
                // Dimension and SerMethod by enum name and DimStdValue with the invariant culture.
                writer.WriteOptionalAttribute("Dimension", value.Dimension);
                writer.WriteOptionalAttribute("DimStdValue", value.DimStdValue);
                writer.WriteOptionalAttribute("SerMethod", value.SerMethod);

                // A value takes one of three shapes. A non-empty collection becomes Item children,
                // each a full nested value with its own Type; an empty collection becomes an
                // IsCollection marker with no children; a null collection writes StrVal as text.
                // For example, a two-element collection produces two Item elements.
                if (value.Collection != null)
                {
                    if (value.Collection.Any())
                    {
                        foreach (var item in value.Collection)
                        {
                            await writer.WriteStartElementAsync("Item");
                            await WriteValue(writer, item, context);
                            await writer.WriteEndElementAsync();
                        }
                    }
                    else
                    {
                        // mark empty collection
                        writer.WriteAttribute("IsCollection", true);
                    }
                }
                else
                {
                    // A null StrVal is written as empty text.
                    await writer.WriteStringAsync(value.StrVal ?? string.Empty);
                }
            }
        }

        private async Task<ValueDto> ReadValue(XmlReader reader, DeserialzationContext context)
        {
            var value = new ValueDto();
            value.Type = reader.ReadAttribute("Type");
            // An LString value is stored as a DisplayName element of per-culture Value children
            // instead of Dimension/SerMethod attributes and text, so it returns straight
            // after reading those resources. The writer emits the Type attribute on the
            // enclosing element in both branches; this read relies on Type being present either
            // way.
            if (ValueSerializer.TypeFromString(value.Type) == typeof(LString))
            {
                // Starts empty, so an LString element with no DisplayName child yields an LString
                // with no cultures.
                IEnumerable<StringResourceDto> resources = new List<StringResourceDto>();
                await reader.ReadChildElementsAsync(async () =>
                {
                    if (reader.LocalName == "DisplayName")
                        resources = await ReadStringResources(reader, context);
                    else
                        await reader.SkipAsync();
                });
                // ToDictionary throws if two Value elements carry the same lang.
                LString v = new LString(resources.ToDictionary(x => x.Culture, x => x.Value));
                // The rebuilt LString is converted back through ValueSerializer, so the returned
                // DTO is whatever the serializer produces for it, not the partly filled value
                // above.
                return ValueSerializer.Serialize(v);
            }
            value.Dimension = reader.ReadOptionalAttribute("Dimension", a => (Dimension?) Enum.Parse(typeof(Dimension), a));
            // Parsed with the invariant culture, so a decimal point is read the same way whatever
            // the current culture is.
            value.DimStdValue = reader.ReadOptionalAttribute("DimStdValue", a => (double?)double.Parse(a, System.Globalization.CultureInfo.InvariantCulture));
            value.SerMethod = reader.ReadOptionalAttribute("SerMethod", a => (XLibSerializationMethod?) Enum.Parse(typeof(XLibSerializationMethod), a));

            // The IsCollection marker creates an empty list up front, so an empty collection reads
            // back as empty and not as null. Without the marker, the list is created only when the
            // first Item arrives.
            var isCollectionFlag = reader.ReadOptionalAttribute("IsCollection", a => bool.Parse(a), false);
            List<ValueDto> collecton = isCollectionFlag ? new List<ValueDto>() : null;

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Item")
                {
                    collecton = collecton ?? new List<ValueDto>();
                    // Items are read recursively, so nested collections are rebuilt to any depth.
                    collecton.Add(await ReadValue(reader, context));
                }
                else
                {
                    await reader.SkipAsync();
                }
            }, text =>
            {
                // Text content of the value element is stored as StrVal.
                value.StrVal = text;
                return TasksConstants.CompletedTask;
            });
            // Collection stays null for a scalar value, which WriteValue turns back into StrVal
            // text on the next write.
            value.Collection = collecton;

            return value;
        }
        
        private async Task WriteNamedStringResources(XmlWriter writer, string name, IEnumerable<StringResourceDto> stringResources, SerialzationContext context)
        {
            // A null or empty resource set writes nothing, not even an empty element.
            if (stringResources?.Any() ?? false)
            {
                await writer.WriteStartElementAsync(name);
                // Sorted by Culture so the output is stable; for example, cultures en, de and fr
                // are written in the order de, en, fr.
                foreach (var sr in stringResources.OrderBy(x => x.Culture))
                {
                    await writer.WriteStartElementAsync("Value");
                    // The culture goes into a lang attribute, which ReadStringResources reads
                    // back, and the text becomes the element content.
                    writer.WriteAttribute("lang", sr.Culture);
                    await writer.WriteStringAsync(sr.Value);
                    await writer.WriteEndElementAsync();
                }
                await writer.WriteEndElementAsync();
            }
        }

        private async Task<IEnumerable<StringResourceDto>> ReadStringResources(XmlReader reader, DeserialzationContext context)
        {
            // Returns an empty list, not null, when the element has no Value children.
            var result = new List<StringResourceDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Value")
                {
                    var stringResource = new StringResourceDto();

                    // lang is read before the content, because ReadElementContentAsStringAsync
                    // moves the reader past the Value element.
                    stringResource.Culture = reader.ReadAttribute("lang");
                    stringResource.Value = await reader.ReadElementContentAsStringAsync();

                    result.Add(stringResource);
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            return result;
        }
        #endregion
    }
}
