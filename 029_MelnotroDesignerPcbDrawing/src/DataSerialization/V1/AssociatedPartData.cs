/*
 * Serializable record pairing one designator with an array of part designators, marked obsolete by
 * attribute.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [ObsoleteV24]
    [DataContract]
    internal class AssociatedPartData
    {
        [DataMember]
        public string Designator { get; set; }
        
        [DataMember]
        public string[] PartsDesignators { get; set; }
    }
}
