using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

/// <summary>
///     Описывает сущность, создающую <see cref="IEdgeEditor" />.
/// </summary>
public interface IEdgeEditorsFactory
{
    /// <summary>
    ///     Создает новый редактор для перетаскивания линии.
    /// </summary>
    /// <param name="previousSegment">сегмент, предшествующий целевому.</param>
    /// <param name="targetSegment">целевой сегмент для перетаскивания.</param>
    /// <param name="nextSegment">сегмент, следующий за целевым.</param>
    /// <param name="secondSegment">сегмент, следующий за целевым через один сегмент.</param>
    /// <returns>новый экземпляр редактора.</returns>
    IEdgeEditor
        NewLineMoveEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment, DrawingPolySegment nextSegment, DrawingPolySegment secondSegment);

    /// <summary>
    ///     Создает новый редактор для перетаскивания арки.
    /// </summary>
    /// <param name="previousSegment">сегмент, предшествующий целевому.</param>
    /// <param name="targetSegment">целевой сегмент для перетаскивания.</param>
    /// <param name="nextSegment">сегмент, следующий за целевым.</param>
    /// <param name="secondSegment">сегмент, следующий за целевым через один сегмент.</param>
    /// <returns>новый экземпляр редактора.</returns>
    IEdgeEditor
        NewArcMoveEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment, DrawingPolySegment nextSegment, DrawingPolySegment secondSegment);

    /// <summary>
    ///     Создает новый редактор для перемещения линии к выделенной вершине.
    /// </summary>
    /// <param name="region">целевой регион.</param>
    /// <param name="targetSegment">целевой сегмент для перетаскивания.</param>
    /// <returns>новый экземпляр редактора.</returns>
    IEdgeEditor NewLineToVertexEdgeEditor(RegionDocumentItem region, DrawingPolySegment targetSegment);

    /// <summary>
    ///     Создает новый редактор для перемещения линии к дуге.
    /// </summary>
    /// <param name="targetSegment">целевой сегмент для перетаскивания.</param>
    /// <param name="secondSegment">сегмент, следующий за целевым через один сегмент.</param>
    /// <returns>новый экземпляр редактора.</returns>
    IEdgeEditor NewLineToArcEdgeEditor(DrawingPolySegment targetSegment, DrawingPolySegment secondSegment);
}
