/*
 * Value-type colour of four float channels with exact per-channel equality, which ==, != and
 * Equals(object) all use. ToString returns "#" followed by the channels in hex, alpha included.
 */
using System;
using System.Runtime.Serialization;

namespace System.Numerics
{
    /// <summary>
    /// A colour of four single-precision channels, each 0..1 (red, green, blue, alpha).
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Color : IEquatable<Color>
    {
        [DataMember]
        public Single R;

        [DataMember]
        public Single G;

        [DataMember]
        public Single B;

        [DataMember]
        public Single A;

        public Color(Single r, Single g, Single b, Single a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        /// <summary>
        /// Takes the byte channels of <paramref name="color8"/> as fractions of 255, times
        /// <paramref name="scale"/>.
        /// </summary>
        public Color(Color8 color8, Single scale)
        {
            // Example: a byte of 128 with scale 0.5 gives 128/255*0.5 ≈ 0.251, and 255 with scale
            // 1 gives 1.
            R = color8.R / 255f * scale;
            G = color8.G / 255f * scale;
            B = color8.B / 255f * scale;
            A = color8.A / 255f * scale;
        }

        public String ToHtml(Boolean includeA = false)
        {
            // Channels are written in R, G, B order, with A appended only when asked for.
            var html = ColorUtils.ToHex8(R) + ColorUtils.ToHex8(G) + ColorUtils.ToHex8(B);
            return includeA ? html + ColorUtils.ToHex8(A) : html;
        }

        public Boolean Equals(Color other) => R == other.R && G == other.G && B == other.B && A == other.A;

        public override Boolean Equals(Object obj) => obj is Color other && Equals(other);

        /// <summary>
        /// The shifts keep equal channel values from cancelling each other out in the XOR, as R ^ G
        /// would be 0 when R and G are equal.
        /// </summary>
        public override Int32 GetHashCode() => R.GetHashCode() ^ (G.GetHashCode() << 7) ^ (B.GetHashCode() << 14) ^ (A.GetHashCode() << 21);

        public static Boolean operator ==(Color left, Color right) => left.Equals(right);

        public static Boolean operator !=(Color left, Color right) => !left.Equals(right);

        public override String ToString() => "#" + ToHtml(includeA: true);
    }
}
