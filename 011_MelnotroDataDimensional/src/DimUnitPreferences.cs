/*
 * Holds the display preferences for one dimension: an optional unit system, automatic unit
 * selection, an optional fixed unit, a format string, an exponential threshold and, per unit
 * system, a fixed display precision and an optional automatic precision. The same settings can
 * travel through the data contract serializer or the hand-written ReadXml/WriteXml pair. The XML
 * form omits ExponentialThreshold, so that value is left as it was on read.
 * DimUnitPreferencesCollection keys the preferences by their dimension.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Extensions;
using System.Linq;


namespace Melnotro.Data.Dimensional
{
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    public class DimUnitPreferences : IDimUnitPreferences
    {
        /// <summary>
        /// Every constructor except the copy constructor starts the threshold at 4; the copy
        /// constructor takes the threshold from the source.
        /// </summary>
        private const int DefaultExponentialThreshold = 4;

        #region Constructors

        /// <summary>
        /// Parameterless entry point for serialization or subclasses. The data contract serializer
        /// does not run constructors when it creates objects, which is why the collections below
        /// are created lazily rather than here.
        /// </summary>
        protected DimUnitPreferences()
        {
            this.ExponentialThreshold = DefaultExponentialThreshold;
        }

        public DimUnitPreferences(Dimension dimension, bool autoUnitSelection = false, UnitSystem? system = null, string format = null)
        {
            this.Dimension = dimension;
            this.AutoUnitSelection = autoUnitSelection;
            this.System = system;
            this.Format = format;
            this.ExponentialThreshold = DefaultExponentialThreshold;
        }

        /// <summary>
        /// The unit must be registered in DimUnitRepository, otherwise the lookup fails. Dimension
        /// and System come from the unit itself, and AutoUnitSelection stays false.
        /// </summary>
        public DimUnitPreferences(DimUnitId dimUnitId, string format = null)
        {
            var dimUnit = DimUnitRepository.Units[dimUnitId];
            this.Dimension = dimUnit.Dimension;
            this.System = dimUnit.System;
            this.DimUnitId = dimUnit.Id;
            this.Format = format;
            this.ExponentialThreshold = DefaultExponentialThreshold;
        }

        /// <summary>
        /// Builds a copy whose collections belong to the new object, so changing them does not
        /// affect the source.
        /// </summary>
        public DimUnitPreferences(IDimUnitPreferences other)
        {
            this.Dimension = other.Dimension;
            this.System = other.System;
            this.AutoUnitSelection = other.AutoUnitSelection;
            this.DimUnitId = other.DimUnitId;
            this.Format = other.Format;
            this.ExponentialThreshold = other.ExponentialThreshold;

            foreach (var precision in other.DisplayPrecisions.Values)
            {
                // Display precisions are added by value; each DimValue is expected to carry its
                // own unit system key.
                this.DisplayPrecisions.Add(precision);
            }
            foreach (var p in other.AutoPrecisions)
            {
                // Each auto precision is rebuilt through its constructor, so the copy gets its own
                // instance for each system.
                this.AutoPrecisions.Add(p.Key, new DimUnitAutoPrecision(p.Value));
            }
        }

        #endregion Constructors

        #region Properties

        [DataMember]
        public Dimension Dimension { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public UnitSystem? System { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool AutoUnitSelection { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DimUnitId? DimUnitId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Format { get; set; }

        [DataMember]
        public int ExponentialThreshold { get; set; }

        /// <summary>
        /// Getter-only with lazy creation, so the collection exists even after deserialization
        /// skipped every constructor.
        /// </summary>
        [DataMember]
        public DisplayPrecisionCollection DisplayPrecisions
        {
            get
            {
                if (this.displayPrecisions == null)
                {
                    this.displayPrecisions = new DisplayPrecisionCollection();
                }
                return this.displayPrecisions;
            }
        }

        private DisplayPrecisionCollection displayPrecisions;

        [DataMember]
        public AutoPrecisionDictionary AutoPrecisions
        {
            get
            {
                if (this.autoPrecisions == null)
                {
                    this.autoPrecisions = new AutoPrecisionDictionary();
                }
                return autoPrecisions;
            }
        }

        private AutoPrecisionDictionary autoPrecisions;

        #region IDimUnitPreferences

        /// <summary>
        /// Explicit interface members give read-only views over the same storage, so callers
        /// holding only the interface cannot add or remove entries.
        /// </summary>
        IReadOnlyDictionary<UnitSystem, DimValue> IDimUnitPreferences.DisplayPrecisions => this.DisplayPrecisions.Dictionary;

        IReadOnlyDictionary<UnitSystem, IDimUnitAutoPrecision> IDimUnitPreferences.AutoPrecisions => this.AutoPrecisions.AsGeneralizedReadOnlyDictionary<UnitSystem, DimUnitAutoPrecision, IDimUnitAutoPrecision>();

        #endregion IDimUnitPreferences

        #endregion Properties

        /// <summary>
        /// Loads the XML form that WriteXml produces; the reader is expected to be on the element
        /// that holds these attributes.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // Clears both collections first so that reading into an existing instance replaces its
            // precisions rather than merging with them.
            this.DisplayPrecisions.Clear();
            this.AutoPrecisions.Clear();
            reader.MoveToContent();
            // Dimension is required and must be set before any Precision is read, because each
            // precision Value is parsed relative to it.
            this.Dimension = (Dimension)Enum.Parse(typeof(Dimension), reader.GetAttribute("Dimension"));
            this.System = reader.ReadOptionalAttribute("System", a => (UnitSystem?)Enum.Parse(typeof(UnitSystem), a));
            this.AutoUnitSelection = reader.ReadOptionalAttribute("AutoUnitSelection", a => bool.Parse(a), false);
            // Unit uses the "Dimension:designator" text of DimUnitId, so it resolves only for
            // units registered in the repository.
            this.DimUnitId = reader.ReadOptionalAttribute("Unit", a => (DimUnitId?)Data.Dimensional.DimUnitId.Parse(a));
            this.Format = reader.ReadOptionalAttribute("Format", a => a);
            reader.ReadChildElements(() =>
            {
                if (reader.LocalName == "Precisions")
                {
                    reader.ReadChildElements(() =>
                    {
                        if (reader.LocalName == "Precision")
                        {
                            // System is required on every Precision; a missing or unknown name
                            // makes Enum.Parse throw.
                            var u = (UnitSystem)Enum.Parse(typeof(UnitSystem), reader.GetAttribute("System"));
                            var auto = reader.ReadOptionalAttribute("Auto", a => bool.Parse(a), false);
                            // When Auto is true, an auto precision is built; a Value attribute
                            // beside it is read as well.
                            if (auto)
                            {
                                // Floating and 4 are passed as the fallbacks for AutoType and
                                // AutoDecimals.
                                var autoType = reader.ReadOptionalAttribute("AutoType", a => (DimUnitAutoPrecisionType)Enum.Parse(typeof(DimUnitAutoPrecisionType), a), DimUnitAutoPrecisionType.Floating);
                                var autoDecimals = reader.ReadOptionalAttribute("AutoDecimals", a => int.Parse(a), 4);
                                var autoPrecision = new DimUnitAutoPrecision(autoType, autoDecimals);
                                // The indexer overwrites, so when two Precision elements name the
                                // same system, the later auto setting wins.
                                this.AutoPrecisions[u] = autoPrecision;
                            }
                            var d = reader.ReadOptionalAttribute("Value", a => (DimValue?)DimValue.Parse(a, this.Dimension));
                            if (d != null)
                            {
                                this.DisplayPrecisions.Add(d.Value);
                            }
                            // Any nested content under a Precision is skipped so the reader stays
                            // in step with the next sibling.
                            reader.ReadChildElements(() => { reader.Skip(); });
                        }
                        else
                        {
                            reader.Skip();
                        }
                    });
                }
                else
                {
                    // Unknown child elements are skipped, so extra elements in the XML do not stop
                    // the load.
                    reader.Skip();
                }
            });
        }


        /// <summary>
        /// Writes only attributes and child elements; the caller owns the enclosing element.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Dimension", Dimension.ToString());
            if (this.System != null)
            {
                writer.WriteAttributeString("System", this.System.ToString());
            }
            if (this.AutoUnitSelection)
            {
                // Written only when true, which matches the false that the reader falls back to
                // when the attribute is absent.
                writer.WriteAttributeString("AutoUnitSelection", this.AutoUnitSelection.ToString());
            }
            if (this.DimUnitId != null)
            {
                // Formatting the nullable calls DimUnitId.ToString, giving the same text that
                // Parse reads back.
                writer.WriteAttributeString("Unit", this.DimUnitId.ToString());
            }
            if (!string.IsNullOrEmpty(this.Format))
            {
                writer.WriteAttributeString("Format", this.Format);
            }
            writer.WriteStartElement("Precisions");
            // Walking every UnitSystem value in declaration order keeps the output order stable
            // whatever order the collections hold.
            foreach (UnitSystem s in Enum.GetValues(typeof(UnitSystem)))
            {
                DimValue? dimValue = null;
                if (this.DisplayPrecisions.TryGetByKey(s, out var displayPrecision))
                {
                    dimValue = displayPrecision;
                }
                var autoPrecision = this.AutoPrecisions.GetOrDefault(s);
                // A system with neither kind of precision gets no element at all, so systems that
                // are not configured add nothing to the output.
                if (dimValue != null || autoPrecision != null)
                {
                    writer.WriteStartElement("Precision");
                    writer.WriteAttributeString("System", s.ToString());
                    if (autoPrecision != null)
                    {
                        // bool.ToString writes "True", which bool.Parse in the reader accepts.
                        writer.WriteAttributeString("Auto", true.ToString());
                        writer.WriteAttributeString("AutoType", autoPrecision.Type.ToString());
                        writer.WriteAttributeString("AutoDecimals", autoPrecision.Decimals.ToString());
                    }
                    if (dimValue != null)
                    {
                        // The invariant culture keeps the decimal separator independent of the
                        // machine's culture.
                        writer.WriteAttributeString("Value", new DimValue(dimValue).ToString(CultureInfo.InvariantCulture, null, false));
                    }
                    writer.WriteEndElement(); // Precision
                }
            }
            writer.WriteEndElement(); // Precisions
        }
    }

    /// <summary>
    /// Serialized as a list of DimensionPreferences items rather than as a dictionary.
    /// </summary>
    [CollectionDataContract(Namespace = "http://units.example/ns/Data/Dimensional", ItemName = "DimensionPreferences")]
    public class DimUnitPreferencesCollection : Collections.HashedCollection<Dimension, DimUnitPreferences>
    {
        /// <summary>
        /// The key selector keys each item by its Dimension, so lookups go by dimension.
        /// </summary>
        public DimUnitPreferencesCollection()
            : base(dup => dup.Dimension)
        {
        }
    }
}
