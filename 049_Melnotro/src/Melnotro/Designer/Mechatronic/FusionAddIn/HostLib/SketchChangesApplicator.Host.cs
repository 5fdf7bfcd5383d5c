using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The edit steps of the applicator: the board extrusion it edits, and the queued feature deletions, which are
  /// carried out when the part edit finishes.
  /// </summary>
  public partial class SketchChangesApplicator
  {
    public SketchChangesApplicator(ExtrudeFeatureObject extrude, IErrorHandlingService errorHandlingService)
    {
      m_extrude = extrude;
      m_errorHandlingService = errorHandlingService;
      m_featuresToRemove = new List<global::an>();
    }

    public virtual bool FinishPartEdit(object part)
    {
      bool allDeleted = true;
      foreach (global::an feature in m_featuresToRemove)
      {
        if (feature != null && !feature.Feature.DeleteMe())
          allDeleted = false;
      }
      m_featuresToRemove.Clear();
      return allDeleted;
    }

    /// <summary>The sketch the changes are made in: the profile of the extrusion.</summary>
    public virtual bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges)
    {
      m_sketch = m_extrude?.ProfileSketch;
      return m_sketch != null;
    }

    /// <summary>
    /// Deletes the sketch curve of the old segment (a modified segment is removed and added again, see
    /// SupportsModifyPolylines): the line or arc whose ends are the segment's, either way round; false when the sketch has
    /// none.
    /// </summary>
    public virtual bool ApplyRemove(SketchChange sketchChange)
    {
      object curve = m_sketch?.HostCurve(sketchChange.OldSegment);
      return curve != null && global::Fusion.StandIn.SketchCurves.DeleteCurve(m_sketch.m_sketch.Feature, curve);
    }

    /// <summary>
    /// Draws the new segment in the sketch as the host's lines (one from each point to the next) or arc (the host's run
    /// counter-clockwise, so a clockwise arc is drawn from its end); false for any other shape.
    /// </summary>
    public virtual bool ApplyAdd(SketchChange sketchChange)
    {
      if (m_sketch == null)
        return false;
      if (!(sketchChange.NewSegment is ArcShape) && (!(sketchChange.NewSegment is PolylineShape polyline) || polyline.Points.Length < 2))
        return false;
      SketchObject.DrawAsHostCurves(m_sketch.m_sketch.Feature, sketchChange.NewSegment);
      return true;
    }

    public virtual bool AfterApplyChanges(object mcadSketch, List<GeometricShape> newSegments, bool changesApplicationWasFailed) =>
      !changesApplicationWasFailed;

    /// <summary>
    /// Rounds the corner of the sketch's two lines with the host's sketch fillet; false when the sketch has not both
    /// lines or the host cannot fit the radius.
    /// </summary>
    public virtual bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2)
    {
      global::Fusion.StandIn.SketchLine first = m_sketch?.HostLine(line1, filetTransform.Point), second = m_sketch?.HostLine(line2, filetTransform.Point);
      return first != null && second != null && global::Fusion.StandIn.SketchCurves.AddFillet(m_sketch.m_sketch.Feature, first, second, TransformService.ConvertToInternalUnits(filetTransform.Radius)) != null;
    }

    /// <summary>
    /// Cuts the corner of the sketch's two lines with the host's sketch chamfer: the distance along the first line, the
    /// second distance (or the same) along the second.
    /// </summary>
    public virtual bool AddChamfer(ChamferTransform filetTransform, PolylineShape line1, PolylineShape line2)
    {
      global::Fusion.StandIn.SketchLine first = m_sketch?.HostLine(line1, filetTransform.Point), second = m_sketch?.HostLine(line2, filetTransform.Point);
      return first != null && second != null &&
        global::Fusion.StandIn.SketchCurves.AddChamfer(m_sketch.m_sketch.Feature, first, second, TransformService.ConvertToInternalUnits(filetTransform.Distance),
          TransformService.ConvertToInternalUnits(filetTransform.DistanceTwo ?? filetTransform.Distance)) != null;
    }
  }
}
