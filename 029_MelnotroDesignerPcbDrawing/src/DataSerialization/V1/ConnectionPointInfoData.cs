/*
 * Maps a connection point (its id, location and associated part identifiers) to a serializable
 * record and back. FromObject copies the part list into a new array and ToObject copies it into a
 * new list, so the record and the object never share a collection. A null part list stays null in
 * both directions.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ConnectionPointInfoData
    {
        [DataMember]
        public PointData Location { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string[] AssociatedParts { get; set; }

        public static ConnectionPointInfoData FromObject(ConnectionPointInfo info)
        {
            var data = new ConnectionPointInfoData()
            {
                Id = info.Id,
                Location = info.Location.ToData(),
                AssociatedParts = info.AssociatedParts?.ToArray()
            };

            return data;
        }
        
        public ConnectionPointInfo ToObject()
        {
            var result = new ConnectionPointInfo()
            {
                Id = Id,
                Location = Location.ToObject(false),
                AssociatedParts = AssociatedParts?.ToList()
            };
            
            return result;
        }
    }
}
