/*
 * Names integer-valued attributes whose member names are the XML text, underscores included. Text
 * that matches no member makes deserialization throw.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum integerAttributeName {
        pilot_hole,
        cut_line,
        design_origin_x,
        design_origin_y,
        num_local_fiducials,
        testpoint_count,
    }
}
