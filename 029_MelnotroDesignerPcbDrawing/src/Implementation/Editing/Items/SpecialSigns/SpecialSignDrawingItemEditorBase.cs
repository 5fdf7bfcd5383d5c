using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.ComponentModel.Composition;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns;

/// <summary>
/// Base for special sign handlers: holds the placing mode and the services used to place a sign
/// freely, on an anchor, or by its frame.
/// </summary>
internal abstract class SpecialSignDrawingItemEditorBase<T> : CustomEditingModeHandler where T : DrawingDocumentItem, ISpecialSingLocation
{
    /// <inheritdoc/>
    public override bool NeedsMouseCapture => false;
    protected T SpecialSign => Item as T;

    #region Properties

    /// <summary>
    /// Sets the anchored placing mode.
    /// </summary>
    protected ControlPointPlacingMode PlacingMode { get; set; }

    /// <summary>
    /// Filled by MEF composition; null until the handler has been composed.
    /// </summary>
    [Import]
    protected IPrimitiveDefaultsService PrimitiveDefaultsService { get; set; }

    [Import]
    protected ISnapAnchorService SnappingService { get; set; }

    #endregion Properties

    /// <summary>
    /// Moves the editable item to pointOnPage for ControlPointPlacingMode.PlaceFrame.
    /// Override to customize moving a Frame in your SpecialSign.
    /// </summary>
    protected virtual void SetFrameOffset(Point pointOnPage, DrawingHitTestResult hitTestResult)
        => this.SpecialSign.FrameShift = pointOnPage - GetLocationPoint(hitTestResult.PageRenderer);

    /// <summary>
    /// Moves the item to pointOnPage. Override to customize moving a PlacingMoveFreePoint.
    /// </summary>
    protected virtual void EditAsFreePoint(Point pointOnPage, DrawingHitTestResult hitTestResult)
    {
        this.SpecialSign.FreePoint = pointOnPage;
        this.SpecialSign.TargetAnchor = null;
        // Passing null clears any snap highlight left from an earlier anchored position.
        this.SnapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, null);
    }

    /// <summary>
    /// Returns the anchor mid-point if possible. FreePoint otherwise.
    /// </summary>
    protected Point GetLocationPoint(IDrawingPageRenderer pageRenderer)
        => this.SpecialSign.TargetAnchor is not null
            ? SnappingService.GetAnchorMiddlePointOnPage(this.SpecialSign.TargetAnchor, pageRenderer)
            : this.SpecialSign.FreePoint;

    /// <summary>
    /// Called on each move with the snap and hit-test results for the cursor.
    /// </summary>
    protected abstract void EditTarget(ISnapManagerPositionResult snapResult, DrawingHitTestResult hitTestResult);

    /// <summary>
    /// Tries to lock the Item to an anchor if possible.
    /// </summary>
    protected abstract bool TryEditAsAnchoredItem(Point pointOnPage, ISnapManagerPositionResult snapResult);
}

/// <summary>
/// Struct for saving and restoring the special sign location.
/// </summary>
public struct SpecialSignLocationState
{
    /// <summary>
    /// Null when the struct is default-constructed; commit and cancel then do nothing.
    /// </summary>
    private readonly ISpecialSingLocation specialSignLocation;
    private readonly Point oldFreePoint;
    private readonly SnapAnchor oldTargetAnchor;
    private readonly Vector oldFrameShift;

    public SpecialSignLocationState(ISpecialSingLocation specialSignLocation)
    {
        this.specialSignLocation = specialSignLocation;
        oldFrameShift = specialSignLocation.FrameShift;
        oldFreePoint = specialSignLocation.FreePoint;
        // The anchor is cloned so edits to the live anchor while dragging do not change the saved
        // copy.
        oldTargetAnchor = specialSignLocation.TargetAnchor?.Clone();
    }

    public Point OldFreePoint => oldFreePoint;

    /// <summary>
    /// Commits the state changes in a commands-cluster. Assumes that some items
    /// (like the properties of the sign item, express the latest state).
    /// </summary>
    public void CommitState(ICommandsService commandService)
    {
        if (specialSignLocation is null)
            return;

        // All changed properties go into one transaction so a single undo reverts the whole edit.
        // The finally block commits it even when a command throws.
        commandService.BeginMultiCommandTransaction();
        try
        {
            if (specialSignLocation.FreePoint != oldFreePoint)
                ExecutePropertyChangedCommand(commandService, (t, v) => t.FreePoint = v, oldFreePoint, specialSignLocation.FreePoint);

            // A null live anchor always counts as changed here, even when the saved anchor is also
            // null.
            if (specialSignLocation.TargetAnchor?.Equals(oldTargetAnchor) != true)
                ExecutePropertyChangedCommand(commandService, (t, v) => t.TargetAnchor = v, oldTargetAnchor, specialSignLocation.TargetAnchor);

            if (specialSignLocation.FrameShift != oldFrameShift)
                ExecutePropertyChangedCommand(commandService, (t, v) => t.FrameShift = v, oldFrameShift, specialSignLocation.FrameShift);
        }
        finally
        {
            commandService.CommitMultiCommandTransaction();
        }
    }

    /// <summary>
    /// Reverts the state back to the original coordinates.
    /// </summary>
    public void CancelState()
    {
        if (specialSignLocation is null)
            return;

        specialSignLocation.FreePoint = oldFreePoint;
        specialSignLocation.TargetAnchor = oldTargetAnchor;
        specialSignLocation.FrameShift = oldFrameShift;
    }

    private void ExecutePropertyChangedCommand<T>(ICommandsService commandService, Action<ISpecialSingLocation, T> propertySetter, T oldValue, T value)
        => commandService.Execute(new Commands.SpecialSigns.PropertyChangeExtendedCommand<ISpecialSingLocation, T>(specialSignLocation, specialSignLocation.Document, propertySetter, oldValue, value, OnPropertyFailedToSetup));

    /// <summary>
    /// Failures to set a property are ignored on purpose, so one failed command does not stop the
    /// rest.
    /// </summary>
    private static void OnPropertyFailedToSetup(Exception e) { }
}
