/*
 * Lists impedance structure kinds, written by member name. The long names must match the schema
 * text character for character. NONE is last, value 9, so an unset field holds RAMBUS instead.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum stackImpedanceType {
        RAMBUS,
        DIFFERENTIAL_PAIR,
        EMBEDDED_MICROSTRIP,
        EDGE_COUPLED_STRIPLINE,
        DECOUPLED_EMBEDDED_MICROSTRIP,
        COPLANAR_WAVEGUIDE_MICROSTRIP,
        COPLANAR_WAVEGUIDE_STRIPLINE,
        EDGE_COUPLED_COPLANAR_WAVEGUIDE_MICROSTRIP,
        EDGE_COUPLED_COPLANAR_WAVEGUIDE_STRIPLINE,
        NONE,
    }
}
