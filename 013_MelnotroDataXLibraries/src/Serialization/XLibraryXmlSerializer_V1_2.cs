/*
 * Loads a library stored as XML in the 1.2 layout into an IXLibraryUnitOfWork, and refuses to
 * write that layout. CanDeserializeCore probes a stream and returns the library header, or null
 * when the root element, namespace or serializer version does not fit. DeserializeCore repeats
 * that check, confirms the library id, clears the target library and then walks the Dependencies,
 * Schema and Data sections. Each Read* method builds one DTO from its element's attributes and
 * children, and that DTO is handed to the matching repository of the unit of work as soon as it is
 * read. All of them share one forward-only XmlReader, which is already on the element to read, and
 * each one consumes that element before it returns. Values, including nested collection items, go
 * through the recursive ReadValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Melnotro.Data.Dimensional;
using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Threading.Tasks;


namespace Melnotro.Data.XLibraries.Serialization
{
    internal class XLibraryXmlSerializer_V1_2 : XLibSerializerBase
    {
        public override Version Version { get; } = new Version("1.2.0.0");

        /// <summary>
        /// CheckCompatibility compares a file's SerializerVersion attribute against this value to
        /// decide whether the file can be read.
        /// </summary>
        public override Version MinReaderVersion { get; } = new Version("1.2.0.0");

        public override IXLibValueSerializer ValueSerializer { get; } = new XLibValueSerializer_V1_4();

        /// <summary>
        /// Only the root element is matched against this namespace in CheckCompatibility; every
        /// nested element below it is matched by LocalName alone.
        /// </summary>
        public readonly string XmlNamespace = "http://melnotro.example/ns/Data/XLibraries";


        protected override Task<bool> CanSerializeCore(IXLibraryUnitOfWork unitOfWork)
        {
            // Serialization to the old format is not allowed
            return Task.FromResult(false);
        }

        /// <summary>
        /// Probes without changing the library: it returns the header when the stream passes
        /// CheckCompatibility, and null in every other case, so the caller can try other
        /// serializers.
        /// </summary>
        protected override async Task<LibraryHeaderDto> CanDeserializeCore(Stream stream)
        {
            try
            {
                // The reader reads directly from the caller's stream and moves its position
                // forward, so the caller must rewind the stream before it reads it again.
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings { Async = true }))
                {
                    // The order matters: CheckCompatibility leaves the reader on the root element,
                    // and ReadHeader then reads its attributes from that position.
                    return await CheckCompatibility(reader) ? await ReadHeader(reader) : null;
                }
            }
            catch (Exception)
            {
                // Any failure counts as "not this format". This covers malformed XML, a missing
                // LibraryId and a Guid or Version that will not parse.
                return null;
            }
        }

        /// <summary>
        /// Reads LibraryId, LibraryKindId and Version from the root element's attributes, with Name
        /// optional. It does not move the reader, so it only works right after CheckCompatibility.
        /// </summary>
        private Task<LibraryHeaderDto> ReadHeader(XmlReader reader)
        {
            return Task.FromResult(new LibraryHeaderDto
            {
                Id = reader.ReadAttribute("LibraryId", a => Guid.Parse(a)),
                KindId = reader.ReadAttribute("LibraryKindId", a => Guid.Parse(a)),
                Version = reader.ReadAttribute("Version", a => Version.Parse(a)),
                Name = reader.ReadOptionalAttribute("Name"),
            });
        }

        /// <summary>
        /// Skips the XML declaration, comments and whitespace to reach the root element, and leaves
        /// the reader there so callers can read its attributes next.
        /// </summary>
        private async Task<bool> CheckCompatibility(XmlReader reader)
        {
            await reader.MoveToContentAsync();

            if (reader.LocalName != "ExtensibleLibrary" || reader.NamespaceURI != XmlNamespace)
            {
                return false;
            }

            // A file with no SerializerVersion attribute is treated as 1.0.0.0.
            Version serializerVersion = reader.ReadOptionalAttribute("SerializerVersion", a => Version.Parse(a), new Version("1.0.0.0"));

            if (Version != serializerVersion && serializerVersion < MinReaderVersion)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writing is refused here, in line with CanSerializeCore returning false.
        /// </summary>
        protected override Task SerializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Replaces the whole content of the unit of work's library with the content of the stream.
        /// A stream that fails the format check throws before anything is changed.
        /// </summary>
        protected override async Task DeserializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress)
        {
            var settings = new XmlReaderSettings { Async = true };

            using (var reader = XmlReader.Create(stream, settings))
            {
                if (!await CheckCompatibility(reader))
                {
                    throw new Exception("Invalid data format");
                }

                // Every Read* method below passes along this context; it bundles the unit of work,
                // the cancellation token and the progress sink.
                var context = new DeserialzationContext(unitOfWork, cancellationToken, progress);

                await ReadLibrary(reader, context);
            }

            // The only progress that is reported is a single 100 once the whole document has been
            // read and the reader has been closed. When the caller passed no progress sink,
            // nothing is reported.
            progress?.Report(100.0);
        }

        /// <summary>
        /// Expects the reader on the root element. It validates the header and resets the library
        /// before any child section is read.
        /// </summary>
        private async Task ReadLibrary(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            var libraryId = reader.ReadAttribute("LibraryId", a => Guid.Parse(a));

            // This check runs before ClearLibrary, so a file that belongs to a different library
            // throws and leaves the existing content untouched.
            if(libraryId != unitOfWork.Library.Id)
            {
                throw new Exception($"Invalid library Id: {libraryId} (expected {unitOfWork.Library.Id})");
            }

            // Restore mode is only switched on when the unit of work also implements
            // IXLibrarySerializationControl; other unit-of-work types skip this step.
            if (unitOfWork is IXLibrarySerializationControl control)
            {
                await control.SetRestoreDumpMode(0, 0);
            }

            // The library is emptied before the kind, name and content are set, so what it holds
            // afterwards comes only from this document.
            await unitOfWork.ClearLibrary();

            await unitOfWork.SetKind(reader.ReadAttribute("LibraryKindId", a => Guid.Parse(a)));

            var name = reader.ReadOptionalAttribute("Name");

            // An absent or empty Name leaves the name as it stood after ClearLibrary; it is not
            // overwritten with an empty string.
            if (!string.IsNullOrEmpty(name))
            {
                await unitOfWork.SetName(name);
            }

            // The sections are handled in the order they appear in the document, and unknown child
            // elements are skipped. Every branch consumes the current element, which lets the
            // enumeration move on to the next sibling.
            await reader.ReadChildElementsAsync(async () =>
            {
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

        /// <summary>
        /// Creates one dependency record for each Dependency child, and skips any other child
        /// element.
        /// </summary>
        private async Task ReadDependencies(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Dependency")
                {
                    // The whole Dependency element is read into a DTO before Create is awaited, so
                    // each record is stored as soon as it is complete.
                    await unitOfWork.Dependencies.Create(await ReadDependency(reader, context));
                }
                else
                {
                    await reader.SkipAsync();
                }
            });
        }

        /// <summary>
        /// Dispatches each schema child to its reader and stores the result immediately. Because
        /// the order follows the document, an extension is created in whatever order it appears
        /// relative to the type it extends.
        /// </summary>
        private Task ReadSchema(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            return reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "Category":
                        await context.UnitOfWork.Categories.Create(await ReadCategory(reader, context));
                        break;
                    case "EnumType":
                        await context.UnitOfWork.EnumTypes.Create(await ReadEnumTypeMetadata(reader, context));
                        break;
                    case "Type":
                        await context.UnitOfWork.Types.Create(await ReadTypeMetadata(reader, context));
                        break;
                    case "EnumTypeExtension":
                        await context.UnitOfWork.EnumTypeExtensions.Create(await ReadEnumTypeExtensionMetadata(reader, context));
                        break;
                    case "TypeExtension":
                        await context.UnitOfWork.TypeExtensions.Create(await ReadTypeExtensionMetadata(reader, context));
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });
        }

        /// <summary>
        /// Stores entities and entity extensions one by one as they are read; nothing is collected
        /// into a list first.
        /// </summary>
        private async Task ReadData(XmlReader reader, DeserialzationContext context)
        {
            var unitOfWork = context.UnitOfWork;

            await reader.ReadChildElementsAsync(async () =>
            {
                switch (reader.LocalName)
                {
                    case "Entity":
                        await unitOfWork.Entities.Create(await ReadEntity(reader, context));
                        break;

                    case "EntityExtension":
                        await unitOfWork.EntityExtensions.Create(await ReadEntityExtension(reader, context));
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });
        }



        /// <summary>
        /// Reads a dependency from attributes only. RefLibraryId is required, and the hints and
        /// IsSchemaOnly are optional.
        /// </summary>
        private async Task<LibraryDependencyDto> ReadDependency(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var dependency = new LibraryDependencyDto();

            dependency.RefLibraryId = reader.ReadAttribute("RefLibraryId", a => Guid.Parse(a));
            dependency.NameHint = reader.ReadOptionalAttribute("NameHint", a => a);
            dependency.UriHint = reader.ReadOptionalAttribute("UriHint", a => a);
            dependency.IsSchemaOnly = reader.ReadOptionalAttribute("IsSchemaOnly", a => bool.Parse(a));

            // Any child elements are consumed and thrown away, so the reader ends up past this
            // Dependency element.
            await reader.ReadChildElementsAsync(() => reader.SkipAsync());

            return dependency;
        }

        /// <summary>
        /// Builds a category from its attributes and an optional DisplayName element.
        /// DefaultOrdering falls back to 0.
        /// </summary>
        private async Task<CategoryDto> ReadCategory(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var category = new CategoryDto();

            category.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            // The cast fixes the result type as Guid?, so the parse lambda produces a nullable
            // Guid that ParentId can hold.
            category.ParentId = reader.ReadOptionalAttribute("ParentId", (Func<string, Guid?>)(a => Guid.Parse(a)));
            category.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);
            
            await reader.ReadChildElementsAsync(async () =>
            {
                if(reader.LocalName == "DisplayName")
                {
                    category.DisplayName = await ReadStringResources(reader, context);
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            return category;
        }

        /// <summary>
        /// Reads an enum type. Id, Name and ValueType come from required attributes, and
        /// DisplayName, Description and the value list come from child elements.
        /// </summary>
        private async Task<EnumTypeDto> ReadEnumTypeMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var enumTypeMetadata = new EnumTypeDto();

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
                    // The braces give enumValues its own scope inside this switch case.
                    // Non-EnumValue children of EnumValues are skipped.
                    case "EnumValues":
                        {
                            var enumValues = new List<EnumValueDto>();

                            await reader.ReadChildElementsAsync(async () =>
                            {
                                if (reader.LocalName == "EnumValue")
                                {
                                    enumValues.Add(await ReadEnumValueMetadata(reader, context));
                                }
                                else
                                {
                                    await reader.SkipAsync();
                                }
                            });

                            // Values is only assigned when an EnumValues element exists. If it is
                            // present but has no EnumValue children, Values becomes an empty list.
                            enumTypeMetadata.Values = enumValues;

                            break;
                        }
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            return enumTypeMetadata;
        }

        /// <summary>
        /// Reads an extension that adds values to the enum type named by ExtendedEnumTypeId. Only
        /// the EnumValues child is used.
        /// </summary>
        private async Task<EnumTypeExtensionDto> ReadEnumTypeExtensionMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var enumTypeExtensionMetadata = new EnumTypeExtensionDto();

            enumTypeExtensionMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            enumTypeExtensionMetadata.ExtendedEnumTypeId = reader.ReadAttribute("ExtendedEnumTypeId", a => Guid.Parse(a));

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "EnumValues")
                {
                    var enumValues = new List<EnumValueDto>();

                    await reader.ReadChildElementsAsync(async () =>
                    {
                        if (reader.LocalName == "EnumValue")
                        {
                            enumValues.Add(await ReadEnumValueMetadata(reader, context));
                        }
                        else
                        {
                            await reader.SkipAsync();
                        }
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

        /// <summary>
        /// Reads a single enum member. Its Value element is parsed like any other value and
        /// defaults to System.String when it has no Type attribute.
        /// </summary>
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
                    case "Value":
                        enumValue.Value = await ReadValue(reader, context, "System.String");
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            return enumValue;
        }

        /// <summary>
        /// Reads a type definition from its attributes and from its DisplayName, Description and
        /// Properties children. Name is required; the flags and DefaultOrdering fall back to false
        /// and 0.
        /// </summary>
        private async Task<TypeDto> ReadTypeMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeMetadata = new TypeDto();

            typeMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            typeMetadata.BaseTypeId = reader.ReadOptionalAttribute("BaseTypeId", a => Guid.Parse(a));
            // The explicit Guid? cast lets CategoryId hold a nullable Guid, just as ParentId does
            // in ReadCategory.
            typeMetadata.CategoryId = reader.ReadOptionalAttribute("CategoryId", (Func<string, Guid?>)(a => Guid.Parse(a)));
            typeMetadata.IsAbstract = reader.ReadOptionalAttribute("IsAbstract", a => bool.Parse(a), false);
            typeMetadata.TypeName = reader.ReadAttribute("Name");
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

                        typeMetadata.Properties = properties;

                        break;
                    }
                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            return typeMetadata;
        }

        /// <summary>
        /// Reads a type extension that adds properties to the type named by ExtendedTypeId. Only
        /// its Properties child is used.
        /// </summary>
        private async Task<TypeExtensionDto> ReadTypeExtensionMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var typeExtensionMetadata = new TypeExtensionDto();

            typeExtensionMetadata.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            typeExtensionMetadata.ExtendedTypeId = reader.ReadAttribute("ExtendedTypeId", a => Guid.Parse(a));

            await reader.ReadChildElementsAsync(async () =>
            {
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

        /// <summary>
        /// Reads one property definition. Name and Type are required, and all boolean flags default
        /// to false. Its children carry localized texts, an optional regex and typed min, max and
        /// default values.
        /// </summary>
        private async Task<PropertyDto> ReadPropertyMetadata(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var propertyMetadata = new PropertyDto();

            propertyMetadata.Name = reader.ReadAttribute("Name");
            propertyMetadata.Type = reader.ReadAttribute("Type");
            // Enum.Parse is case-sensitive here and accepts either a member name or a numeric
            // string; anything else throws and aborts the whole deserialization.
            propertyMetadata.Dimension = reader.ReadOptionalAttribute("Dimension", a => (Dimension?)Enum.Parse(typeof(Dimension), a));
            propertyMetadata.EnumTypeId = reader.ReadOptionalAttribute("EnumTypeId", (Func<string, Guid?>)(a => Guid.Parse(a)));
            propertyMetadata.IsOptional = reader.ReadOptionalAttribute("IsOptional", a => bool.Parse(a), false);
            propertyMetadata.IsCollection = reader.ReadOptionalAttribute("IsCollection", a => bool.Parse(a), false);
            propertyMetadata.IsSet = reader.ReadOptionalAttribute("IsSet", a => bool.Parse(a), false);
            propertyMetadata.IsReadOnly = reader.ReadOptionalAttribute("IsReadOnly", a => bool.Parse(a), false);
            propertyMetadata.AllowFreeText = reader.ReadOptionalAttribute("AllowFreeText", a => bool.Parse(a), false);
            propertyMetadata.ExtensibleTypeId = reader.ReadOptionalAttribute("ExtensibleTypeId", (Func<string, Guid?>)(a => Guid.Parse(a)));
            propertyMetadata.DefaultOrdering = reader.ReadOptionalAttribute("DefaultOrdering", a => int.Parse(a), 0);
            propertyMetadata.Group = reader.ReadOptionalAttribute("Group", a => a);

            propertyMetadata.StrictUnitSystem = reader.ReadOptionalAttribute("StrictUnitSystem");
            propertyMetadata.StrictUnit = reader.ReadOptionalAttribute("StrictUnit");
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
                        // IgnoreCase has to be read before the content, because
                        // ReadElementContentAsStringAsync moves the reader past the element and
                        // its attributes.
                        propertyMetadata.RegexCI = reader.ReadOptionalAttribute("IgnoreCase", a => bool.Parse(a), false);
                        propertyMetadata.Regex = await reader.ReadElementContentAsStringAsync();
                        break;

                    case "MinValue":
                        // MinValue, MaxValue and DefaultValue share the value layout that
                        // ReadValue handles, including Type, Dimension and nested Item children.
                        propertyMetadata.MinValue = await ReadValue(reader, context, "System.String");
                        break;

                    case "MaxValue":
                        propertyMetadata.MaxValue = await ReadValue(reader, context, "System.String");
                        break;

                    case "DefaultValue":
                        propertyMetadata.DefaultValue = await ReadValue(reader, context, "System.String");
                        break;

                    default:
                        await reader.SkipAsync();
                        break;
                }
            });

            return propertyMetadata;
        }

        /// <summary>
        /// Builds an entity from Id, TypeId and an optional CategoryId. Its Property children
        /// become the property values, and Properties is always set, being empty when there are
        /// none.
        /// </summary>
        private async Task<EntityDto> ReadEntity(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var entity = new EntityDto();

            entity.Id = reader.ReadAttribute("Id", a => Guid.Parse(a));
            entity.TypeId = reader.ReadAttribute("TypeId", a => Guid.Parse(a));
            entity.CategoryId = reader.ReadOptionalAttribute("CategoryId", (Func<string, Guid?>)(a => Guid.Parse(a)));

            var properties = new List<PropertyValueDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Property")
                {
                    properties.Add(await ReadPropertyValue(reader, context));
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            entity.Properties = properties;

            return entity;
        }

        /// <summary>
        /// Reads an extension's values for one entity, keyed by EntityId and TypeExtensionId.
        /// Properties is always set, as it is in ReadEntity.
        /// </summary>
        private async Task<EntityExtensionDto> ReadEntityExtension(XmlReader reader, DeserialzationContext context)
        {
            await reader.MoveToContentAsync();

            var entityExtension = new EntityExtensionDto();

            entityExtension.EntityId = reader.ReadAttribute("EntityId", a => Guid.Parse(a));
            entityExtension.TypeExtensionId = reader.ReadAttribute("TypeExtensionId", a => Guid.Parse(a));

            var properties = new List<PropertyValueDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Property")
                {
                    properties.Add(await ReadPropertyValue(reader, context));
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            entityExtension.Properties = properties;

            return entityExtension;
        }

        /// <summary>
        /// The Property element is itself the value element: its Name attribute sits next to the
        /// value attributes that ReadValue reads. For that reason no MoveToContentAsync is needed
        /// here.
        /// </summary>
        private async Task<PropertyValueDto> ReadPropertyValue(XmlReader reader, DeserialzationContext context)
        {
            var propertyValue = new PropertyValueDto();

            propertyValue.Name = reader.ReadAttribute("Name");
            // ReadValue consumes the rest of the Property element, including its text and any Item
            // children.
            propertyValue.Value = await ReadValue(reader, context, "System.String");

            return propertyValue;
        }

        private async Task WriteValue(XmlWriter writer, ValueDto value, SerialzationContext context)
        {
            // Normalize the value to its current representation
            try
            {
                var obj = ValueSerializer.Deserialize(value);
                value = ValueSerializer.Serialize(obj);
            }
            catch
            {
                // NOTE: we are normalizing the value representation at this point
                //       in case the value had been imported from another system
                //       but in case of a failure, the value is still serialized normally
            }

            writer.WriteAttribute("Type", value.Type);
            writer.WriteOptionalAttribute("Dimension", value.Dimension);
            writer.WriteOptionalAttribute("DimStdValue", value.DimStdValue);
            writer.WriteOptionalAttribute("SerMethod", value.SerMethod);

            if (value.Collection?.Any() == true)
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
                await writer.WriteStringAsync(value.StrVal ?? string.Empty);
            }
        }

        /// <summary>
        /// Reads a typed value from the current element's attributes and content. The text becomes
        /// StrVal, and the Item children become a collection whose entries are read by recursive
        /// calls.
        /// </summary>
        private async Task<ValueDto> ReadValue(XmlReader reader, DeserialzationContext context, string defaultType = "System.String")
        {
            var value = new ValueDto();

            var itemType = reader.ReadOptionalAttribute("ItemType");
            // Type is chosen in this order: the Type attribute, then ItemType, then defaultType.
            // For example, an element with ItemType="System.Int32" and no Type gets Type
            // System.Int32, and a bare element gets the caller's default, such as System.String.
            value.Type = reader.ReadOptionalAttribute("Type", a => a, itemType ?? defaultType);
            value.Dimension = reader.ReadOptionalAttribute("Dimension", a => (Dimension?)Enum.Parse(typeof(Dimension), a));
            // The invariant culture makes "1.5" parse as one and a half whatever the current
            // thread culture is.
            value.DimStdValue = reader.ReadOptionalAttribute("DimStdValue", a => (double?)double.Parse(a, System.Globalization.CultureInfo.InvariantCulture));
            value.SerMethod = reader.ReadOptionalAttribute("SerMethod", a => (XLibSerializationMethod?)Enum.Parse(typeof(XLibSerializationMethod), a));

            // The list is only created when the first Item appears. A plain scalar value therefore
            // ends with a null Collection rather than an empty one.
            List<ValueDto> collecton = null;

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Item")
                {
                    collecton = collecton ?? new List<ValueDto>();
                    // Each item is read with the parent's ItemType as its fallback type, so items
                    // without their own Type attribute share the collection's element type.
                    collecton.Add(await ReadValue(reader, context, itemType));
                }
                else
                {
                    await reader.SkipAsync();
                }

            }, text =>
            {
                // Text content of the element becomes the value's string form, and it is stored
                // alongside any Item children that were read.
                value.StrVal = text;
                return TasksConstants.CompletedTask;
            });

            value.Collection = collecton;

            return value;
        }

        /// <summary>
        /// Collects the Value children of a DisplayName or Description element as culture and text
        /// pairs, and returns an empty list when there are none.
        /// </summary>
        private async Task<IEnumerable<StringResourceDto>> ReadStringResources(XmlReader reader, DeserialzationContext context)
        {
            var result = new List<StringResourceDto>();

            await reader.ReadChildElementsAsync(async () =>
            {
                if (reader.LocalName == "Value")
                {
                    // The object initializer runs in the order it is written, so lang is read
                    // before ReadElementContentAsStringAsync moves the reader past the element.
                    result.Add(new StringResourceDto
                    {
                        Culture = reader.ReadAttribute("lang"),
                        Value = await reader.ReadElementContentAsStringAsync()
                    });
                }
                else
                {
                    await reader.SkipAsync();
                }
            });

            return result;
        }

        // Serialization context
        private class SerialzationContext
        {
            public SerialzationContext(IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress = null)
            {
                UnitOfWork = unitOfWork;
                CancellationToken = cancellationToken;
                Progress = progress ?? new NullProgress<double>();
            }

            public IXLibraryUnitOfWork UnitOfWork { get; }

            public CancellationToken CancellationToken { get; }

            public IProgress<double> Progress { get; }
        }

        // Deserialization context
        private class DeserialzationContext
        {
            /// <summary>
            /// Holds the state shared by all reader methods for one DeserializeCore call.
            /// </summary>
            public DeserialzationContext(IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress = null)
            {
                UnitOfWork = unitOfWork;
                CancellationToken = cancellationToken;
                // A null progress argument is replaced with NullProgress, so code that uses
                // Progress does not need a null check.
                Progress = progress ?? new NullProgress<double>();
            }

            public IXLibraryUnitOfWork UnitOfWork { get; }

            public CancellationToken CancellationToken { get; }

            public IProgress<double> Progress { get; }
        }
    }
}
