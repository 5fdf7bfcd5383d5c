using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
namespace Melnotro.Controls.Wpf.DragDropSupport;

/// <summary>
/// Provides all information necessary to handle a drop operation.
/// </summary>
public interface IDropInfo
{
    /// <summary>
    /// Gets the dragged data.
    /// </summary>
    object? Data { get; }

    /// <summary>
    /// Gets the DragInfo instance associated with the drop operation.
    /// </summary>
    IDragInfo? DragInfo { get; }

    /// <summary>
    /// Gets the position where the drop happened, relative to <see cref="VisualTarget"/>.
    /// </summary>
    Point DropPosition { get; }

    /// <summary>
    /// Gets or sets the type of adorner that is used to show the drag target.
    /// </summary>
    Type? DropTargetAdorner { get; set; }

    /// <summary>
    /// Indicates which <see cref="DragDropEffects"/> will be applied.
    /// </summary>
    DragDropEffects Effects { get; set; }

    /// <summary>
    /// Gets the insert index.
    /// </summary>
    /// <seealso cref="UnfilteredInsertIndex"/>
    int InsertIndex { get; }

    /// <summary>
    /// Gets the insert index.
    /// </summary>
    /// <remarks>
    /// This property is used internally to move items properly.
    /// Different to <see cref="InsertIndex"/>, this property gives always the index in TargetCollection.
    /// The code that handles the actual drop operation, always uses this property,
    /// not <see cref="InsertIndex"/>.
    /// </remarks>
    int UnfilteredInsertIndex { get; }

    /// <summary>
    /// Gets the target collection.
    /// </summary>
    IEnumerable TargetCollection { get; }

    /// <summary>
    /// Gets the drop target item. This can be null when you're dragging into empty lists.
    /// </summary>
    object? TargetItem { get; }

    /// <summary>
    /// Gets the drop target group. This is the collection view group containing the drop target item.
    /// </summary>
    CollectionViewGroup? TargetGroup { get; }

    /// <summary>
    /// Gets the GUI element that is the drop target of the drag operation, and thus receives drag adorners.
    /// </summary>
    /// <remarks>
    /// This is a pretty low-level detail; most applications will want to use <see cref="TargetCollection"/> instead.
    /// However, this property is useful to extension authors that want to draw adorners on the target,
    /// for example to show a preview of how the drop will look.
    /// </remarks>
    UIElement? VisualTarget { get; }

    /// <summary>
    /// Gets the GUI element that represents the drop target item, so that extension authors have a means to
    /// find out e.g. how large the drop target item is.
    /// </summary>
    /// <remarks>
    /// This is a pretty low-level detail; most applications will want to use <see cref="TargetCollection"/> instead.
    /// However, this property is useful to extension authors that want to draw adorners on the target item,
    /// for example to show a preview of how the drop will look.
    /// </remarks>
    UIElement? VisualTargetItem { get; }

    /// <summary>
    /// Layout direction of VisualTarget's items, which decides whether before and after mean above
    /// and below or left and right of TargetItem.
    /// </summary>
    Orientation VisualTargetOrientation { get; }

    /// <summary>
    /// Lets handlers read horizontal positions correctly when VisualTarget lays out right to left,
    /// where the visual start is on the right side.
    /// </summary>
    FlowDirection VisualTargetFlowDirection { get; }

    /// <summary>
    /// Gets or sets the DestinationText property from the associated DataObject. You can use it to set a text that
    /// is displayed by the shell during a drag operation (e.g. "Move to [DestinationText]"). Another good value is
    /// the target directory. Note that when you're using the drag handler to perform drop actions, the drag handler
    /// gets only one chance to set this text. In those cases, you want to set this value in IDropTarget.DragOver.
    /// </summary>
    string? DestinationText { get; set; }

    /// <summary>
    /// Gets or sets the EffectText property to emulate explorer's drag and drop effect texts.
    /// This can be one of "Copy to", "Move to", "Link to" or "This location does not allow you to copy this file".
    /// Set this property to null to remove the effect text. If you do not set this property, a value is supplied automatically.
    /// </summary>
    string? EffectText { get; set; }

    /// <summary>
    /// A flags value, so TargetItemCenter can combine with BeforeTargetItem or AfterTargetItem,
    /// e.g. 4|2 = 6. Test it with HasFlag rather than equality, or combined positions will be
    /// missed.
    /// </summary>
    RelativeInsertPosition InsertPosition { get; }

    /// <summary>
    /// Flags set of modifier keys and mouse buttons held at this point; handlers can use it to
    /// choose Effects, e.g. Copy while ControlKey is held instead of Move.
    /// </summary>
    DragDropKeyStates KeyStates { get; }

    /// <summary>
    /// Settable so the drop handler can report whether it handled this drop.
    /// </summary>
    bool NotHandled { get; set; }


    /// <summary>
    /// Gets whether the source of the drag operation and the drop target have the same DragDrop context.
    /// </summary>
    bool IsSameDragDropContextAsSource { get; }
}
