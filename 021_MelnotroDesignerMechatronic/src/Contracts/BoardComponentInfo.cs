using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Suggested catalogue identity for a component.
    /// </summary>
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardComponentInfo
    {
        [DataMember]
        public string Designator { get; set; }

        /// <summary>
        /// For a Free 3D body it is the name of the 3D model; 
        /// </summary>
        [DataMember]
        public string UniqueId { get; set; }

    }
}
