/*
 * Base class for editing mode handlers that work for a DrawingItemEditorBase. Init must run first:
 * it sets Editor and fills the [Import] services. Most helpers and properties forward to Editor,
 * so they throw NullReferenceException before Init. The virtual input and parameter hooks do
 * nothing or return false by default, and subclasses override the ones they need. Helpers map keys
 * to rotation or mirroring and query or highlight snaps.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing;

public abstract class CustomEditingModeHandler
{
    /// <summary>
    /// The angle of one rotation step, in degrees.
    /// </summary>
    private const double DefaultRotateAngle = 90.0;

    public virtual bool NeedsMouseCapture { get; set; } = true;

    /// <summary>
    /// Null until Init is called; every forwarding member below depends on it.
    /// </summary>
    protected DrawingItemEditorBase Editor { get; private set; }

    protected ISnapManager SnapManager => Editor.SnapManager;
    protected bool HasCreationStarted => Editor.HasCreationStarted;
    protected DrawingItemEditingData EditingData => Editor.EditingData;
    protected DrawingDocumentItem Item => Editor.Item;
    
    protected bool SnappedMoving => Editor.SnappedMoving;

    protected bool IsHarness => Editor.IsHarness;

    /// <summary>
    /// Returns a rotation by angle degrees about center rather than the origin.
    /// </summary>
    protected static Transform RotateTransform(double angle, Point center)
    {
        return new RotateTransform(angle, center.X, center.Y);
    }

    protected static Transform ScaleTransform(double scaleX, double scaleY, Point center)
    {
        var scaleTransform = new ScaleTransform
        {
            ScaleX = scaleX,
            ScaleY = scaleY,
            CenterX = center.X,
            CenterY = center.Y
        };

        return scaleTransform;
    }

    /// <summary>
    /// These fields stay null until Init calls SatisfyImportsOnce.
    /// </summary>
    [Import]
    private IPrimitiveAlignmentService primitiveAlignmentService;
    [Import]
    private IGridSnappingSevice gridSnappingSeviceInternal;
    [Import]
    private ICommandsService commandsService;
    [Import]
    private ISnapHighlightingService snapHighlightingService;

    protected IPrimitiveAlignmentService PrimitiveAlignmentService => primitiveAlignmentService;

    protected IGridSnappingSevice GridSnappingSevice => gridSnappingSeviceInternal;
    protected ICommandsService CommandsService => commandsService;
    protected ISnapHighlightingService SnapHighlightingService => snapHighlightingService;

    private IComponentCompositionService componentCompositionService;

    protected IComponentCompositionService ComponentCompositionService => componentCompositionService;

    /// <summary>
    /// The base version ignores parameters and returns the editor's filters.
    /// </summary>
    protected virtual ISnapFilters GetMovingSnapFilters(object parameters = null) => Editor.MovingSnapFilters;

    protected void SetItemProperty(string name, object value)
    {
        Editor.SetItemProperty(name, value);
    }
    
    protected void ApplyNewItemProperties()
    {
        Editor.ApplyNewItemProperties();
    }

    protected void RestoreOriginalPropValues()
    {
        Editor.RestoreOriginalPropValues();
    }
    
    protected T GetOriginalPropValue<T>(string name)
    {
        return Editor.GetOriginalPropValue<T>(name);
    }

    protected T GetNewPropValue<T>(string name)
    {
        return Editor.GetNewPropValue<T>(name);
    }
    
    protected void ClearPropChangesData()
    {
        Editor.ClearPropChangesData();
    }
    
    /// <summary>
    /// Editor is assigned before imports are satisfied, so it is already set while the [Import]
    /// fields are being filled.
    /// </summary>
    public void Init(DrawingItemEditorBase editor, IComponentCompositionService componentCompositionService)
    {
        Editor = editor;
        this.componentCompositionService = componentCompositionService;
        componentCompositionService.SatisfyImportsOnce(this);
    }

    protected void BeginCursor()
    {
        Editor.BeginCursor();
    }
    
    protected void EndCursor()
    {
        Editor.EndCursor();
    }
    
    public virtual bool CanStartEditing(DrawingItemEditingData data) => true;

    public virtual bool OnBeginEditImpl() => true;

    public virtual void OnEndEditImpl(bool cancel)
    {
    }

    /// <summary>
    /// The input hooks return false by default; CommentsThreadCreationHandler returns true from the
    /// ones it overrides.
    /// </summary>
    public virtual bool OnLeftMouseButtonDown(Point cursorLocationInWindow) => false;

    public virtual bool OnRightMouseButtonDown(Point cursorLocationInWindow) => false;

    public virtual bool OnMouseMove(Point cursorLocationInWindow) => false;
    
    public virtual bool OnLeftMouseButtonUp(Point cursorLocationInWindow) => false;

    public virtual bool OnMouseWheel(int delta, Point cursorLocationInWindow) => false;

    public virtual bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow) => false;

    public virtual bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow) => false;

    /// <summary>
    /// Only X changes; for example, an item at (5,8) with xpos 12 moves to (12,8).
    /// </summary>
    public virtual void ApplyXPosParameter(double xpos)
    {
        Editor.Item.Location = new Point(xpos, Editor.Item.Location.Y);
    }
    
    public virtual void ApplyYPosParameter(double ypos)
    {
        Editor.Item.Location = new Point(Editor.Item.Location.X, ypos);
    }

    public virtual void ApplyCustomParameter(DrawingItemEditorBase.EditingParameter parameter)
    {
    }

    public virtual void FinalizeApplyingParameters()
    {
    }

    /// <summary>
    /// Space rotates by +90 degrees, and Shift+Space by −90. The modifiers must be exactly Shift,
    /// so Ctrl+Shift+Space rotates by +90.
    /// </summary>
    protected bool CheckRotateKeys(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        if (key == Key.Space) // Rotate 90
        {
            var angle = DefaultRotateAngle;

            if (modifiers == Keys.Shift)
                angle = -angle;

            return TryRotateItem(angle);
        }

        return false;
    }

    /// <summary>
    /// X calls TryMirrorItem(true) and Y calls it with false. The base TryMirrorItem returns false,
    /// so without an override neither key is handled.
    /// </summary>
    protected bool CheckMirrorKeys(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        return (key == Key.X || key == Key.Y) && TryMirrorItem(key == Key.X);
    }

    /// <summary>
    /// Uses reflection to find a public Rotation property of type OrthogonalRotation. It converts
    /// that value to a view angle, adds the angle, and maps the result back with
    /// GetOrthogonalRotation. The new value is applied through Editor.SetItemProperty rather than
    /// set directly. Items without such a property return false.
    /// </summary>
    public virtual bool TryRotateItem(double angle)
    {
        var rotationProp = Item.GetType().GetProperty("Rotation");

        if (rotationProp?.PropertyType == typeof(OrthogonalRotation))
        {
            var viewRotationValue = RotationHelper.GetViewRotationValue((OrthogonalRotation)rotationProp.GetValue(Item));
            var rot = RotationHelper.GetOrthogonalRotation(viewRotationValue + angle);

            Editor.SetItemProperty(rotationProp.Name, rot);

            return true;
        }

        return false;        
    }
    
    protected ISnapManagerPositionResult GetSnapResults(Point cursorLocationInWindow)
    {
        return SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), 
            DrawingHitTestOptions.None, GetMovingSnapFilters());
    }
    
    /// <summary>
    /// Highlights the snap primitive only when the extended result is a DrawingSnapPrimitive;
    /// otherwise it passes null.
    /// </summary>
    protected void HiglightSnaps(ISnapManagerPositionResult snapManagerResult)
    {
        var snapPrimitive = snapManagerResult.SnapProviderResult?.ExtendedResult as DrawingSnapPrimitive;
        SnapHighlightingService.HighlightSnaps(EditingData.UI.Editing, snapManagerResult.HitTestResult.Page, snapPrimitive != null ? new[] { snapPrimitive } : null);
    }

    public virtual bool TryMirrorItem(bool directionX)
    {
        return false;
    }

    /// <summary>
    /// Does nothing by default; subclasses that support moving override it.
    /// </summary>
    public virtual void MoveItemTo(Vector offset)
    {
    }
}
