namespace Melnotro.ActiveManufacturing.Dfm
{
    /// <summary>
    /// Represents component capable of DFM violation visualization.
    /// </summary>
    public interface IAmfDfmViolationVisualizer
    {
        /// <summary>
        /// Visualizes given DFM rule violation.
        /// </summary>
        /// <param name="violation">DFM rule violation.</param>
        /// <param name="zoom">
        /// <value>true</value> if camera should be zoomed.
        /// <value>false</value> if camera should be just positioned at target.
        /// </param>
        void Visualize(IAmfDfmRuleViolation violation, bool zoom);
    }
}
