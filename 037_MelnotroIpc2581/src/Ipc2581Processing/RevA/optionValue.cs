/*
 * Lists option values in one flat set, written by member name with the casing kept exactly. The
 * XML text Top therefore matches, but TOP fails to deserialize. SMT and THMT here are separate
 * from the mountType members of the same name.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum optionValue {
        plated,
        non_plated,
        via,
        drilled,
        laser,
        photo,
        Top,
        Bottom,
        Positive,
        Negative,
        Buildup,
        Core,
        Gerber,
        Other,
        SMT,
        THMT,
        PRESSFIT,
        polarized,
        non_polarized,
        full_area,
        pins_only,
        Area,
        detected,
        repaired,
    }
}
