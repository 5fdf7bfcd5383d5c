/*
 * Lists pin mount kinds, written by member name. An unset field holds SURFACE_MOUNT_PIN, not
 * UNDEFINED, which is value 7.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum pinMountType {
        SURFACE_MOUNT_PIN,
        SURFACE_MOUNT_PAD,
        THROUGH_HOLE_PIN,
        THROUGH_HOLE_HOLE,
        PRESSFIT,
        NONBOARD,
        HOLE,
        UNDEFINED,
    }
}
