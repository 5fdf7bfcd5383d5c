using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentRemover;

/// <summary>
///     Описывает фабрику для создания единиичного инструмента <see cref="ISegmentsRemover" />.
/// </summary>
public interface ISegmentRemoverFactory
{
    /// <summary>
    ///     Создает новый экземпляр инструмента.
    /// </summary>
    /// <param name="target">целевой регион, для которого требуется создать удаление.</param>
    /// <returns>новый экземпляр инструмента <see cref="ISegmentsRemover" />.</returns>
    ISegmentsRemover NewSegmentRemover(RegionDocumentItem target);
}
