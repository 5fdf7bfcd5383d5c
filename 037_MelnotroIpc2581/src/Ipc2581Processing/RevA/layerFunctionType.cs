/*
 * Lists layer functions, each written as its member name. Deserializing text not listed here
 * throws, so supporting a new schema value means adding a member.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum layerFunctionType {
        ASSEMBLY,
        /// <summary>
        /// BOARD_OUTLINE and BOARDOUTLINE are two values with their own numbers, so a check against
        /// one does not match the other.
        /// </summary>
        BOARD_OUTLINE,
        /// <summary>
        /// This maps to its own XML value BOARDOUTLINE, distinct from BOARD_OUTLINE.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("BOARDOUTLINE")]
        BOARDOUTLINE,
        CAPACITIVE,
        COATINGCOND,
        COATINGNONCOND,
        COMPONENT,
        COMPONENT_BOTTOM,
        COMPONENT_TOP,
        CONDFILM,
        CONDFOIL,
        CONDUCTIVE_ADHESIVE,
        CONDUCTOR,
        COURTYARD,
        DIELBASE,
        DIELCORE,
        DIELPREG,
        DIELADHV,
        DOCUMENT,
        DRILL,
        FIXTURE,
        GLUE,
        GRAPHIC,
        HOLEFILL,
        /// <summary>
        /// Numeric values follow declaration order, so inserting a member above this point shifts
        /// the numbers of all later members.
        /// </summary>
        SOLDERBUMP,
        PASTEMASK,
        EMBEDDED_COMPONENT,
        LANDPATTERN,
        LEGEND,
        MIXED,
        OTHER,
        PIN,
        PLANE,
        PROBE,
        RESISTIVE,
        SIGNAL,
        SILKSCREEN,
        SOLDERMASK,
        SOLDERPASTE,
        REWORK,
        ROUTE,
    }
}
