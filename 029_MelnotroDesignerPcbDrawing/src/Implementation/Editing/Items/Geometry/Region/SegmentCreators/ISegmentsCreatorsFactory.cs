using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

/// <summary>
///     Описывает сущность, создающую новые фабрики <see cref="ISegmentsCreator" />.
/// </summary>
public interface ISegmentsCreatorsFactory
{
    /// <summary>
    ///     Создает новые фабрики <see cref="ISegmentsCreator" /> для создания прямых сегментов.
    /// </summary>
    /// <param name="target">целевой регион, для которого будут созданы сегменты.</param>
    /// <returns>новый экземпляр фабрики <see cref="ISegmentsCreator" />.</returns>
    ISegmentsCreator NewStraightSegmentsCreator(RegionDocumentItem target);

    /// <summary>
    ///     Создает новые фабрики <see cref="ISegmentsCreator" /> для создания ортогональных сегментов.
    /// </summary>
    /// <param name="target">целевой регион, для которого будут созданы сегменты.</param>
    /// <returns>новый экземпляр фабрики <see cref="ISegmentsCreator" />.</returns>
    ISegmentsCreator NewOrthogonalSegmentsCreator(RegionDocumentItem target);

    /// <summary>
    ///     Создает новые фабрики <see cref="ISegmentsCreator" /> для создания сегментов, скошенных на 45 градусов.
    /// </summary>
    /// <param name="target">целевой регион, для которого будут созданы сегменты.</param>
    /// <returns>новый экземпляр фабрики <see cref="ISegmentsCreator" />.</returns>
    ISegmentsCreator NewCorner45SegmentsCreator(RegionDocumentItem target);

    /// <summary>
    ///     Создает новые фабрики <see cref="ISegmentsCreator" /> для создания угловых дуга следующий через одну.
    /// </summary>
    /// <param name="target">целевой регион, для которого будут созданы сегменты.</param>
    /// <returns>новый экземпляр фабрики <see cref="ISegmentsCreator" />.</returns>
    ISegmentsCreator NewOrthogonalArcSegmentsCreator(RegionDocumentItem target);

    /// <summary>
    ///     Создает новые фабрики <see cref="ISegmentsCreator" /> для создания скошенных дуг, следующий через одну.
    /// </summary>
    /// <param name="target">целевой регион, для которого будут созданы сегменты.</param>
    /// <returns>новый экземпляр фабрики <see cref="ISegmentsCreator" />.</returns>
    ISegmentsCreator NewCorner45ArcSegmentsCreator(RegionDocumentItem target);
}
