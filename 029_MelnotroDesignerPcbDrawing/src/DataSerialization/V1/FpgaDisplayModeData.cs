/*
 * Translates FpgaDisplayMode values between the bill-of-materials enum and the V1 data enum with
 * two extension methods, matching the five modes by name. Any unlisted value maps to None in both
 * directions instead of throwing, so an unknown mode is stored and read back as None.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum FpgaDisplayModeData
    {
        None = 0,
        IoBank = 1,
        ClkPin = 2,
        IoDiff = 3,
        IoPin = 4,
    }

    public static class FpgaDisplayModeExtension
    {
        public static FpgaDisplayModeData ToData(this FpgaDisplayMode value)
        {
            return value switch
            {
                FpgaDisplayMode.None => FpgaDisplayModeData.None,
                FpgaDisplayMode.IoBank => FpgaDisplayModeData.IoBank,
                FpgaDisplayMode.ClkPin => FpgaDisplayModeData.ClkPin,
                FpgaDisplayMode.IoDiff => FpgaDisplayModeData.IoDiff,
                FpgaDisplayMode.IoPin => FpgaDisplayModeData.IoPin,
                _ => FpgaDisplayModeData.None,
            };
        }

        /// <summary>
        /// A stored value outside 0 to 4, such as 5, reaches the discard arm and reads back as
        /// FpgaDisplayMode.None.
        /// </summary>
        public static FpgaDisplayMode ToObject(this FpgaDisplayModeData value)
        {
            return value switch
            {
                FpgaDisplayModeData.None => FpgaDisplayMode.None,
                FpgaDisplayModeData.IoBank => FpgaDisplayMode.IoBank,
                FpgaDisplayModeData.ClkPin => FpgaDisplayMode.ClkPin,
                FpgaDisplayModeData.IoDiff => FpgaDisplayMode.IoDiff,
                FpgaDisplayModeData.IoPin => FpgaDisplayMode.IoPin,
                _ => FpgaDisplayMode.None,
            };
        }
    }
}
