using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

/// <summary>
///     Описывает сущность, умеющую добавлять новые точки к контуру региона.
/// </summary>
public interface ISegmentsCreator
{
    /// <summary>
    ///     Запускает добавление новых сегментов.
    /// </summary>
    /// <param name="point">позиция нового положения контура.</param>
    void BeginAddSegments(Point point);

    /// <summary>
    ///     Добавляет новые сегменты в контур.
    /// </summary>
    /// <param name="point">позиция нового положения контура.</param>
    void EditSegments(Point point);

    /// <summary>
    ///     Подтверждает создание нового региона.
    /// </summary>
    void Confirm();

    /// <summary>
    ///     Отменяет создание нового региона.
    /// </summary>
    void Cancel();
}
