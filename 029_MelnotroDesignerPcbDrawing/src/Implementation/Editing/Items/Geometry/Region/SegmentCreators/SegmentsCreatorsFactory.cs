/*
 * MEF-exported factory that maps each drawing style to a segments creator. Every call returns a
 * new creator bound to the given region, so the per-drawing state that creators keep is never
 * shared between calls.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

[Export(typeof(ISegmentsCreatorsFactory))]
public class SegmentsCreatorsFactory : ISegmentsCreatorsFactory
{
    /// <summary>
    /// The straight creator adds a single segment per click rather than two or three.
    /// </summary>
    public ISegmentsCreator NewStraightSegmentsCreator(RegionDocumentItem target) => new 
        SingleStraightSegmentCreator(target);

    public ISegmentsCreator NewOrthogonalSegmentsCreator(RegionDocumentItem target) => 
        new OrthogonalSegmentsCreator(target);

    public ISegmentsCreator NewCorner45SegmentsCreator(RegionDocumentItem target) => 
        new Corner45SegmentsCreator(target);

    public ISegmentsCreator NewOrthogonalArcSegmentsCreator(RegionDocumentItem target) => 
        new OrthogonalArcSegmentsCreator(target);

    public ISegmentsCreator NewCorner45ArcSegmentsCreator(RegionDocumentItem target) => 
        new Corner45ArcSegmentsCreator(target);
}
