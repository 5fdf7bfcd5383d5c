/*
 * Pad kinds; NotAvailable is the zero value.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum PadType
    {
        NotAvailable,
        Smd,
        ThroughHole,
        MidLayer
    }
}
