/*
 * Maps a board layer's identity, thickness, name, color and type flags to and from a serializable
 * record named "Layer". The alias below makes BoardLayer mean the Contracts type rather than any
 * same-named type from the other imported namespaces. On load, two gaps are filled: a missing
 * color becomes transparent, and a V7 id of 0 is derived from the V6 id.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
using System.Windows.Media;

using BoardLayer = Melnotro.Designer.PcbDrawing.Contracts.BoardLayer;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{

    [DataContract(Name = "Layer")]
    internal class BoardLayerData
    {
        /// <summary>
        /// Older numbering of the layer. ToObject uses it only to rebuild V7LayerId when that field
        /// reads back as 0.
        /// </summary>
        [DataMember]
        public int V6LayerId { get; set; }

        [DataMember]
        public uint V7LayerId { get; set; }

        [DataMember]
        public double Thickness { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool MaskInverted { get; set; }

        /// <summary>
        /// The type flags are independent booleans and are copied as stored. Nothing here stops
        /// several of them from being true at once.
        /// </summary>
        [DataMember]
        public bool IsSolderMask { get; set; }

        [DataMember]
        public bool IsPasteMask { get; set; }

        [DataMember]
        public bool IsOverlay { get; set; }

        [DataMember]
        public bool IsElectrical { get; set; }

        [DataMember]
        public bool IsMechanical { get; set; }

        /// <summary>
        /// May be absent in a record, in which case ToObject substitutes Colors.Transparent.
        /// </summary>
        [DataMember]
        public ColorData Color { get; set; }

        public static BoardLayerData FromObject(BoardLayer obj)
        {
            return new BoardLayerData
            {
                V6LayerId = obj.V6LayerId,
                V7LayerId = obj.V7LayerId,
                Thickness = obj.Thickness,
                Name = obj.Name,
                MaskInverted = obj.MaskInverted,
                IsSolderMask = obj.IsSolderMask,
                IsPasteMask = obj.IsPasteMask,
                IsOverlay = obj.IsOverlay,
                IsElectrical = obj.IsElectrical,
                IsMechanical = obj.IsMechanical,
                Color = obj.Color.ToData()
            };
        }

        /// <summary>
        /// Returns a new BoardLayer. Once loading has finished, its V7 id is never 0.
        /// </summary>
        public BoardLayer ToObject()
        {
            var obj = new BoardLayer
            {
                V6LayerId = V6LayerId,
                V7LayerId = V7LayerId,
                Thickness = Thickness,
                Name = Name,
                MaskInverted = MaskInverted,
                IsSolderMask = IsSolderMask,
                IsPasteMask = IsPasteMask,
                IsOverlay = IsOverlay,
                IsElectrical = IsElectrical,
                IsMechanical = IsMechanical,
                Color = Color?.ToObject() ?? Colors.Transparent
            };

            // For example, a record saved with only V6LayerId reads V7LayerId as 0. The cast to
            // TV6_Layer then lets PCB.V7_Layer supply the matching V7 id.
            if (obj.V7LayerId == 0) {
                obj.V7LayerId = new PCB.V7_Layer((TV6_Layer)obj.V6LayerId).ID;
            }

            return obj;
        }
    }
}
