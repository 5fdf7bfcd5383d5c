/*
 * Leader shapes: bent, straight or orthogonal; Bent is the zero value.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum LeaderDisplayMode
    {
        Bent,
        Straight,
        Orthogonal,
    }
}
