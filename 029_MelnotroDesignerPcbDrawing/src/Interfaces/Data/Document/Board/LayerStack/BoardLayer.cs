/*
 * A mutable record for one layer of a board stack: its ids, name, physical thickness and material,
 * display color, type classification, Gerber extension, Z extent and free-text dielectric details.
 * Equality is value-based but covers only name, thickness, material, color, the three type enums
 * and the Gerber extension. Ids, Key, Z coordinates and the descriptive strings never affect it.
 * Equals and != both go through ==, and Clone gives a shallow copy.
 */
using System;
using System.Diagnostics;
using System.Windows.Media;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    [DebuggerDisplay("{Id} {Name} {Material} {Thickness}")]
    public class BoardLayer : ICloneable
    {
        public BoardLayer()
        {
        }

        /// <summary>
        /// Sets ten properties; Key, ZTop, ZBottom, Df, Dk, ElectricalLayerNumber and the
        /// descriptive strings keep their defaults (null or 0).
        /// </summary>
        public BoardLayer(int id, int idinbrd, string name, Color color, GoalType goalType, double thickness, string material,
            LayerType layer, DielectricType dielectricType, string gerberExtension)
        {
            Id = id;
            this.IdInBoard = idinbrd;
            this.Name = name;
            this.Color = color;
            this.GoalType = goalType;
            this.Thickness = thickness;
            this.Material = material;
            this.LayerType = layer;
            this.DielectricType = dielectricType;
            this.GerberExtension = gerberExtension;
        }

        public string Key { get; set; }
        public int Id { get; set; }
        public int IdInBoard { get; set; }

        public string Name { get; set; }
        public double Thickness { get; set; }
        public string Material { get; set; }

        public Color Color { get; set; }
        public LayerType LayerType { get; set; }
        public GoalType GoalType { get; set; }
        public DielectricType DielectricType { get; set; }
        public string GerberExtension { get; set; }

        public double ZTop { get; set; } // Top coordinate on Z axis.
        public double ZBottom { get; set; } // Bottom coordinate on Z axis.

        public double Df { get; set; }
        public double Dk { get; set; }
        public string Process { get; set; }
        public string Manufacturer { get; set; }
        public string Frequency { get; set; }
        public string Description { get; set; }
        public string GlassTransTemp { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
        public string Weight { get; set; }
        public string Constructions { get; set; }
        public string Solid { get; set; }
        public string Resin { get; set; }

        public int ElectricalLayerNumber { get; set; }

        public static bool operator ==(BoardLayer l, BoardLayer r)
        {
            // Casting to object keeps these null checks from calling this operator again. Two
            // nulls are equal; one null and one instance are not.
            bool isLNull = (object)l == null;
            bool isRNull = (object)r == null;

            if (isLNull != isRNull)
                return false;

            if (isLNull)
                return true;

            if (!string.Equals(l.Name, r.Name))
                return false;

#pragma warning disable S1244
            // Exact comparison: a thickness of 0.1 and one computed as 0.1000000001 make the
            // layers unequal.
            if (l.Thickness != r.Thickness)
                return false;
#pragma warning restore S1244
            if (!string.Equals(l.Material, r.Material))
                return false;

            if (!l.Color.Equals(r.Color))
                return false;

            if (l.LayerType != r.LayerType)
                return false;

            if (l.GoalType != r.GoalType)
                return false;

            if (l.DielectricType != r.DielectricType)
                return false;

            // String == compares ordinally, the same as string.Equals above, so null equals only
            // null.
            if (l.GerberExtension != r.GerberExtension)
                return false;           

            return true;
        }

        public bool IsSignalLayer()
        {
            // Signal, InternalPlane and Conductive count as signal layers here. No value is in
            // both this list and IsDielectricLayer's, and a GoalType in neither list returns false
            // from both.
            return GoalType == GoalType.Signal || GoalType == GoalType.InternalPlane || GoalType == GoalType.Conductive;
        }

        public bool IsDielectricLayer()
        {
            return GoalType == GoalType.Dielectric || GoalType == GoalType.NonConductive;
        }

        public static bool operator !=(BoardLayer l, BoardLayer r)
        {
            return !(l == r);
        }

        public override bool Equals(object obj)
        {
            // A null or non-BoardLayer argument becomes null here, so == returns false because
            // this is never null.
            return this == obj as BoardLayer;
        }

        public override int GetHashCode()
        {
            // GerberExtension is left out, which still keeps equal layers hashing equal. A null
            // Name or Material hashes as 0.
            return (Name?.GetHashCode() ?? 0) ^ Thickness.GetHashCode() ^ (Material?.GetHashCode() ?? 0) ^ Color.GetHashCode() ^ LayerType.GetHashCode() ^ GoalType.GetHashCode() ^ DielectricType.GetHashCode();
        }

        public BoardLayer Clone()
        {
            // Every property is a value type or a string, so assigning a property on the copy
            // leaves the original unchanged.
            return (BoardLayer)MemberwiseClone();
        }

        /// <summary>
        /// The explicit implementation lets callers of the public Clone get a typed BoardLayer,
        /// while ICloneable users still get the same copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }       
    }
}
