/*
 * Data contract that pairs an application name with an instance id, both serialized as strings
 * under the contracts namespace.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class ApplicationInstanceData
    {
        [DataMember]
        public string Application { get; set; }
        [DataMember]
        public string InstanceId { get; set; }
    }
}
