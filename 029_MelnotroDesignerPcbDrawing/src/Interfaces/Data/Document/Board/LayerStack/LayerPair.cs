/*
 * Describes a drill layer pair, the span from a low to a high layer id with a pair kind, plus the
 * ids of the layer stacks it belongs to. Equality and hashing use only the two ids and the kind;
 * LayerStackIds never takes part. Ordering is by kind, then low id, then high id.
 */
using System;
using System.Collections.Generic;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    public class LayerPair : IEquatable<LayerPair>, IComparable<LayerPair>, IComparable
    {                
        /// <summary>
        /// The static object.Equals treats two nulls as equal and otherwise calls the virtual
        /// Equals(object) below.
        /// </summary>
        public static bool operator ==(LayerPair left, LayerPair right) => Equals(left, right);
        public static bool operator !=(LayerPair left, LayerPair right) => !Equals(left, right);

        /// <summary>
        /// Values are stored as given, with no check that the low id is below the high id. The
        /// sequence is kept by reference.
        /// </summary>
        public LayerPair(int lowLayerId, int hightLayerId, TDrillLayerPairType kind, IEnumerable<string> layerStackIds)
        {
            LowLayerId = lowLayerId;
            HighLayerId = hightLayerId;
            Kind = kind;
            LayerStackIds = layerStackIds;
        }

        public int LowLayerId { get; private set; }
        public int HighLayerId { get; private set; }
        public TDrillLayerPairType Kind { get; private set; }
        public IEnumerable<string> LayerStackIds { get; private set; }

        /// <summary>
        /// A non-LayerPair argument makes the cast throw InvalidCastException. A null argument
        /// passes the cast, then throws when other.Kind is read.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((LayerPair)obj);

        public int CompareTo(LayerPair other)
        {
            int kindCompare = Kind.CompareTo(other.Kind);

            if (kindCompare != 0) return kindCompare;

            int lowLayerCompare = LowLayerId.CompareTo(other.LowLayerId);

            if (lowLayerCompare != 0) return lowLayerCompare;

            int highLayerCompare = HighLayerId.CompareTo(other.HighLayerId);

            return highLayerCompare;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LayerPair);
        }

        public bool Equals(LayerPair other)
        {
            if (other is null) return false;

            if (ReferenceEquals(this, other)) return true;

            return LowLayerId == other.LowLayerId &&
                HighLayerId == other.HighLayerId &&
                Kind == other.Kind;
        }

        /// <summary>
        /// For low 1 and high 4: 1*397=397, 397^4=393, then 393*397=156021, XORed with the kind's
        /// hash. Large ids wrap around silently in the default unchecked context.
        /// </summary>
        public override int GetHashCode() => (LowLayerId * 397 ^ HighLayerId) * 397 ^ Kind.GetHashCode();
    }
}
