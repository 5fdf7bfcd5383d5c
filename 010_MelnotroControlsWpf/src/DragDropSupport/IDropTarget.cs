/*
 * Drop-side callbacks: DragOver while the drag hovers over the target and Drop when it is
 * released, both given the drop details.
 */
namespace Melnotro.Controls.Wpf.DragDropSupport;

public interface IDropTarget
{
    void DragOver(IDropInfo dropInfo);

    void Drop(IDropInfo dropInfo);
}
