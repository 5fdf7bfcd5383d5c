namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Stands for the WPF System.Windows.Media.Color type name in stored values: such values are read
    /// from their ARGB text into <see cref="System.Numerics.Color8"/>, so libraries need no WPF.
    /// </summary>
    internal static class MediaColorSubstitution
    {
    }
}
