/*
 * Declares how a CAD-specific applicator edits sketch geometry and how a modification service
 * drives it. ModifySketch takes the host sketch, its old and new shapes and an applicator.
 * BeforeApplyChanges takes the full change list and AfterApplyChanges takes the resulting segments
 * and a failure flag, so the single-change Apply methods fall between them. Host objects are typed
 * as object, which keeps this contract free of any CAD API.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Design.Sketches;

namespace Melnotro.Designer.Mechatronic.Contracts.Sketches
{
    public interface ISketchChangesApplicator
    {
        /// <summary>
        /// Prepare and finish are a pair that bracket editing one part; each returns a bool.
        /// </summary>
        bool PrepareToEditSketchPart(object part);
        bool FinishPartEdit(object part);
        bool BeforeApplyChanges(object mcadSketch, List<SketchChange> sketchChanges);
        bool ApplyRemove(SketchChange sketchChange);
        bool ApplyAdd(SketchChange sketchChange);
        bool ApplyModify(SketchChange sketchChange);
        /// <summary>
        /// The flag says whether applying the changes failed, so this call is still made after a
        /// failure.
        /// </summary>
        bool AfterApplyChanges(object mcadSketch, List<GeometricShape> newSegments, bool changesApplicationWasFailed);
        
        /// <summary>
        /// These flags let a caller check what the applicator supports before it calls AddFillet or
        /// AddChamfer or modifies polylines or arcs.
        /// </summary>
        bool SupportsModifyPolylines { get; }
        bool SupportsModifyArcs { get; }
        bool SupportsAddFilet { get; }
        bool SupportsAddChamfer { get; }
        bool AddFillet(FiletTransform filetTransform, PolylineShape line1, PolylineShape line2);
        bool AddChamfer(ChamferTransform filetTransform, PolylineShape line1, PolylineShape line2);
        bool DeleteFeature(object feature);
    }

    public interface ISketchSmartModificationService
    {
        bool ModifySketch(object mcadSketch, ComplexShape oldSketch, ComplexShape newSketch, ISketchChangesApplicator sketchChangesApplicator);

        bool TryApplyTransformationsAsNeeded(IDesignData designData);
    }
}
