/*
 * Lists certification categories. Each PascalCase member carries an XmlEnum with the schema's
 * uppercase text, which is what XmlSerializer reads and writes. Text with no matching attribute
 * fails deserialization, so a new schema value needs a new member with its own XmlEnum.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum CertificationCategoryType {
        /// <summary>
        /// Each member name only capitalizes the first letter of its XML text; for example,
        /// ASSEMBLYDRAWING becomes Assemblydrawing. The attribute decides the XML, not the member's
        /// casing.
        /// </summary>
        [XmlEnumAttribute("ASSEMBLYDRAWING")]
        Assemblydrawing,
        [XmlEnumAttribute("ASSEMBLYFIXTUREGENERATION")]
        Assemblyfixturegeneration,
        [XmlEnumAttribute("ASSEMBLYPANEL")]
        Assemblypanel,
        [XmlEnumAttribute("ASSEMBLYPREPTOOLS")]
        Assemblypreptools,
        [XmlEnumAttribute("ASSEMBLYTESTFIXTUREGENERATION")]
        Assemblytestfixturegeneration,
        [XmlEnumAttribute("ASSEMBLYTESTGENERATION")]
        Assemblytestgeneration,
        [XmlEnumAttribute("BOARDFABRICATION")]
        Boardfabrication,
        [XmlEnumAttribute("BOARDFIXTUREGENERATION")]
        Boardfixturegeneration,
        [XmlEnumAttribute("BOARDPANEL")]
        Boardpanel,
        [XmlEnumAttribute("BOARDTESTGENERATION")]
        Boardtestgeneration,
        [XmlEnumAttribute("COMPONENTPLACEMENT")]
        Componentplacement,
        [XmlEnumAttribute("DETAILEDDRAWING")]
        Detaileddrawing,
        [XmlEnumAttribute("FABRICATIONDRAWING")]
        Fabricationdrawing,
        [XmlEnumAttribute("GENERALASSEMBLY")]
        Generalassembly,
        [XmlEnumAttribute("GLUEDOT")]
        Gluedot,
        [XmlEnumAttribute("MECHANICALHARDWARE")]
        Mechanicalhardware,
        [XmlEnumAttribute("MULTIBOARDPARTSLIST")]
        Multiboardpartslist,
        [XmlEnumAttribute("PHOTOTOOLS")]
        Phototools,
        [XmlEnumAttribute("SCHEMATICDRAWINGS")]
        Schematicdrawings,
        [XmlEnumAttribute("SINGLEBOARDPARTSLIST")]
        Singleboardpartslist,
        [XmlEnumAttribute("SOLDERSTENCILPASTE")]
        Solderstencilpaste,
        [XmlEnumAttribute("SPECSOURCECONTROLDRAWING")]
        Specsourcecontroldrawing,
        /// <summary>
        /// Embeddedcomponent follows Specsourcecontroldrawing rather than alphabetical order.
        /// Numeric values track declaration order, so Embeddedcomponent is 22 and Other is 23.
        /// </summary>
        [XmlEnumAttribute("EMBEDDEDCOMPONENT")]
        Embeddedcomponent,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
