/*
 * Settings for a projected component-body view: the side to project and optional section-plane
 * options.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ComponentBodyProjectedViewParameters
    {
        public ComponentBodyProjectionSide ProjectionSide { get; set; }
        public bool IsSectionView { get; set; }
        public double SectionPlanePoint { get; set; }
        public bool FlipSectionViewDirection { get; set; }
    }
}
