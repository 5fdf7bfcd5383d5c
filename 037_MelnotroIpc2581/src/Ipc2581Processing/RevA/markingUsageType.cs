/*
 * Lists marking usages, written by member name. NONE is last, so an unset field holds REFDES
 * rather than NONE.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum markingUsageType {
        REFDES,
        PARTNAME,
        TARGET,
        POLARITY_MARKING,
        ATTRIBUTE_GRAPHICS,
        PIN_ONE,
        NONE,
    }
}
