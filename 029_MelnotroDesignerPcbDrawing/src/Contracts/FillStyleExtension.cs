using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Extensions for the FillStyle class
    /// </summary>
    public static class FillStyleExtension
    {
        #region Public methods

        /// <summary>
        /// Returns the string representation of the given font fill style
        /// </summary>
        /// <param name="fillStyle">Fill style</param>
        /// <param name="unitConversionsProvider">Document measurement units</param>
        /// <returns>String presentation of the style</returns>
        public static string FillStyleToString(FillStyle fillStyle, IMeasurementUnitConversionsProvider unitConversionsProvider)
        {
            // Pattern and colour are always included, even for an empty pattern.
            string text = string.Format("{0}, {1}", fillStyle.Pattern, fillStyle.Color);

            // Spacing and thickness are added only for a real pattern and when a provider exists
            // to format the length; without one the text stays short.
            if (fillStyle.Pattern != FillPattern.Solid && unitConversionsProvider != null)
            {
                text += string.Format(", {0}, {1}",
                                      fillStyle.HatchSpacingScale,
                                      unitConversionsProvider.ToLengthString(fillStyle.HatchLineThickness, unitConversionsProvider.CurrentMeasurementSystem, false));
            }
            return text;
        }

        #endregion

    }
}
