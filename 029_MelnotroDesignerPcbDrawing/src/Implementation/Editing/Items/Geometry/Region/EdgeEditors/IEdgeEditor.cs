using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

/// <summary>
///     Описывает сущность, обладающую методами перетаскивания ребер региона.
/// </summary>
public interface IEdgeEditor
{
    /// <summary>
    ///     Перемещает редактируемые грани в указанную позицию.
    /// </summary>
    /// <param name="cursorPoint">новая позиция грани.</param>
    void EditSegments(Point cursorPoint);

    /// <summary>
    ///     Отменяет редактирование.
    /// </summary>
    void Cancel();

    /// <summary>
    ///     Записывает изменения в объект.
    /// </summary>
    /// <param name="service">сервис, необходимый для изменения объекта.</param>
    /// <param name="region">регион для изменения.</param>
    void Commit(ICommandsService service, RegionDocumentItem region);
}
