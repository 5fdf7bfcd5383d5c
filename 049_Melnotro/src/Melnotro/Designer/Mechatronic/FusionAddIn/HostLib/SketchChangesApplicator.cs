/*
 * Tells the sketch change engine what it supports and records feature deletions. Polyline and arc
 * modification are reported as unsupported and ApplyModify rejects every change, while fillets and
 * chamfers are reported as supported. PrepareToEditSketchPart accepts any part, and DeleteFeature
 * does not delete anything itself but only appends the feature to m_featuresToRemove. The extrude,
 * sketch and error service fields are held but not read by these members.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// Polylines and arcs are not modified in place (the core removes and adds them instead); fillets,
  /// chamfers and feature deletions are queued as changes.
  /// </summary>
  public partial class SketchChangesApplicator : ISketchChangesApplicator
  {
    private ExtrudeFeatureObject m_extrude;
    private SketchObject m_sketch;
    private IErrorHandlingService m_errorHandlingService;
    /// <summary>
    /// Must be non-null before DeleteFeature runs; entries are not checked for duplicates, so
    /// deleting the same feature twice queues it twice.
    /// </summary>
    private List<global::an> m_featuresToRemove;

    public virtual bool SupportsModifyPolylines
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get => false;
    }

    public virtual bool SupportsModifyArcs
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get => false;
    }

    public virtual bool SupportsAddFilet
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get => true;
    }

    public virtual bool SupportsAddChamfer
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get => true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool ApplyModify(SketchChange sketchChange)
    {
      // Rejects every change, in line with the false polyline and arc capability flags.
      return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool PrepareToEditSketchPart(object part)
    {
      // Accepts any part without inspecting it.
      return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool DeleteFeature(object feature)
    {
      // The cast throws if feature is not of the expected type; the feature is only recorded here,
      // and true reports the request as accepted.
      global::an featureToRemove = (global::an) feature;
      m_featuresToRemove.Add(featureToRemove);
      return true;
    }
  }
}
