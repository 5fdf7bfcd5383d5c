namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// How a change preview is drawn: colour (0xRRGGBB as the hosts take it), transparency
    /// (0 opaque .. 1 invisible) and the scale applied to the previewed object.
    /// </summary>
    public class IndicationMaterial
    {
        public uint Color { get; set; }
        public double Transparency { get; set; }
        public double Scale { get; set; } = 1.0;
    }
}
