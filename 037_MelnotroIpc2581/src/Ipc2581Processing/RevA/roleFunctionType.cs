/*
 * Lists party roles, written by member name. SENDER is first, so an unset role field reads as
 * SENDER rather than OTHER.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum roleFunctionType {
        SENDER,
        OWNER,
        RECEIVER,
        DESIGNER,
        ENGINEER,
        BUYER,
        CUSTOMERSERVICE,
        DELIVERTO,
        BILLTO,
        OTHER,
    }
}
