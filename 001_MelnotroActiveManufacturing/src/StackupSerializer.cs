/*
 * Converts a stackup template into a stackup XML document. Serialize resolves each stackup layer
 * to its material entity through the library provider, builds one layer object per material of a
 * recognized kind using type metadata from two read-only layer libraries, and names the layers by
 * category. It then writes the root element, the feature set and a single stack holding its
 * layers, their properties and a through via span. Each property value goes through a chain of
 * formats that ends with DataContract, XmlSerializer and binary serialization. Stackup, Materials,
 * Layers and the layer name dictionary are instance state filled by Serialize, so the writer
 * methods only work after Serialize has set them.
 */
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Features;
using Melnotro.Infrastructure.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Provides methods to serialize <see cref="IAmfStackupTemplate"/>s to XML.
    /// </summary>
    internal class StackupSerializer
    {
        // XmlDocument
        private string DocumentElementName { get; } = "StackupDocument";
        /// <summary>
        /// These values are fixed. The namespace and SerializerVersion go on the root element, and
        /// DocumentVersion becomes the Version attribute that WriteDocument adds.
        /// </summary>
        private string XmlNamespace { get; } = "http://melnotro.com/ns/LayerStackManager";
        private Version SerializerVersion { get; } = new Version("1.1.0.0");
        private Version DocumentVersion { get; } = new Version("1.0.0.0");
        /// <summary>
        /// Only one feature is declared. WriteDocument writes each entry as a Feature element with
        /// its Id attribute and its display name as text.
        /// </summary>
        private FeatureDescriptor[] DocumentFeatures { get; } = new[]
        {
            new FeatureDescriptor(new Guid("c8939e8a-fd0e-4d52-8860-b7a98f452016"), "Standard Stackup", true, false, 0, new FeatureComponentReference[0])
        };

        // Stackup - private
        private readonly Dictionary<IAbstractLayer, string> layerNames = new Dictionary<IAbstractLayer, string>();

        /// <summary>
        /// Supplies the material entities that Serialize looks up by each stackup layer's id.
        /// </summary>
        private IXLibraryProvider Library { get; }
        /// <summary>
        /// CreateLayer fetches the metadata for each layer type id from this data source, which the
        /// constructor fills.
        /// </summary>
        private IXLibraryDataSource LayerStackLibrary { get; }

        public StackupSerializer(IDIContainer container, IXLibraryProvider library)
        {
            Library = library;
            LayerStackLibrary = new XLibraryDataSource(container);
            // Registers two embedded, read-only layer libraries from the assembly that defines
            // IAbstractLayer. CreateLayer resolves layer type metadata through this data source,
            // so the sources must be set before any layer is created.
            LayerStackLibrary.SetSources(new[]
            {
                new SourceDefinition
                {
                    Name = "BaseLayerSchema",
                    LibraryReference = new XLibraryReference
                    {
                        Id = new Guid("A25219F0-B340-4E38-964F-16DEA1883A21"),
                        Name = "BaseLayerSchema",
                        Uri = ResourceUriHelper.CreateAltPackResourceUri(typeof(IAbstractLayer).Assembly, "Melnotro.Data.XLibraries.StrongTyped.LayerStackLibrary.Xml.Melnotro Layer Stack Base Library.xml"),
                        IsReadOnly = true,
                    },
                },
                new SourceDefinition
                {
                    Name = "StandardLayerSchema",
                    LibraryReference = new XLibraryReference
                    {
                        Id = new Guid("2B167304-E7E7-4427-AB01-4C514E78AB09"),
                        Name = "StandardLayerSchema",
                        Uri = ResourceUriHelper.CreateAltPackResourceUri(typeof(IAbstractLayer).Assembly, "Melnotro.Data.XLibraries.StrongTyped.LayerStackLibrary.Xml.Melnotro Layer Stack Standard Library.xml"),
                        IsReadOnly = true,
                    },
                },
            });
        }

        #region Entrypoints

        /// <summary>
        /// Serializes an <see cref="IAmfStackupTemplate"/> to a <see cref="Stream"/>.
        /// </summary>
        public void Serialize(Stream stream, IAmfStackupTemplate stackup)
        {
            // These three assignments must run in this order: Materials is read from Stackup, and
            // CreateLayers reads Materials and fills the layer names that WriteLayer uses later.
            Stackup = stackup;
            // Holds one material entity per stackup layer, in stackup order, looked up by the
            // layer's Id. IsSymmetric compares these entries in pairs taken from both ends.
            Materials = Stackup.Layers.Select(x => Library.GetEntity(x.Id)).ToList();
            // Layers can be shorter than Materials, because a material of no recognized kind
            // yields no layer.
            Layers = CreateLayers();

            var xmlSettings = new XmlWriterSettings
            {
                Encoding = System.Text.Encoding.UTF8,
                ConformanceLevel = ConformanceLevel.Auto,
                Indent = true,
            };
            // Disposing the writer flushes the XML to the stream. The stream itself belongs to the
            // caller and is not closed by this writer.
            using (var stackupWriter = XmlWriter.Create(stream, xmlSettings))
            {
                stackupWriter.WriteStartElement(DocumentElementName, XmlNamespace);
                stackupWriter.WriteAttributeString("SerializerVersion", SerializerVersion.ToString());
                // WriteDocument adds further attributes to the root element, so it runs right
                // after the start element and before any child element is written.
                WriteDocument(stackupWriter);
                stackupWriter.WriteEndElement();
            }
        }
        #endregion

        #region Layerstack Libray Interface

        /// <summary>
        /// Per-call state that Serialize sets and the writer methods read. Each Serialize call
        /// replaces it.
        /// </summary>
        private IAmfStackupTemplate Stackup { get; set; }
        private List<IEntity> Materials { get; set; }
        private List<IAbstractLayer> Layers { get; set; }

        /// <summary>
        /// Maps each material by its entity type to a layer type. The checks run in a fixed order
        /// and the first match wins, and a foil material becomes a signal layer. A material that
        /// matches none of the six kinds is dropped without a layer.
        /// </summary>
        private List<IAbstractLayer> CreateLayers()
        {
            var layers = new List<IAbstractLayer>();
            foreach (var material in Materials)
            {
                if (material.Type.IsOfType(SilkscreenLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(OverlayLayer.EntityTypeId, material));
                else if (material.Type.IsOfType(SoldermaskLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(SolderMaskLayer.EntityTypeId, material));
                else if (material.Type.IsOfType(CopperPlatingLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(CopperPlatingLayer.EntityTypeId, material));
                else if (material.Type.IsOfType(FoilLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(SignalLayer.EntityTypeId, material));
                else if (material.Type.IsOfType(PrepregLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(PrepregLayer.EntityTypeId, material));
                else if (material.Type.IsOfType(CoreLayerMaterial.EntityTypeId))
                    layers.Add(CreateLayer(CoreLayer.EntityTypeId, material));
            }
            // Naming waits until every layer exists, because the top and bottom names depend on
            // the first and last member of each group.
            SetLayerNames(layers);
            return layers;
        }

        /// <summary>
        /// Creates an <see cref="IAbstractLayer"/> instance out of a material layer
        /// </summary>
        /// <param name="layerTypeId">The type of the layer to create</param>
        /// <param name="material">The given material</param>
        private IAbstractLayer CreateLayer(Guid layerTypeId, IEntity material)
        {
            // Each layer gets a new random id, so layer ids differ between runs even for the same
            // stackup.
            var typeMetadata = LayerStackLibrary.GetTypeMetadata(layerTypeId);
            var layer = new AbstractLayer(Guid.NewGuid(), typeMetadata);

            // assign material as reference in properties

            // the layer does not have a generic material property, but planes and copper platings
            // have a special one for copper stacks and copper platings
            IPropertyMetadata materialProperty = null;
            // A copper plating layer keeps its material reference under the Process property, and
            // every other layer under Material.
            if (layer.Type.IsOfType(CopperPlatingLayer.EntityTypeId))
            {
                materialProperty = layer.Type.DefaultProperties.GetByKey("Process");
            }
            else
            {
                materialProperty = layer.Type.DefaultProperties.GetByKey("Material");
            }

            // The material reference is stored only when the property's metadata names an
            // extensible type.
            if (materialProperty.ExtensibleTypeId.HasValue)
            {
                layer.Properties[materialProperty.PropertyName] = material.Reference;
            }

            // all properties of the material
            foreach (var property in material.Properties)
            {
                // Skipping the key that matches the material property stops a material value from
                // overwriting the reference just stored.
                if (property.Key == materialProperty.PropertyName)
                    continue;

                // find a matching property
                var layerProperty = layer.Type.Properties.Where(x => x.PropertyName == property.Key).FirstOrDefault();
                // A material property whose name matches a layer property fills that property
                // directly. Any other is kept under a "Material." prefix, so a material key Foo
                // that the layer lacks becomes Material.Foo.
                if (layerProperty != null)
                {
                    layer.Properties[layerProperty.PropertyName] = property.Value;
                }
                else
                {
                    layer.Properties["Material." + property.Key] = property.Value;
                }
            }

            return layer;
        }

        /// <summary>
        /// Gets the layer name of an the given <see cref="IAbstractLayer"/> from the internal layer names dictionary.
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private string GetLayerName(IAbstractLayer layer)
        {
            string name;
            // Returns null for a layer with no entry, and WriteLayer then omits the Name
            // attribute.
            if (!layerNames.TryGetValue(layer, out name))
            {
                return null;
            }
            return name;
        }

        /// <summary>
        /// Sets the layer name of an the given <see cref="IAbstractLayer"/> from the internal layer names dictionary.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="layerName"></param>
        private void SetLayerName(IAbstractLayer layer, string layerName)
        {
            // Replaces any earlier name for the same layer instance.
            layerNames[layer] = layerName;
        }

        /// <summary>
        /// Sets the proper names to the given layers.
        /// </summary>
        /// <param name="layers"></param>
        private void SetLayerNames(List<IAbstractLayer> layers)
        {
            // Groups are named in this order, and each filter only takes layers that still have no
            // name. A layer that matches several types therefore keeps the name of the first group
            // it falls into. Each filter is evaluated lazily when the helper calls ToList, which
            // is after the earlier groups have been named.
            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(OverlayLayer.EntityTypeId)),
                baseName: "Overlay", topName: "Top Overlay", botName: "Bottom Overlay");

            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(SolderMaskLayer.EntityTypeId)),
                baseName: "Solder", topName: "Top Solder", botName: "Bottom Solder");

            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(CopperPlatingLayer.EntityTypeId)),
                baseName: "Finishing", topName: "Top Finishing", botName: "Bottom Finishing");

            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(FoilLayer.EntityTypeId)),
                baseName: "Int", topName: "Top Layer", botName: "Bottom Layer");

            // Dielectric and leftover abstract layers get numbered names only, because no top or
            // bottom name is passed.
            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(DielectricLayer.EntityTypeId)),
                baseName: "Dielectric", topName: null, botName: null);

            SetLayerNames(
                layers.Where(x => string.IsNullOrEmpty(GetLayerName(x)) && x.Type.IsOfType(AbstractLayer.EntityTypeId)),
                baseName: "Other Layer", topName: null, botName: null);
        }

        /// <summary>
        /// Sets the proper names to the given layers.
        /// </summary>
        /// <param name="layers"></param>
        private void SetLayerNames(IEnumerable<IAbstractLayer> layers, string baseName, string topName = null, string botName = null)
        {
            // The list is built once so that the count and indices stay fixed while names are
            // assigned, since the source filter depends on names that are still being set.
            var layerList = layers.ToList();
            var topLayer = layerList.FirstOrDefault();
            // A single layer counts only as the top layer. botLayer stays null, so that layer
            // never gets the bottom name.
            var botLayer = layerList.Count > 1 ? layerList.LastOrDefault() : null;
            // These names equal what GetNameAt returns at the first and last index, so the loop
            // below assigns the same names again.
            if (topLayer != null && !string.IsNullOrEmpty(topName)) SetLayerName(topLayer, topName);
            if (botLayer != null && !string.IsNullOrEmpty(botName)) SetLayerName(botLayer, botName);

            // With a top name, the inner layers are numbered from 1 after the top layer, so four
            // foil layers become Top Layer, Int 1, Int 2, Bottom Layer. Without a top name, each
            // layer uses its position plus one, so three dielectrics become Dielectric 1,
            // Dielectric 2, Dielectric 3.
            Func<int, string> GetNameAt = i =>
            {
                if (i == 0) return topName ?? $"{baseName} {i + 1}";
                if (i == layerList.Count - 1) return botName ?? $"{baseName} {i + 1}";
                if (topName == null) return $"{baseName} {i + 1}";
                return $"{baseName} {i}";
            };

            for (var i = 0; i < layerList.Count; i++)
            {
                SetLayerName(layerList[i], GetNameAt(i));
            }
        }
        #endregion

        #region Serializer
        private void WriteDocument(XmlWriter writer)
        {
            // These attributes go on the root element opened by Serialize and must come before the
            // FeatureSet child. Id and RevisionId are new GUIDs on each call, and RevisionDate is
            // the current UTC time in round-trip format, so two outputs of the same stackup differ
            // in these values.
            writer.WriteAttributeString("Version", DocumentVersion.ToString());
            writer.WriteAttributeString("Id", Guid.NewGuid().ToString("D", CultureInfo.InvariantCulture));
            writer.WriteAttributeString("RevisionId", Guid.NewGuid().ToString("D", CultureInfo.InvariantCulture));
            writer.WriteAttributeString("RevisionDate", DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));

            writer.WriteStartElement("FeatureSet");
            foreach (var feature in DocumentFeatures)
            {
                writer.WriteStartElement("Feature");
                writer.WriteAttributeString("Id", feature.Id.ToString("D", CultureInfo.InvariantCulture));
                writer.WriteString(feature.DisplayName);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            // TypeExtensions, and the ImpedanceProfiles element written later, are always empty.
            writer.WriteStartElement("TypeExtensions");
            writer.WriteEndElement();

            writer.WriteStartElement("Stackup");
            WriteStackup(writer);
            writer.WriteEndElement();
        }

        private void WriteStackup(XmlWriter writer)
        {
            writer.WriteAttributeString("Type", "Standard");
            // IsSymmetric is evaluated here and again in WriteLayerStack. When the stackup is not
            // symmetric, the attribute is left out rather than written as False.
            if (IsSymmetric())
            {
                writer.WriteAttributeString("IsSymmetric", true.ToString(CultureInfo.InvariantCulture));
            }
            writer.WriteAttributeString("LibraryCompliance", true.ToString(CultureInfo.InvariantCulture));

            writer.WriteStartElement("Stacks");
            writer.WriteStartElement("Stack");
            // The Stack element holds the layer list and one via span, and only one stack is
            // written.
            WriteLayerStack(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("ImpedanceProfiles");
            writer.WriteEndElement();
        }

        private bool IsSymmetric()
        {
            // If the layer count is odd, the stackup can not be symmetric
            if (Stackup.ElectricLayerCount % 2 != 0)
            {
                return false;
            }

            // If the corresponding layers are not of the same material, the stackup is not symmetric
            for (int i = 0; i < Materials.Count / 2; i++)
            {
                // Compares materials in pairs from both ends inward, by entity id; with an odd
                // count the middle entry is never compared. For example, materials A, B, C, B, A
                // give the pairs (A,A) and (B,B), so with an even electric layer count the result
                // is true.
                var top = Materials[i];
                var bot = Materials[Materials.Count - 1 - i];
                if (top.Id != bot.Id)
                {
                    return false;
                }
            }

            // Reaching this point, including when Materials has zero or one entry, reports the
            // stackup as symmetric.
            return true;
        }

        private void WriteLayerStack(XmlWriter writer)
        {
            // Id
            writer.WriteAttributeString("Id", Stackup.Id.ToString("D", CultureInfo.InvariantCulture));

            // Name
            if (!string.IsNullOrEmpty((string)Stackup.Name))
            {
                writer.WriteAttributeString("Name", "DefaultStack");
            }

            // IsSymmtric
            if (IsSymmetric())
            {
                writer.WriteAttributeString("IsSymmetric", true.ToString(CultureInfo.InvariantCulture));
            }

            // Layers
            writer.WriteStartElement("Layers");
            // Layers are written in the order CreateLayers produced them, which follows the
            // stackup order of the materials.
            foreach (var layer in Layers)
            {
                writer.WriteStartElement("Layer");
                WriteLayer(writer, layer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Exactly one via span is written after the layers.
            writer.WriteStartElement("ViaSpans");
            writer.WriteStartElement("ViaSpan");
            WriteDefaultViaSpan(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// The name comes from the dictionary filled by SetLayerNames, while the ids come from the
        /// layer object built in CreateLayer.
        /// </summary>
        private void WriteLayer(XmlWriter writer, IAbstractLayer layer)
        {
            // Id
            writer.WriteAttributeString("Id", layer.Id.ToString("D", CultureInfo.InvariantCulture));

            // TypeId
            writer.WriteAttributeString("TypeId", layer.TypeId.ToString("D", CultureInfo.InvariantCulture));

            // Name
            if (!string.IsNullOrEmpty(GetLayerName(layer)))
            {
                writer.WriteAttributeString("Name", GetLayerName(layer));
            }

            // Properties
            writer.WriteStartElement("Properties");
            foreach (var property in layer.Properties)
            {
                // A null value produces no Property element at all.
                if (property.Value == null)
                    continue;

                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", property.Key);
                // The shape of the value decides the content: scalar text, embedded serialized
                // XML, or a list of Item elements.
                WritePropertyValue(writer, property.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        private void WriteDefaultViaSpan(XmlWriter writer)
        {
            // The lazy query is enumerated by both First and Last. First throws when no layer is a
            // foil layer.
            var signalLayers = Layers.Where(x => x.Type.IsOfType(FoilLayer.EntityTypeId));
            var topLayer = signalLayers.First();
            var bottomLayer = signalLayers.Last();

            writer.WriteAttributeString("Id", Guid.NewGuid().ToString("D", CultureInfo.InvariantCulture));
            // The auto name spans the full electric layer count, so 6 electric layers give Thru
            // 1:6.
            writer.WriteAttributeString("AutoName", $"Thru 1:{Stackup.ElectricLayerCount}");
            writer.WriteAttributeString("CustomName", "Via1");
            writer.WriteAttributeString("Type", "ThruVia");
            writer.WriteAttributeString("StartLayerId", topLayer.Id.ToString("D", CultureInfo.InvariantCulture));
            writer.WriteAttributeString("StopLayerId", bottomLayer.Id.ToString("D", CultureInfo.InvariantCulture));
        }
        #endregion

        #region Legacy Code

        /// <summary>
        /// Converts a .NET type to a string literal.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>A legacy enum name or the assembly qualified type name.</returns>
        private string TypeToString(Type type)
        {
            // we use the legacy enumeration to map simple types
            var typeCode = Type.GetTypeCode(type);
            // A non-enum type with a specific TypeCode maps to that enum member's name: int gives
            // Int32, double gives Double and string gives String. Enums fall through even though
            // they have an integral TypeCode.
            if (!type.IsEnum && typeCode != TypeCode.Object && typeCode != TypeCode.Empty)
                return Enum.GetName(typeof(TypeCode), typeCode);

            // these types can be default parsed
            if (type == typeof(Data.Dimensional.DimValue) || Data.Dimensional.DimUnitRepository.DescriptorsByType.ContainsKey(type))
                return type.Name;

            // these types can be default parsed
            if (type == typeof(EntityReference))
                return type.Name;

            // fallback: .NET name
            // name for mscorlib is simple
            if (type.Assembly.FullName.StartsWith("mscorlib"))
                return type.FullName;

            // non-core library types are serialized as <fullname>,<assemblyname>
            // this type notation needs to be mirrored in the XmlSerializationBinder
            return type.AssemblyQualifiedName;
        }

        private void WritePropertyValue(XmlWriter writer, object propertyValue)
        {
            // Strings implement IEnumerable but are written as scalars. Any other enumerable is
            // written as a list of Item elements.
            if ((propertyValue is string || !(propertyValue is IEnumerable)))
            {
                WriteScalarPropertyValue(writer, propertyValue);
            }
            else
            {
                var propertyType = propertyValue.GetType();

                var itemType = typeof(object);
                bool isSet = false;
                // The item type comes from the IEnumerable<T> interface, and the last one found
                // wins if there are several. It stays object for a non-generic collection.
                // Implementing ISet<T> sets the IsSet flag.
                foreach (var i in propertyType.GetInterfaces())
                {
                    if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    {
                        itemType = i.GenericTypeArguments[0];
                    }

                    if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ISet<>))
                    {
                        isSet = true;
                    }
                }

                // ItemType and IsSet must be written before the first Item child, because
                // attributes have to follow the start element directly.
                writer.WriteAttributeString("ItemType", TypeToString(itemType));
                if (isSet)
                {
                    writer.WriteAttributeString("IsSet", isSet.ToString());
                }

                foreach (var item in (IEnumerable)propertyValue)
                {
                    writer.WriteStartElement("Item");
                    // Passing the item type suppresses the Type attribute for any item of exactly
                    // that type. A List<double> therefore writes ItemType Double once, followed by
                    // bare Item values, while an item of a different runtime type still gets its
                    // own Type attribute.
                    WriteScalarPropertyValue(writer, item, omitTypeMetadata: itemType);
                    writer.WriteEndElement();
                }
            }
        }

        private void WriteScalarPropertyValue(XmlWriter writer, object propertyValue, Type omitTypeMetadata = null)
        {
            // A null value writes nothing, which leaves the enclosing element empty.
            if (propertyValue == null) return;

            var propertyType = propertyValue.GetType();

            // Nullables need special treatment
            if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                propertyType = Nullable.GetUnderlyingType(propertyType);
                propertyValue = Convert.ChangeType(propertyValue, propertyType);
            }

            // Color
            if (propertyValue is System.Numerics.Color8)
            {
                // sadly wpf has no type converter, so handle the special case
                var propertyColorObject = (System.Numerics.Color8)propertyValue;

                // The color is written as a String-typed value in #AARRGGBB hex, so A=255, R=16,
                // G=32, B=48 gives #FF102030.
                writer.WriteAttributeString("Type", "String");
                writer.WriteString(string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}",
                    propertyColorObject.A,
                    propertyColorObject.R,
                    propertyColorObject.G,
                    propertyColorObject.B));

                return;
            }

            // generic
            if (propertyType != omitTypeMetadata)
            {
                // The Type attribute has to come before any text content, which is why it is
                // written ahead of every branch below.
                writer.WriteAttributeString("Type", TypeToString(propertyType));
            }


            if (propertyValue is string s)
            {
                writer.WriteString(s);
                return;
            }

            // Primitives and enums are formatted with the invariant culture, so a double 1.5 is
            // written as 1.5 whatever the current culture is. An enum is written as its member
            // name.
            if (propertyType.IsPrimitive || propertyType.IsEnum)
            {
                writer.WriteString(Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                return;
            }

            // DimValue
            var dimValue = propertyValue as Data.Dimensional.IDimValue;
            if (dimValue != null)
            {
                // We do not store the unit, because the type stores it.
                // However: We need to store the dimension, since new types can be added, but the
                // assigned dimension of a type can not be changed.
                if (propertyType == typeof(Data.Dimensional.DimValue))
                    writer.WriteAttributeString("Dimension", dimValue.DimUnit.Dimension.ToString());

                writer.WriteString(dimValue.ToString(null, CultureInfo.InvariantCulture));
                return;
            }

            var entityReference = propertyValue as EntityReference;
            // An entity reference is written in its own serialization string form.
            if (entityReference != null)
            {
                writer.WriteString(entityReference.ToSerializationString());
                return;
            }

            // try type converter
            var typeConverter = TypeDescriptor.GetConverter(propertyValue);
            // A converter is used only if it also converts from string. Otherwise the value moves
            // on to the Parse check.
            if (typeConverter != null && typeConverter.CanConvertTo(typeof(string)) && typeConverter.CanConvertFrom(typeof(string)))
            {
                writer.WriteString(typeConverter.ConvertToInvariantString(propertyValue));
                return;
            }

            // try "Parse"-Method from string
            if (propertyType.GetMethod("Parse", new[] { typeof(string) }) != null)
            {
                // When the type has a public Parse(string), the value is written as text through
                // Convert.ToString with the invariant culture.
                writer.WriteString(Convert.ToString(propertyValue, CultureInfo.InvariantCulture));
                return;
            }

            // Failures from the three serializer attempts are collected here, and they are thrown
            // together only when all three fail.
            var exceptions = new List<Exception>();

            // DataContractSerializer
            try
            {
                var contractSerializer = new System.Runtime.Serialization.DataContractSerializer(propertyType);
                using (var contractStream = new MemoryStream())
                {
                    // The object is fully serialized into memory before anything reaches the
                    // output. A failing serializer therefore leaves the writer untouched, and the
                    // next method can still be tried.
                    contractSerializer.WriteObject(contractStream, propertyValue);
                    contractStream.Position = 0;
                    using (var reader = XmlReader.Create(contractStream))
                    {
                        reader.MoveToContent();
                        // SerializationMethod records which serializer produced the content. It is
                        // written before WriteNode copies the serialized root element in as a
                        // child.
                        writer.WriteAttributeString("SerializationMethod", XLibSerializationMethod.DataContract.ToString());
                        writer.WriteNode(reader, false);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            try
            {
                // XmlSerializer
                var xmlSerializer = new XmlSerializer(propertyType);
                using (var xmlStream = new MemoryStream())
                {
                    xmlSerializer.Serialize(xmlStream, propertyValue);
                    // The stream is rewound so that the reader starts at the beginning of what was
                    // just written.
                    xmlStream.Position = 0;
                    using (var reader = XmlReader.Create(xmlStream))
                    {
                        reader.MoveToContent();
                        writer.WriteAttributeString("SerializationMethod", XLibSerializationMethod.Xml.ToString());
                        writer.WriteNode(reader, false);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            try
            {
                // Binary
                var binaryFormatter = new BinaryFormatter();
                using (var binaryStream = new MemoryStream())
                {
                    binaryFormatter.Serialize(binaryStream, propertyValue);
                    // Binary output is embedded as Base64 text, and the attribute is written only
                    // after serialization has succeeded.
                    writer.WriteAttributeString("SerializationMethod", XLibSerializationMethod.Binary.ToString());
                    writer.WriteString(Convert.ToBase64String(binaryStream.ToArray()));
                    return;
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            // The inner AggregateException holds the DataContract, XmlSerializer and binary
            // failures in that order.
            throw new System.Runtime.Serialization.SerializationException($"Can not serialize value of type {propertyType}", new AggregateException(exceptions));
        }
        #endregion
    }
}
