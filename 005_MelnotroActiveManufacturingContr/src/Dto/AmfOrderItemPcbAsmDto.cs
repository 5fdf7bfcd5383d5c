using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for PCB assembly AMF order item.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfOrderItemPcbAsmDto: AmfOrderItemDto
    {
    }
}
