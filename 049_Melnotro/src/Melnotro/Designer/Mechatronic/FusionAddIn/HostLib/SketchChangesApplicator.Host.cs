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

    public virtual bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges) => true;

    // Segments are not added or removed one by one in this host (see SupportsModifyPolylines).
    public virtual bool ApplyRemove(SketchChange sketchChange) => false;

    public virtual bool ApplyAdd(SketchChange sketchChange) => false;

    public virtual bool AfterApplyChanges(object mcadSketch, List<GeometricShape> newSegments, bool changesApplicationWasFailed) =>
      !changesApplicationWasFailed;

    // The sketch fillet and chamfer calls of the host are not in the host library; nothing is added.
    public virtual bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2) => false;

    public virtual bool AddChamfer(ChamferTransform filetTransform, PolylineShape line1, PolylineShape line2) => false;
  }
}
