using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors;

/// <summary>
///     Описывает сущность, обладающую методами перетаскивания вершины региона.
/// </summary>
public interface IVertexEditor
{
    /// <summary>
    ///     Перемещает редактируемые грани в указанную позицию.
    /// </summary>
    /// <param name="point">новая позиция вершины.</param>
    void EditSegments(Point point);

    /// <summary>
    ///     Записывает изменения в объект.
    /// </summary>
    /// <param name="service">сервис, необходимый для изменения объекта.</param>
    /// <param name="region">регион для изменения.</param>
    void Commit(ICommandsService service, RegionDocumentItem region);

    /// <summary>
    ///     Отменяет редактирование.
    /// </summary>
    void Cancel();
}
