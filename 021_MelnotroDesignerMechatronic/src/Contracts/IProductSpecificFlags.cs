namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Product-specific flag keys; used both as a boolean indexer and for string lookup.
    /// </summary>
    public enum PSF
    {
        PSF_VariantDetectionEnabled,
        ALTCOMMANDER_ONLY,
        NoUILogin,
        /// <summary>Board drills are exchanged (the SolidWorks product flags, 059's SW_PSF, set it).</summary>
        Drill
    }

    public interface IProductSpecificFlags
    {
        /// <summary>
        /// Boolean value of a flag; GetString returns the same flag as text.
        /// </summary>
        bool this[PSF index] { get; }
        string GetString(PSF flag);
    }
}
