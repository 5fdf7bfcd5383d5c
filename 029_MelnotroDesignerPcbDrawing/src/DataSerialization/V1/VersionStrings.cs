/*
 * Three release label strings, kept as compile-time constants for the V1 serialization namespace.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class VersionStrings
    {
        public const string Version171 = "Release 17.1";

        public const string Version180 = "Release 18.0";        

        public const string Version190 = "Release 19.0";

    }
}
