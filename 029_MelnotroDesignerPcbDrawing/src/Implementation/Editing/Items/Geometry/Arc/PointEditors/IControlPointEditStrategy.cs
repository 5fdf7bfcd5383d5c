using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;

/// <summary>
///     Описывает стратегию изменения линии дуги при перетаскивании управляющей точки.
/// </summary>
public interface IControlPointEditStrategy
{
    /// <summary>
    ///     Перемещает управляющую точка в указанную позицию.
    /// </summary>
    /// <param name="arc">целевая дуга для изменения.</param>
    /// <param name="point">позиция куда требуется перетащить управляющую точку.</param>
    void EditPoint(IArcFigure arc, Point point);
}
