using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Bill of Material file encoding
    /// </summary>
    public enum TBomExportEncoding
    {
        /// <summary>
        /// Default encoding.
        /// </summary>
        [Description("Default")]
        eeDefault = 0,

        /// <summary>
        /// Encoding using the ASCII (7-bit) character set.
        /// </summary>
        [Description("ASCII")]
        eeASCII = 1,

        /// <summary>
        /// Encoding using the UTF-16 format, using the little endian byte
        /// order.
        /// </summary>
        [Description("UTF-16LE")]
        eeUnicode = 2,

        /// <summary>
        /// Encoding using the UTF-16 format, using the big endian byte
        /// order.
        /// </summary>
        [Description("UTF-16BE")]
        eeBigEndianUnicode = 3,

        /// <summary>
        /// Encoding using UTF-7 text encoding.
        /// </summary>
        [Description("UTF-7")]
        eeUTF7 = 4,

        /// <summary>
        /// Encoding using UTF-8 text encoding.
        /// </summary>
        [Description("UTF-8")]
        eeUTF8 = 5,

        /// <summary>
        /// Encoding using UTF-32 text encoding.
        /// </summary>
        [Description("UTF-32")]
        eeUTF32 = 6,
    }
}
