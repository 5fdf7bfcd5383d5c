namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Linq;
    using System.Xml.Serialization;
    /// <summary>
    /// Holds a list of DfxMeasurement elements with name, category and criteria attributes.
    /// category and criteria are value types with no Specified partner and no DefaultValue, so
    /// XmlSerializer always writes them. An untouched instance therefore emits criteria="0" and the
    /// enum's default category, while a null name is simply left out.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("DfxMeasurementList", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class DfxMeasurementListType {
        
        private dfxCategoryType categoryField;
        
        private double criteriaField;
        
        private DfxMeasurementType[] dfxMeasurementField;
        
        private string nameField;
        
        /// <summary>
        /// Each array item becomes its own DfxMeasurement element directly under this element, with
        /// no wrapper element; a null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DfxMeasurement")]
        public DfxMeasurementType[] DfxMeasurement {
            get {
                return this.dfxMeasurementField;
            }
            set {
                this.dfxMeasurementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public dfxCategoryType category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }

    /// <summary>
    /// value and unitMode are value types without Specified flags, so both are always written,
    /// including value="0" on an unset measurement.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("DfxMeasurement", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class DfxMeasurementType {
        
        private FeatureDescriptionType[] featureDescriptionField;
        
        private object[] itemsField;
        
        private unitModeType unitModeField;
        
        private double valueField;
        
        /// <summary>
        /// Items is an XML choice. On read, the element name (Polyline, Arc, Line or Outline) picks
        /// the object type stored. On write, each item's runtime type picks the element name, and
        /// an item of any other type makes serialization fail with InvalidOperationException. Mixed
        /// kinds keep their array order in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// FeatureDescription elements follow the geometry items and repeat unwrapped, one element
        /// per array entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FeatureDescription")]
        public FeatureDescriptionType[] FeatureDescription {
            get {
                return this.featureDescriptionField;
            }
            set {
                this.featureDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public unitModeType unitMode {
            get {
                return this.unitModeField;
            }
            set {
                this.unitModeField = value;
            }
        }
    }

    /// <summary>
    /// Location entries repeat unwrapped under this element, and layerRef, being a reference type,
    /// is omitted from the output when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("FeatureDescription", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class FeatureDescriptionType {
        
        private string layerRefField;
        
        private LocationType[] locationField;
        
        [System.Xml.Serialization.XmlElementAttribute("Location")]
        public LocationType[] Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string layerRef {
            get {
                return this.layerRefField;
            }
            set {
                this.layerRefField = value;
            }
        }
    }


    /// <summary>
    /// Uses auto-properties with explicit XML names, so the C# name Units differs from the XML
    /// attribute units. Renaming a property leaves the document unchanged, but editing the string
    /// in an attribute changes the XML that is read and written. Units is an enum and is always
    /// written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("CadHeader", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class CadHeaderType {
        
        [System.Xml.Serialization.XmlElementAttribute("Spec")]
        public SpecType[] Spec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("SurfaceFinish")]
        public SurfaceFinishType[] SurfaceFinish { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("ChangeRec")]
        public ChangeRecType[] ChangeRec { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public unitsType Units { get; set; }
    }

    /// <summary>
    /// The four object properties without serialization attributes (Xform, Location, Outline,
    /// Modification) become child elements named after the property and are written only when
    /// non-null. The string attributes are dropped when null. tolPlus, tolMinus and global are
    /// value types and always appear, so a fresh instance emits tolPlus="0", tolMinus="0" and
    /// global="false".
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Spec", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class SpecType {
        
        private string commentField;
        
        private bool globalField;
        
        private string instructionField;
        
        private LocationType locationField;
        
        private ModificationType modificationField;
        
        private string nameField;
        
        private OutlineType outlineField;
        
        private double tolMinusField;
        
        private double tolPlusField;
        
        private string valueField;
        
        private XformType xformField;
        
        /// <summary>
        /// No attribute here, so the element name is the property name Xform; it comes first among
        /// the child elements because XmlSerializer follows declaration order for elements.
        /// </summary>
        public XformType Xform {
            get {
                return this.xformField;
            }
            set {
                this.xformField = value;
            }
        }
        
        public LocationType Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public OutlineType Outline {
            get {
                return this.outlineField;
            }
            set {
                this.outlineField = value;
            }
        }
        
        public ModificationType Modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        /// <summary>
        /// name, value, instruction and comment are optional string attributes: a null value writes
        /// no attribute, and a missing attribute reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string instruction {
            get {
                return this.instructionField;
            }
            set {
                this.instructionField = value;
            }
        }
        
        /// <summary>
        /// tolPlus and tolMinus are independent doubles; nothing in this class relates them to
        /// value, which is kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tolPlus {
            get {
                return this.tolPlusField;
            }
            set {
                this.tolPlusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tolMinus {
            get {
                return this.tolMinusField;
            }
            set {
                this.tolMinusField = value;
            }
        }
        
        /// <summary>
        /// The @ only escapes the C# keyword; the XML attribute is named global.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @global {
            get {
                return this.globalField;
            }
            set {
                this.globalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }

    /// <summary>
    /// weldsPermitted follows the XmlSerializer Specified pattern, while repairInfo is an ordinary
    /// string attribute omitted when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Modification", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class ModificationType {
        
        private string repairInfoField;
        
        private bool weldsPermittedField;

        private bool weldsPermittedFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string repairInfo {
            get {
                return this.repairInfoField;
            }
            set {
                this.repairInfoField = value;
            }
        }
        
        /// <summary>
        /// Written only when weldsPermittedSpecified is true, so weldsPermitted="false" and an
        /// absent attribute can be told apart on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool weldsPermitted {
            get {
                return this.weldsPermittedField;
            }
            set {
                this.weldsPermittedField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Reading sets it to true when the
        /// weldsPermitted attribute is present. Setting weldsPermitted alone does not set it, so a
        /// writer that wants the attribute emitted must also set this to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weldsPermittedSpecified {
            get {
                return this.weldsPermittedFieldSpecified;
            }
            set {
                this.weldsPermittedFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// FinishType entries repeat unwrapped under this element, and layerRef is omitted when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("SurfaceFinish", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class SurfaceFinishType {
        
        private FinishType[] finishTypeField;
        
        private string layerRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("FinishType")]
        public FinishType[] FinishType {
            get {
                return this.finishTypeField;
            }
            set {
                this.finishTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string layerRef {
            get {
                return this.layerRefField;
            }
            set {
                this.layerRefField = value;
            }
        }
    }

    /// <summary>
    /// Item holds a single Color or ColorRef child, chosen by element name on read and by runtime
    /// type on write; null writes neither, and any other type fails serialization. thickness is
    /// always written, so it shows 0 when never set.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("FinishType", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class FinishType {
        
        private string idField;
        
        private object itemField;
        
        private string materialField;
        
        private string nameField;
        
        private double thicknessField;
        
        [System.Xml.Serialization.XmlElementAttribute("Color", typeof(ColorType))]
        [System.Xml.Serialization.XmlElementAttribute("ColorRef", typeof(ColorRefType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double thickness {
            get {
                return this.thicknessField;
            }
            set {
                this.thicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <summary>
    /// Approval entries repeat unwrapped. datetime is a DateTime value with no Specified flag, so
    /// it is always written in xs:dateTime form, and a record whose datetime was never set emits
    /// DateTime.MinValue.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("ChangeRec", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class ChangeRecType {
        
        private string applicationField;
        
        private ApprovalType[] approvalField;
        
        private string changeField;
        
        private System.DateTime datetimeField;
        
        private string personRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("Approval")]
        public ApprovalType[] Approval {
            get {
                return this.approvalField;
            }
            set {
                this.approvalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime datetime {
            get {
                return this.datetimeField;
            }
            set {
                this.datetimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string personRef {
            get {
                return this.personRefField;
            }
            set {
                this.personRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string change {
            get {
                return this.changeField;
            }
            set {
                this.changeField = value;
            }
        }
    }

    /// <summary>
    /// certificationCategory uses the Specified pattern, whereas certificationStatus has no such
    /// flag and is always written with whatever enum value it holds.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Certification", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class CertificationType {
        
        private certificationCategoryType certificationCategoryField;

        private bool certificationCategoryFieldSpecified;

        private certificationStatusType certificationStatusField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public certificationStatusType certificationStatus {
            get {
                return this.certificationStatusField;
            }
            set {
                this.certificationStatusField = value;
            }
        }
        
        /// <summary>
        /// Emitted only when certificationCategorySpecified is true; otherwise this value is
        /// ignored on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public certificationCategoryType certificationCategory {
            get {
                return this.certificationCategoryField;
            }
            set {
                this.certificationCategoryField = value;
            }
        }
        
        /// <summary>
        /// Set by the serializer on read when the certificationCategory attribute is present;
        /// writers must set it themselves to have the category emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificationCategorySpecified {
            get {
                return this.certificationCategoryFieldSpecified;
            }
            set {
                this.certificationCategoryFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Stores only a diameter, written as the XML attribute diameter and always emitted, so an
    /// unconverted instance writes diameter="0".
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Circle", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class CircleType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("diameter")]
        public double Diameter { get; set; }
        
        /// <summary>
        /// Converts a model circle by doubling its radius and taking the absolute value, so the
        /// diameter is never negative. For example, a radius of -0.25 gives 0.5, and 0.25 also
        /// gives 0.5. AddCachedShape uses this operator for every Circle it converts.
        /// </summary>
        public static explicit operator Melnotro.Ipc2581.Ipc2581Processing.RevA.CircleType(Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Circle circleShape) {

            return new CircleType { Diameter = System.Math.Abs((double)circleShape.Radius * 2) };
        }
    }

    /// <summary>
    /// Lists come in two forms. Properties tagged with XmlElement repeat their items unwrapped
    /// directly under Content. DictionaryColor and DictionaryFirmware carry only XmlArrayItem, so
    /// each is written as a wrapper element named after the property, holding EntryColor or
    /// EntryFirmware children.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Content", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class ContentType {

        /// <summary>
        /// A null list writes no FunctionMode elements; an empty list writes none as well.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FunctionMode")]
        public System.Collections.Generic.List<FunctionModeType> FunctionModes { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("StepRef")]
        public System.Collections.Generic.List<StepRefType> StepRefs { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("LayerRef")]
        public System.Collections.Generic.List<LayerRefType> LayerRefs { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("BomRef")]
        public System.Collections.Generic.List<BomRefType> BomRefs { get; set; }
        
        /// <summary>
        /// AvlRef and the four dictionary properties below have no serialization attributes. Each
        /// becomes one child element named after its property and is left out when null.
        /// </summary>
        public AvlRefType AvlRef { get; set; }
        
        public DictionaryStandardType DictionaryStandard { get; set; }
        
        public DictionaryUserType DictionaryUser { get; set; }
        
        public DictionaryFontType DictionaryFont { get; set; }
        
        public DictionaryLineDescType DictionaryLineDesc { get; set; }
        
        /// <summary>
        /// Wrapper element DictionaryColor with one EntryColor child per array item.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("EntryColor", IsNullable=false)]
        public EntryColorType[] DictionaryColor { get; set; }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EntryFirmware", IsNullable=false)]
        public EntryFirmwareType[] DictionaryFirmware { get; set; }

        /// <summary>
        /// roleRef is an optional string attribute, omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("roleRef")]
        public string RoleRef { get; set; }
    }

    /// <summary>
    /// Mode is an enum and always written; Level and Comment are strings and omitted when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("FunctionMode", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class FunctionModeType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("mode")]
        public modeType Mode { get; set; }
        
        /// <summary>
        /// XmlSerializer maps the XML positiveInteger type to string, so Level holds the number as
        /// text, for example "2", rather than as an integer.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("level", DataType="positiveInteger")]
        public string Level { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Builds the standard-shape dictionary in two phases. AddCachedShape collects definitions in
    /// the private entries cache keyed by id, and CommitEntries copies them into EntryStandard, the
    /// only collection the serializer writes. XmlSerializer ignores private fields. An instance
    /// read from XML therefore has EntryStandard filled but an empty cache, and AddCachedShape
    /// lookups do not see the loaded entries.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("DictionaryStandard", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class DictionaryStandardType : IDictionaryStandard {

        /// <summary>
        /// Pending entries keyed by id, either an upper-cased shape name or a generated POLYLINE_
        /// id; AddEntry uses Dictionary.Add, which rejects a repeated key.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, EntryStandardType> entries = new System.Collections.Generic.Dictionary<string, EntryStandardType>();
        private System.Collections.Generic.HashSet<string> standardObjects = new System.Collections.Generic.HashSet<string>();

        /// <summary>
        /// Backing list for the serialized EntryStandard elements; CommitEntries replaces it
        /// wholesale.
        /// </summary>
        private System.Collections.Generic.List<EntryStandardType> entryStandardField;
        
        /// <summary>
        /// units is an enum attribute and is always written.
        /// </summary>
        private unitsType unitsField;
        
        /// <summary>
        /// Counter for generated polygon ids. It is post-incremented in AddCachedShape and reset to
        /// 0 by CommitEntries, so numbering restarts at POLYLINE_0 after each commit.
        /// </summary>
        private int lastPolyShapeIndex;

        [System.Xml.Serialization.XmlElementAttribute("EntryStandard")]
        public System.Collections.Generic.List<EntryStandardType> EntryStandard {
            get {
                return this.entryStandardField;
            }
            set {
                this.entryStandardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public unitsType units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }

        /// <summary>
        /// Registers a shape and returns the id that references its definition. For Circle,
        /// Rectangle, Slot and Thermal, the id is the shape's name upper-cased. A shape whose id is
        /// already cached is not converted again, so the first shape added under a name fixes the
        /// definition, and later shapes with that name just get the same id back.
        /// </summary>
        public string AddCachedShape(PcbProcessing.Objects.Shapes.IStandard shape)
        {
            // A null shape stops here with a general Exception, before Name would be dereferenced.
            if (shape == null) throw new System.Exception("Unexpected standard shape type.");

            // For example, a circle named "r10" and a later one named "R10" both map to "R10", and
            // the second reuses the first one's definition.
            string id = shape.Name.ToUpper();

            // Stays null when the id is already cached; the check after the branches uses that
            // null to skip adding a duplicate.
            object shapeDefinition = null;

            // The type tests run in this order and the first match wins, so a shape whose type
            // derives from one of these classes takes the first branch it matches.
            if (shape is PcbProcessing.Objects.Shapes.Circle)
            {
                PcbProcessing.Objects.Shapes.Circle standardCircle = (PcbProcessing.Objects.Shapes.Circle)shape;

                if (this.TryGetEntry(id) == null)
                {
                    // The CircleType explicit operator turns the radius into a non-negative
                    // diameter.
                    shapeDefinition = (CircleType)standardCircle;
                }
            }
            else if (shape is PcbProcessing.Objects.Shapes.Rectangle)
            {
                PcbProcessing.Objects.Shapes.Rectangle standardSquare = (PcbProcessing.Objects.Shapes.Rectangle)shape;
                if (this.TryGetEntry(id) == null)
                {
                    // The RectCenterType operator copies the absolute width and height of the
                    // rectangle's Size.
                    shapeDefinition = (RectCenterType)standardSquare;
                }
            }
            else if (shape is PcbProcessing.Objects.Shapes.Slot)
            {
                PcbProcessing.Objects.Shapes.Slot standardOval = (PcbProcessing.Objects.Shapes.Slot)shape;

                if (this.TryGetEntry(id) == null)
                {
                    // A slot is stored as an Oval holding the absolute width and height of its
                    // Size.
                    shapeDefinition = (OvalType)standardOval;
                }
            }
            else if (shape is PcbProcessing.Objects.Shapes.Thermal)
            {
                PcbProcessing.Objects.Shapes.Thermal standardThermal = (PcbProcessing.Objects.Shapes.Thermal)shape;

                if (this.TryGetEntry(id) == null)
                {
                    // Converted through the explicit operator that ThermalType declares for
                    // Thermal shapes.
                    shapeDefinition = (ThermalType)standardThermal;
                }
            }
            else if (shape is PcbProcessing.Objects.Shapes.Polygon)
            {
                PcbProcessing.Objects.Shapes.Polygon standardPoly = (PcbProcessing.Objects.Shapes.Polygon)shape;

                // Polygon can never be cached
                id = "POLYLINE_" + (this.lastPolyShapeIndex++);

                // Each polygon gets a fresh id from the counter, so the first three polygons after
                // a commit become POLYLINE_0, POLYLINE_1 and POLYLINE_2. Identical polygons are
                // therefore stored as separate entries.
                if (this.TryGetEntry(id) == null)
                {
                    // ContourType.Parse builds the definition from the polygon; whatever object it
                    // returns is stored as the entry's Item.
                    shapeDefinition = ContourType.Parse(standardPoly);
                }
            }
            else
            {
                // Any other IStandard implementation that is none of the five classes above
                // throws, with its runtime type name in the message.
                throw new System.InvalidOperationException("This shape type is not supported: " + shape.GetType().Name);
            }

            // Only a newly converted definition is stored; for an id that was already cached, the
            // method just returns that id.
            if (shapeDefinition != null)
            {
                // The entry pairs the id with the definition. Item must be one of the types listed
                // on EntryStandardType.Item, or writing the document fails.
                EntryStandardType es = new EntryStandardType {
                    id = id,
                    Item = shapeDefinition
                };

                this.AddEntry(es);
            }

            // For polygons this is the generated POLYLINE_ id, not shape.Name, so callers must use
            // the returned value rather than the shape's own name.
            return id;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated id; AddCachedShape avoids that by
        /// checking TryGetEntry before converting.
        /// </summary>
        private void AddEntry(EntryStandardType entry)
        {
            entries.Add(entry.id, entry);
        }

        /// <summary>
        /// Turns the TryGetValue pattern into a plain null check: it returns the cached entry, or
        /// null when the id is absent.
        /// </summary>
        private EntryStandardType TryGetEntry(string id)
        {
            EntryStandardType entry;

            if (!entries.TryGetValue(id, out entry))
            {
                return null;
            }

            return entry;
        }

        /// <summary>
        /// Publishes the cache: EntryStandard gets a new list of the cached entries, then the cache
        /// and the polygon counter are reset. A second call replaces the list from the first call
        /// instead of appending, and an empty cache leaves EntryStandard as an empty list. Shapes
        /// therefore belong in one batch followed by one commit.
        /// </summary>
        public void CommitEntries()
        {
            // ToList copies the values into a new list, so clearing the dictionary on the next
            // line does not empty EntryStandard.
            EntryStandard = entries.Values.ToList();
            entries.Clear();
            // Resetting the counter lets a later batch reuse POLYLINE_0 onward; this is consistent
            // only because the entries holding those ids were just cleared.
            lastPolyShapeIndex = 0;
        }

        /// <summary>
        /// Returns EntryStandard, creating and storing an empty list the first time it is null; it
        /// neither reads nor changes the pending cache or the polygon counter.
        /// </summary>
        [XmlIgnore]
        private System.Collections.Generic.List<EntryStandardType> EntryStandardsGetOrCreate
        {
            get
            {
                if (this.entryStandardField == null)
                {
                    this.entryStandardField = new System.Collections.Generic.List<EntryStandardType>();
                }
                
                return this.entryStandardField;
            }
        }

    }

    /// <summary>
    /// One dictionary entry: an id attribute plus exactly one shape element held in Item.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("EntryStandard", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class EntryStandardType {
        
        private string idField;
        
        private object itemField;
        
        /// <summary>
        /// Item is a choice among 16 shape elements. Item's runtime type picks the element name
        /// when writing, and the element name picks the type when reading. AddCachedShape fills it
        /// with CircleType, RectCenterType, OvalType, ThermalType or whatever ContourType.Parse
        /// returns.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// The key AddCachedShape returns to its callers; it is omitted from the XML when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <summary>
    /// width and height are plain double attributes and are always written, including 0 when unset.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Diamond", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class DiamondType {

        private double heightField;
        
        private double widthField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }

    /// <summary>
    /// shape is an enum and, like both diameters, always written. The three values are stored
    /// independently, with no relation between inner and outer diameter kept by this class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Donut", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class DonutType {
        
        private double innerDiameterField;
        
        private double outerDiameterField;
        
        private donutShapeType shapeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public donutShapeType shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double outerDiameter {
            get {
                return this.outerDiameterField;
            }
            set {
                this.outerDiameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double innerDiameter {
            get {
                return this.innerDiameterField;
            }
            set {
                this.innerDiameterField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Ellipse", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class EllipseType {
        
        private double heightField;
        
        private double widthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
    }

    /// <summary>
    /// length is the only attribute and always appears, so an unset hexagon writes length="0".
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Hexagon", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class HexagonType {
        
        private double lengthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
    }

    /// <summary>
    /// Mixes three write rules. diameter, ringWidth, ringGap and lineWidth are plain doubles.
    /// lineLength and lineAngle use Specified flags, and ringNumber is a string omitted when null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Moire", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class MoireType {

        private double diameterField;

        private decimal lineAngleField;

        private bool lineAngleFieldSpecified;

        private double lineLengthField;

        private bool lineLengthFieldSpecified;

        private double lineWidthField;

        private double ringGapField;
        
        private string ringNumberField;
        
        private double ringWidthField;
        
        /// <summary>
        /// Sets lineWidth to the same 0 named in its DefaultValue attribute, so a new instance
        /// starts at the default and lineWidth is left out of the output until it is changed.
        /// </summary>
        public MoireType() {
            this.lineWidthField = 0D;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ringWidth {
            get {
                return this.ringWidthField;
            }
            set {
                this.ringWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ringGap {
            get {
                return this.ringGapField;
            }
            set {
                this.ringGapField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer maps nonNegativeInteger to string, so ringNumber holds the count as text,
        /// for example "3".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string ringNumber {
            get {
                return this.ringNumberField;
            }
            set {
                this.ringNumberField = value;
            }
        }
        
        /// <summary>
        /// DefaultValue makes XmlSerializer omit lineWidth when it equals 0. On read, a missing
        /// attribute leaves the constructor's 0 in place, so absent and explicit 0 look the same
        /// afterwards.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0D)]
        public double lineWidth {
            get {
                return this.lineWidthField;
            }
            set {
                this.lineWidthField = value;
            }
        }
        
        /// <summary>
        /// Written only when lineLengthSpecified is true, regardless of its value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lineLength {
            get {
                return this.lineLengthField;
            }
            set {
                this.lineLengthField = value;
            }
        }
        
        /// <summary>
        /// Reading sets this flag when lineLength is present; writers must set it to true to have
        /// lineLength emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineLengthSpecified {
            get {
                return this.lineLengthFieldSpecified;
            }
            set {
                this.lineLengthFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Held as decimal, unlike the other Moire numbers, and written only when
        /// lineAngleSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal lineAngle {
            get {
                return this.lineAngleField;
            }
            set {
                this.lineAngleField = value;
            }
        }
        
        /// <summary>
        /// Same Specified rule as lineLengthSpecified, applied to lineAngle.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineAngleSpecified {
            get {
                return this.lineAngleFieldSpecified;
            }
            set {
                this.lineAngleFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Octagon", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class OctagonType {
        
        /// <summary>
        /// length is always written, including 0 when unset.
        /// </summary>
        private double lengthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Oval", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class OvalType {

        /// <summary>
        /// width and height have no Specified flags and are always written.
        /// </summary>
        private double heightField;

        private double widthField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }

        /// <summary>
        /// Takes the absolute width and height of the slot's Size, dropping the sign of either
        /// dimension. For example, a size of -1.2 by 0.6 gives width 1.2 and height 0.6.
        /// AddCachedShape uses this operator for every Slot it converts.
        /// </summary>
        public static explicit operator Melnotro.Ipc2581.Ipc2581Processing.RevA.OvalType(Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Slot slotShape)
        {
            Melnotro.Ipc2581.PcbProcessing.Objects.BoardSize size = slotShape.Size;

            return new OvalType {
                width = System.Math.Abs((double)size.Width),
                height = System.Math.Abs((double)size.Height)
            };
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("RectCenter", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class RectCenterType {
        
        /// <summary>
        /// width and height are always written; the conversion operator below is what fills them
        /// from a model rectangle.
        /// </summary>
        private double heightField;
        
        private double widthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }

        /// <summary>
        /// Converts a model rectangle by copying its Size as absolute values, so a size of 2 by
        /// -0.5 becomes width 2 and height 0.5. AddCachedShape uses this operator for every
        /// Rectangle it converts.
        /// </summary>
        public static explicit operator Melnotro.Ipc2581.Ipc2581Processing.RevA.RectCenterType(Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Rectangle rectangleShape)
        {
            Melnotro.Ipc2581.PcbProcessing.Objects.BoardSize size = rectangleShape.Size;

            return new RectCenterType {
                width = System.Math.Abs((double)size.Width),
                height = System.Math.Abs((double)size.Height)
            };
        }
    }
}
