/*
 * Models the Step element, the container for one design step: datum, profile contour, pad stacks,
 * routes, step repeats, packages, components, VplPackage and VplComponent entries, nets, layer
 * features and DfxMeasurementList entries, plus generic attributes and a name. Each collection
 * writes one child element per entry under the name given on its property, and a null collection
 * writes nothing. Some collections are Lists and some are arrays, which matters when adding to
 * them: Lists can be appended in place, while arrays must be replaced whole.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Step", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class StepType {
        
        /// <summary>
        /// Attribute elements of six kinds in one array; with no choice identifier, the element
        /// name comes from each item's runtime type.
        /// </summary>
        private object[] itemsField;
        
        private LocationType datumField;
        
        private ContourType profileField;
        
        /// <summary>
        /// List-typed, like the step-repeat and layer-feature fields below, so new entries can be
        /// added in place once the list exists; all three are null until assigned.
        /// </summary>
        private List<PadStackType> padStackField;
        
        /// <summary>
        /// Array-typed; adding a route means building a new array and assigning it.
        /// </summary>
        private RouteType[] routeField;
        
        private List<StepRepeatType> stepRepeatField;
        
        private PackageType[] packageField;
        
        private VplPackageType[] vplPackageField;

        private VplComponentType[] vplComponentField;
        
        private ComponentType[] componentField;
        
        private LogicalNetType[] logicalNetField;
        
        private PhyNetGroupType[] phyNetGroupField;
        
        private List<LayerFeatureType> layerFeatureField;
        
        private DfxMeasurementListType[] dfxMeasurementListField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute("IntegerAttribute", typeof(IntegerAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("NonstandardAttribute", typeof(NonstandardAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("OptionAttribute", typeof(OptionAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("TextAttribute", typeof(TextAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("DoubleAttribute", typeof(DoubleAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("BooleanAttribute", typeof(BooleanAttributeType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// The property names are plural, but the element attribute keeps the singular XML name;
        /// for example, PadStacks writes PadStack elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PadStack")]
        public List<PadStackType> PadStacks {
            get {
                return this.padStackField;
            }
            set {
                this.padStackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Route")]
        public RouteType[] Routes {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
        
        /// <summary>
        /// Datum and Profile carry no element attribute, so they are written as Datum and Profile
        /// elements named after the properties; a null value omits them.
        /// </summary>
        public LocationType Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        /// <summary>
        /// Profile reuses ContourType, so it can be built with ContourType.Parse from a region or a
        /// polygon.
        /// </summary>
        public ContourType Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StepRepeat")]
        public List<StepRepeatType> StepRepeats {
            get {
                return this.stepRepeatField;
            }
            set {
                this.stepRepeatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Package")]
        public PackageType[] Packages {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Component")]
        public ComponentType[] Components {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
            }
        }
        
        /// <summary>
        /// Written as one VplPackage element per entry; VplComponents below follows the same
        /// pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VplPackage")]
        public VplPackageType[] VplPackages
        {
            get
            {
                return this.vplPackageField;
            }
            set
            {
                this.vplPackageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VplComponent")]
        public VplComponentType[] VplComponents
        {
            get
            {
                return this.vplComponentField;
            }
            set
            {
                this.vplComponentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LogicalNet")]
        public LogicalNetType[] LogicalNets {
            get {
                return this.logicalNetField;
            }
            set {
                this.logicalNetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PhyNetGroup")]
        public PhyNetGroupType[] PhyNetGroups {
            get {
                return this.phyNetGroupField;
            }
            set {
                this.phyNetGroupField = value;
            }
        }
        
        /// <summary>
        /// Each entry becomes a LayerFeature element that names its layer through layerRef.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LayerFeature")]
        public List<LayerFeatureType> LayerFeatures {
            get {
                return this.layerFeatureField;
            }
            set {
                this.layerFeatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DfxMeasurementList")]
        public DfxMeasurementListType[] DfxMeasurementList {
            get {
                return this.dfxMeasurementListField;
            }
            set {
                this.dfxMeasurementListField = value;
            }
        }
        
        /// <summary>
        /// Written as the name attribute; a null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
