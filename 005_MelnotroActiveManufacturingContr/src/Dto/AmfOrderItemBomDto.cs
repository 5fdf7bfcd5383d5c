using System.Runtime.Serialization;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// A Dto object for BOM AMF order item.
    /// </summary>
    [DataContract(Namespace = AmfNamespaces.Amf)]
    public class AmfOrderItemBomDto: AmfOrderItemDto
    {
    }
}
