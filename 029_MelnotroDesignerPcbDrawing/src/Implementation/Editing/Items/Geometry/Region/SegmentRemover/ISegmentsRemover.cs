namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentRemover;

/// <summary>
///     Описывает сущность, умеющую редактировать грани региона.
/// </summary>
public interface ISegmentsRemover
{
    /// <summary>
    ///     Удаляет последнюю точку в контуре региона.
    /// </summary>
    void RemoveLastSegment();
}
