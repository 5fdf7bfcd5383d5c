/*
 * Stores a colour as four public byte fields and converts it to and from hex text through
 * ColorUtils, or from a Color by scaling. Equality, hashing and the two operators all compare the
 * four channels, so two values are equal exactly when R, G, B and A all match.
 */
using System;
using System.Runtime.Serialization;

namespace System.Numerics
{
    /// <summary>
    /// A colour of four 8-bit channels (red, green, blue, alpha). Its HTML form is "rrggbb" or
    /// "rrggbbaa", alpha last.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Color8 : IEquatable<Color8>
    {
        [DataMember]
        public Byte R;

        [DataMember]
        public Byte G;

        [DataMember]
        public Byte B;

        [DataMember]
        public Byte A;

        public Color8(Byte r, Byte g, Byte b, Byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        /// <summary>
        /// Takes the channels of <paramref name="color"/> (0..1) scaled by <paramref name="scale"/>
        /// and clamped to a byte.
        /// </summary>
        public Color8(Color color, Byte scale)
        {
            // ToByte clamps and rounds each scaled channel. With scale 255, a channel of 0.5 gives
            // 127.5, which rounds to even, 128. A channel of 1.2 gives 306, clamped to 255, and a
            // negative channel gives 0.
            R = ToByte(color.R * scale);
            G = ToByte(color.G * scale);
            B = ToByte(color.B * scale);
            A = ToByte(color.A * scale);
        }

        /// <summary>
        /// Parses "#rrggbb" or "#rrggbbaa" (the "#" is optional); six digits give an opaque colour.
        /// </summary>
        public Color8(String html)
        {
            if (html == null)
                throw new ArgumentNullException(nameof(html));

            // A leading '#' only shifts every read by one character, so "#ff8000" and "ff8000"
            // give the same colour. Any remaining length other than 6 or 8 is rejected.
            var offset = html.StartsWith("#") ? 1 : 0;
            var length = html.Length - offset;
            if (length != 6 && length != 8)
                throw new FormatException($"'{html}' is not a colour in the form #rrggbb or #rrggbbaa");

            var r = ColorUtils.ParseCol8(html, offset);
            var g = ColorUtils.ParseCol8(html, offset + 2);
            var b = ColorUtils.ParseCol8(html, offset + 4);
            // Without the last digit pair the colour is opaque: "#ff8000" gets alpha 255.
            var a = length == 8 ? ColorUtils.ParseCol8(html, offset + 6) : 255;
            // A negative channel is how a failed digit pair is recognised here, so bad hex digits
            // end in the same FormatException as a bad length.
            if (r < 0 || g < 0 || b < 0 || a < 0)
                throw new FormatException($"'{html}' is not a colour in the form #rrggbb or #rrggbbaa");

            R = (Byte)r;
            G = (Byte)g;
            B = (Byte)b;
            A = (Byte)a;
        }

        public String ToHtml(Boolean includeA = false)
        {
            // Channels are written in R, G, B order without a leading '#'; alpha comes last and
            // only when includeA is set.
            var html = ColorUtils.ToHex8(R) + ColorUtils.ToHex8(G) + ColorUtils.ToHex8(B);
            return includeA ? html + ColorUtils.ToHex8(A) : html;
        }

        public Boolean Equals(Color8 other) => R == other.R && G == other.G && B == other.B && A == other.A;

        public override Boolean Equals(Object obj) => obj is Color8 other && Equals(other);

        /// <summary>
        /// Packs the four bytes into one Int32, so distinct colours never share a hash. A red of
        /// 0x80 or more sets the sign bit and gives a negative hash.
        /// </summary>
        public override Int32 GetHashCode() => (R << 24) | (G << 16) | (B << 8) | A;

        public static Boolean operator ==(Color8 left, Color8 right) => left.Equals(right);

        public static Boolean operator !=(Color8 left, Color8 right) => !left.Equals(right);

        /// <summary>
        /// Unlike ToHtml's default, always includes alpha and prefixes '#', a form the string
        /// constructor accepts.
        /// </summary>
        public override String ToString() => "#" + ToHtml(includeA: true);

        /// <summary>
        /// Clamping before the cast keeps values such as 300 or -5 from wrapping; they become 255
        /// and 0.
        /// </summary>
        private static Byte ToByte(Single value) => (Byte)Math.Round(Math.Min(Math.Max(value, 0), 255));
    }
}
