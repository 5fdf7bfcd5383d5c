/*
 * Maps a drill-table counter hole to a serializable record and back, carrying its id, its name and
 * its per-diameter entries, each of which is converted by CounterHoleDiameterData.
 */
using System.Runtime.Serialization;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using PCB;
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
    [DataContract]
    internal class CounterHoleData {
        [DataMember]
        public string Id {get;set;}
        [DataMember]
        public string Name {get;set;}
        [DataMember]
        public IEnumerable<CounterHoleDiameterData> Diameters {get;set;}

        /// <summary>
        /// Diameters is assigned a deferred Select. Each diameter is therefore converted when the
        /// record's sequence is enumerated, for example during serialization, not when this method
        /// runs.
        /// </summary>
        public static CounterHoleData ToData (Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHole obj) {
            return new CounterHoleData() {
                Id = obj.Id,
                Name = obj.Name,
                Diameters = obj.Diameters.Select((x) => {
                    return CounterHoleDiameterData.ToData(x);
                })
            };
        }

        /// <summary>
        /// ToList materializes the diameters at once. A null Diameters makes Select throw, so a
        /// record must carry the member, though it may be empty.
        /// </summary>
        public Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHole ToObject () {
            return new Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable.CounterHole() {
                Name = Name,
                Id = Id,
                Diameters = Diameters.Select(x => x.ToObject()).ToList()
            };
        }
    }
}
