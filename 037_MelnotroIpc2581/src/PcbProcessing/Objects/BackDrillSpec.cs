/*
 * Holds one back-drill rule as a value: the layer drilling starts from, the layer it must not cut,
 * and the largest stub allowed in internal units. Equality and hashing cover all three values, so
 * equal rules match as dictionary or set keys.
 */
using System.Diagnostics;

namespace Melnotro.Ipc2581.PcbProcessing.Objects
{
    [DebuggerDisplay("{StartLayer} -> {MustNotCutLayer}, {MaxStubLength}")]
    public class BackDrillSpec
    {
        public BackDrillSpec(string startLayer, string mustNotCutLayer, int maxStubLength)
        {
            StartLayer = startLayer;
            MustNotCutLayer = mustNotCutLayer;
            MaxStubLength = maxStubLength;
        }

        /// <summary>
        /// Name of top mechanical layer that defines when back drilling should start.
        /// </summary>
        public string StartLayer { get; private set; }

        /// <summary>
        /// Name of lower mechanical layer that back drilling should not pass through.
        /// </summary>
        public string MustNotCutLayer { get; private set; }

        /// <summary>
        /// Explicit throat length specification.
        /// </summary>
        public int MaxStubLength { get; private set; }

        public string Name
        {
            get
            {
                // The stub length goes through InternalMeasure's double conversion, so the name
                // shows the converted length rather than the raw integer.
                return string.Format(
                    "Back Drill ({0} - {1}, {2})",
                    StartLayer,
                    MustNotCutLayer,
                    (double)new InternalMeasure(MaxStubLength));
            }
        }

        #region Object overrides

        /// <summary>
        /// Layer names compare by ordinal string equality, and an argument that is not a
        /// BackDrillSpec is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            BackDrillSpec spec = obj as BackDrillSpec;
            if (spec == null)
            {
                return false;
            }

            return
                spec.StartLayer == this.StartLayer &&
                spec.MustNotCutLayer == this.MustNotCutLayer &&
                spec.MaxStubLength == this.MaxStubLength;
        }

        public override int GetHashCode()
        {
            // Hashes the three values run together with no separator, so equal specs hash alike;
            // differing specs such as layers "AB","C" and "A","BC" can share a hash and are told
            // apart by Equals.
            return DXP.Utils.GetFxHashCode(string.Format("{0}{1}{2}", StartLayer, MustNotCutLayer, MaxStubLength));
        }

        #endregion
    }
}
