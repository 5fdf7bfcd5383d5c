/*
 * Callbacks for the source side of a drag: CanStartDrag decides whether a drag may begin and
 * StartDrag begins it. Dropped, DragDropOperationFinished and DragCancelled report how the drag
 * ended.
 */
using System;
using System.Windows;

namespace Melnotro.Controls.Wpf.DragDropSupport;

public interface IDragSource
{
    void StartDrag(IDragInfo dragInfo);
    bool CanStartDrag(IDragInfo dragInfo);
    void Dropped(IDropInfo dropInfo);
    void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo);
    void DragCancelled();
    bool TryCatchOccurredException(Exception exception); // Return True, to mark the exception as handled.
}
