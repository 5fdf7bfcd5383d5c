/*
 * Two modes with fixed numbers, Simple and PartitioningTree, for drawing item snap targets.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum DrawingItemSnapTargetsMode
    {
        Simple = 0,
        PartitioningTree = 1,
    }
}
