namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

/// <summary>
///     Описывает сущность, умеющую создавать обратный контур.
/// </summary>
internal interface IInvertibleSegmentsCreator
{
    /// <summary>
    ///     Возвращает и устанавливает значение, обратного контура.
    /// </summary>
    bool Inverted { get; set; }
}
