/*
 * Updates an MCAD sketch in place from the differences between an old and a new ECAD sketch, and
 * turns point-based fillet and chamfer transforms into 2D sketch entities. ModifySketch runs
 * SketchChangesDetector, splits modify changes into remove/add pairs wherever modify is not
 * supported, then drives the applicator through BeforeApplyChanges, the apply calls and
 * AfterApplyChanges in that order. TryApplyTransformationsAsNeeded hands the board outline and the
 * first transform set to ProcesRegion. ProcesRegion pairs each transform with the two lines
 * meeting at its point, prepares the part and sketch once, and finalizes and cleans up in a
 * finally block.
 */
namespace Melnotro.Designer.Mechatronic.Design.Sketches
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.Composition;
  using System.Linq;

  using Melnotro.Designer.Mechatronic.Contracts;
  using Melnotro.Designer.Mechatronic.Contracts.Sketches;
  using Melnotro.Designer.Mechatronic.Interfaces;

  /// <summary>
  /// The three [Import] fields are filled by MEF composition after construction, so they are still
  /// null inside the constructor or on an instance created with new.
  /// </summary>
  [Export(typeof(ISketchSmartModificationService))]
  public class SketchSmartModificationService : ISketchSmartModificationService
  {
    [Import]
    private IErrorHandlingService errorHandlingService;

    [Import]
    private IUiService uiService;

    [Import]
    private ILocalSettings localSettings;

    public SketchSmartModificationService()
    {
      // Modify changes reach the applicator as they are unless a caller sets this to false, in
      // which case ModifySketch splits each of them into a remove and an add.
      this.SupportsModify = true; // by default supports smart update

    }
    public bool SupportsModify { get; set; }

    /// <summary>
    /// Modifies the sketch.
    /// </summary>
    /// <param name="mcadSketch">The mcad sketch.</param>
    /// <param name="oldSketch">The old sketch in ECAD format.</param>
    /// <param name="newSketch">The new sketch in ECAD format</param>
    /// <param name="sketchChangesApplicator">The MCAD specific implementation of sketch changes applicator</param>
    /// <returns>true, if sketch is changed</returns>
    public bool ModifySketch(object mcadSketch, ComplexShape oldSketch, ComplexShape newSketch, ISketchChangesApplicator sketchChangesApplicator)
    {
      // Missing input and a disabled smart update both return false before anything is detected or
      // applied.
      if (mcadSketch == null || oldSketch == null || newSketch == null)
      {
        return false;
      }

      if (!this.localSettings.SmartSketchUpdate)
      {
        return false;
      }

      this.errorHandlingService.Logger.Debug("Detecting sketch changes");

      // here is an analysis of change, detecting if we should iterate the change and what where the changes

      SketchChangesDetector detecor = new SketchChangesDetector(this.errorHandlingService);
      detecor.DoConvertPolylinesToLines = true;
      // Polylines are split into single lines before comparing, so changes are reported per
      // segment; newShapes is kept for the AfterApplyChanges call in the finally block.
      var changes = detecor.DetectSketchChanges(mcadSketch, oldSketch, newSketch, out List<GeometricShape> newShapes, out SketchChangesDetector.SketchChangeDetectionResult changesResult);

      // These results stop before BeforeApplyChanges, so no prepare/finalize pair is started on
      // the applicator.
      if (changesResult == SketchChangesDetector.SketchChangeDetectionResult.TooMuchDifferences)
      {
        this.errorHandlingService.Logger.Warn(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.TooMuchChangesForPartial);
        return false;
      }

      if (changesResult == SketchChangesDetector.SketchChangeDetectionResult.UnsupportedEntities)
      {
        this.errorHandlingService.Logger.Warn(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.UnsupportedEntitiesForPartial);
        return false;
      }

      // An empty change list counts as success, because the sketch already matches and there is
      // nothing to prepare.
      if (!changes.Any())
      {
        this.errorHandlingService.Logger.Debug("No changes for sketch partial update");
        return true;
      }

      // then preparing the environmens for the changes apply
      if (!sketchChangesApplicator.BeforeApplyChanges(mcadSketch, changes))
      {
        this.errorHandlingService.Logger.Warn(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.FailedToPrepareForPartial);
        return false;
      }

      // In case if modifying of the sketch is not supported by the mcad applicator we should replace all modify changes with remove\add sequences.
      if (!this.SupportsModify)
      {
        this.errorHandlingService.Logger.Debug("Replacing modify changes with add\\remove due to modify is not supported");
        // ToList takes a snapshot because the loop adds to and removes from changes, and
        // enumerating a live query over a list being changed would throw.
        var modifyChanges = changes.Where(c => c.Type == SketchChangeType.Modify).ToList();
        foreach (var change in modifyChanges)
        {
          // The remove carries only the old segment and the add only the new one, e.g. a modified
          // line L to L' becomes Remove(L) plus Add(L').
          changes.Add(new SketchChange()
          {
            Type = SketchChangeType.Remove,
            OldSegment = change.OldSegment,
            NewSketh = change.NewSketh,
            OldSketh = change.OldSketh,
          });

          changes.Add(new SketchChange()
          {
            Type = SketchChangeType.Add,
            NewSegment = change.NewSegment,
            NewSketh = change.NewSketh,
            OldSketh = change.OldSketh,
          });
          changes.Remove(change);
        }
      }
      else
      {
        // With modify supported in general, only arcs and polylines are still split, each
        // according to its own applicator flag; the filter reads OldSegment's type.
        if (!sketchChangesApplicator.SupportsModifyArcs)
        {
          var modifyChanges = changes.Where(c => c.Type == SketchChangeType.Modify && c.OldSegment.ShapeType == GeometricShapeType.Arc).ToList();
          foreach (var change in modifyChanges)
          {
            changes.Add(new SketchChange()
            {
              Type = SketchChangeType.Remove,
              OldSegment = change.OldSegment,
              NewSketh = change.NewSketh,
              OldSketh = change.OldSketh,
            });

            changes.Add(new SketchChange()
            {
              Type = SketchChangeType.Add,
              NewSegment = change.NewSegment,
              NewSketh = change.NewSketh,
              OldSketh = change.OldSketh,
            });
            changes.Remove(change);
          }
        }

        if (!sketchChangesApplicator.SupportsModifyPolylines)
        {
          var modifyChanges = changes.Where(c => c.Type == SketchChangeType.Modify && c.OldSegment.ShapeType == GeometricShapeType.Polyline).ToList();
          foreach (var change in modifyChanges)
          {
            changes.Add(new SketchChange()
            {
              Type = SketchChangeType.Remove,
              OldSegment = change.OldSegment,
              NewSketh = change.NewSketh,
              OldSketh = change.OldSketh,
            });

            changes.Add(new SketchChange()
            {
              Type = SketchChangeType.Add,
              NewSegment = change.NewSegment,
              NewSketh = change.NewSketh,
              OldSketh = change.OldSketh,
            });
            changes.Remove(change);
          }
        }
      }

      // result is ANDed over every apply call, so a single failing change makes the update report
      // false while the remaining changes are still attempted.
      bool result = true;

      try
      {
        // now applying changes
        foreach (var change in changes.Where(c => c.Type == SketchChangeType.Remove))
        {
          this.errorHandlingService.Logger.Debug($"Applying {change}");
          // Removes run first, so old segments are gone before any added or modified segment is
          // placed.
          result &= sketchChangesApplicator.ApplyRemove(change);
        }

        // Non-arc adds and modifies run before any arc add or modify, so arcs are applied only
        // after every other segment is in place; the Type test comes first, so NewSegment is read
        // only for adds and modifies.
        foreach (var change in changes.Where(c => c.Type == SketchChangeType.Add && c.NewSegment.ShapeType != GeometricShapeType.Arc))
        {
          this.errorHandlingService.Logger.Debug($"Applying {change}");
          result &= sketchChangesApplicator.ApplyAdd(change);
        }

        foreach (var change in changes.Where(c => c.Type == SketchChangeType.Modify && c.NewSegment.ShapeType != GeometricShapeType.Arc))
        {
          this.errorHandlingService.Logger.Debug($"Applying {change}");
          result &= sketchChangesApplicator.ApplyModify(change);
        }

        foreach (var change in changes.Where(c => c.Type == SketchChangeType.Add && c.NewSegment.ShapeType == GeometricShapeType.Arc))
        {
          this.errorHandlingService.Logger.Debug($"Applying {change}");
          result &= sketchChangesApplicator.ApplyAdd(change);
        }

        foreach (var change in changes.Where(c => c.Type == SketchChangeType.Modify && c.NewSegment.ShapeType == GeometricShapeType.Arc))
        {
          this.errorHandlingService.Logger.Debug($"Applying {change}");
          result &= sketchChangesApplicator.ApplyModify(change);
        }

        if (!result)
        {
          this.errorHandlingService.Logger.Warn(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.SomeChangesCannotBeAppliedForPartial);
        }
      }
      catch
      {
        // An exception marks the update as failed before rethrowing, so the finally block tells
        // the applicator to discard the partial changes.
        result = false;
        throw;
      }
      finally // don't change this structure - as we don't want partial changes to accumulate into the project in case of errors - better to delete all things than conserve partial changes
      {
        // Runs on success, failure and exception alike; the last argument is true whenever any
        // apply call failed or threw, and a failed finalization also turns the result false.
        if (!sketchChangesApplicator.AfterApplyChanges(mcadSketch, newShapes, !result))
        {
          this.errorHandlingService.Logger.Warn(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.FailedToFinalizeForPartial);
          result = false;
        }
      }

      if (!result)
      {
        return false;
      }

      return true;
    }

    private bool CanProceedWithTransform()
    {
      // Only a positive reply to the question lets the transform proceed, because the answer is
      // compared with true.
      bool result = true;
      var re = this.uiService.ShowQuestionUiWithDispatch("There is at least one 3D Fillet or Chamfer detected on the board part. Unfortunately, 3D entities can’t be applied in ECAD. Would you like them to be transformed to the 2D entities embedded into the board sketch?", "", true);
      return result == re;
    }

    private bool ProcesRegion(ComplexShape region, Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointTransformSet pointTransformSet, ref bool? candotransform)
    {
      bool result = false;
      // Splits the region into ordered segments and converts polylines into lines, so each line
      // can be matched against a transform point by its Points[0] and Points[1] ends.
      var changes = SketchChangesDetector.ConvertPolylinesToLines(SketchChangesDetector.GetSplitedOrderedSegments(region));
      var ptrset = pointTransformSet;
      var lines = changes.Where(s => s.ShapeType == GeometricShapeType.Polyline).OfType<PolylineShape>().ToList();

      ISketchChangesApplicator applicator = ptrset.SketchChangesApplicator;

      bool sketchPartPrepared = false;

      // Each list collects the OriginalFeature of its transforms, and at the end only features
      // that were created and never failed are deleted.
      List<object> createdFeatures = new List<object>();

      List<object> failedFeatures = new List<object>();

      try
      {
        foreach (Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.PointBasedTransform transform in ptrset.Transforms)
        {
          // A line is affected when either end lies within 20 of the transform point by IsCloseTo,
          // e.g. a rectangle corner touches one horizontal and one vertical edge.
          var affectedLines = lines.Where(l => l.Points[0].IsCloseTo(transform.Point, 20) || l.Points[1].IsCloseTo(transform.Point, 20)).ToList();
          // Unsupported transform kinds are skipped without being counted as failed, and they
          // neither trigger the question nor prepare the part.
          if (transform is Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.FiletTransform && !ptrset.SketchChangesApplicator.SupportsAddFilet)
          {
            continue;
          }
          if (transform is Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.ChamferTransform && !ptrset.SketchChangesApplicator.SupportsAddChamfer)
          {
            continue;
          }

          if (affectedLines.Count == 2)
          {
            // candotransform is shared by ref, so the user is asked only at the first qualifying
            // transform; a refusal returns before preparation, so finally has nothing to finalize.
            if (!candotransform.HasValue)
            {
              candotransform = this.CanProceedWithTransform();
              if (false == candotransform)
              {
                return false;
              }
            }

            // The part and sketch are prepared once, and only after a transform qualifies, so a
            // region with no usable transform never opens an edit.
            if (!sketchPartPrepared)
            {
              if (!applicator.PrepareToEditSketchPart(ptrset.SketchPart))
              {
                this.errorHandlingService.LogWarning("Failed prepare part for sketch edit", Melnotro.Designer.Mechatronic.Contracts.LogEntry.LogType.Error);
                return false;
              }

              if (!applicator.BeforeApplyChanges(ptrset.SketchFeature, new List<SketchChange>()))
              {
                this.errorHandlingService.LogWarning("Failed prepare sketch for edit", Melnotro.Designer.Mechatronic.Contracts.LogEntry.LogType.Error);
                return false;
              }
              sketchPartPrepared = true;
            }

            if (transform is Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.FiletTransform filet)
            {
              // result becomes true once any fillet or chamfer is added, and later failures do not
              // reset it.
              if (applicator.AddFillet(filet, affectedLines[0].Clone() as PolylineShape, affectedLines[1].Clone() as PolylineShape))
              {
                result = true;
                createdFeatures.Add(filet.OriginalFeature);
              }
              else
              {
                failedFeatures.Add(filet.OriginalFeature);
                this.errorHandlingService.LogWarning("Failed to add sketch fillet " + filet.Name, Melnotro.Designer.Mechatronic.Contracts.LogEntry.LogType.Error);
              }
            }

            if ((transform is Melnotro.Designer.Mechatronic.Contracts.Design.Sketches.ChamferTransform chamfer))
            {
              if (applicator.AddChamfer(chamfer, affectedLines[0].Clone() as PolylineShape, affectedLines[1].Clone() as PolylineShape))
              {
                result = true;
                createdFeatures.Add(chamfer.OriginalFeature);
              }
              else
              {
                failedFeatures.Add(chamfer.OriginalFeature);
                this.errorHandlingService.LogWarning("Failed to add sketch chamfer " + chamfer.Name, Melnotro.Designer.Mechatronic.Contracts.LogEntry.LogType.Error);
              }
            }
          }
          else
          {
            // A transform touching zero, one or more than two lines is recorded as failed and
            // logged, not applied.
            failedFeatures.Add(transform.OriginalFeature);
            this.errorHandlingService.Logger.Warn($" {affectedLines.Count} lines are affected by transformation, 2 lines should be affected to apply it to sketch");
          }
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and swallowed, so the method returns whatever result was reached
        // before the throw.
        this.errorHandlingService.Logger.Warn(ex, "Failed to apply the changes due to " + ex.Message);
      }
      finally
      {
        if (sketchPartPrepared)
        {
          // Finalization is told to discard only when nothing was added; a mix of successes and
          // failures is kept.
          if (!applicator.AfterApplyChanges(ptrset.SketchFeature, new List<GeometricShape>(), !result))
          {
            this.errorHandlingService.Logger.Warn("Failed to finalize sketch edit");
          }

          // Created {A, B} with failed {B} deletes only A.
          var toCleanup = createdFeatures.Distinct().Except(failedFeatures).ToList();

          foreach (var f in toCleanup)
          {
            applicator.DeleteFeature(f);
          }

          if (!applicator.FinishPartEdit(ptrset.SketchPart))
          {
            this.errorHandlingService.Logger.Warn("Failed to finalize part edit");
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Tries the apply transformations as needed.
    /// </summary>
    /// <param name="designData">The design data.</param>
    /// <returns>
    /// false if processing not complete
    /// </returns>
    public bool TryApplyTransformationsAsNeeded(IDesignData designData)
    {
      bool result = false;
      // Having no transform sets means there is nothing to do, and that is reported as false.
      if (designData.PointTransformSets == null || !designData.PointTransformSets.Any())
      {
        return result;
      }

      bool? doTransform = null;

      // Designs with more than one region are not processed and also return false.
      if (MultiRegionUtilities.IsMultiRegion(designData))
      {
        return false;
      }

      {
        // Only the board outline and the first transform set are processed; any further sets are
        // not used here.
        result = this.ProcesRegion(designData.BoardOutline, designData.PointTransformSets.First(), ref doTransform);
      }

      return result;
    }
  }
}
