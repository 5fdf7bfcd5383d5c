namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum sideType {
        TOP,
        BOTTOM,
        BOTH,
        INTERNAL,
        ALL,
        NONE,
        /// <summary>
        /// INNER shares INTERNAL's numeric value, so INNER and INTERNAL compare equal, and which
        /// name is written is not fixed by this code.
        /// </summary>
        INNER = INTERNAL,
    }
}
