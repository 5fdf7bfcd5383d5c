namespace Melnotro.Ipc2581
{
    /// <summary>
    /// Units the exported file is written in: millimetres or inches.
    /// </summary>
    public enum EDimensionStyle
    {
        Metric,
        Imperial
    }
}
