namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc;

/// <summary>
///     Описывает константы для индексов управляющих точек дуги.
/// </summary>
public static class ArcControlPointConstants
{
    /// <summary>
    ///     Описывает индекс точки центра дуги.
    /// </summary>
    public const int CenterControlPointIndex = 0;

    /// <summary>
    ///     Описывает индекс первой конечной точки дуги.
    /// </summary>
    public const int Extreme1ControlPointIndex = 1;

    /// <summary>
    ///     Описывает индекс второй конечной точки дуги.
    /// </summary>
    public const int Extreme2ControlPointIndex = 2;

    /// <summary>
    ///     Описывает индекс точки середины дуги.
    /// </summary>
    public const int MiddleControlPointIndex = 3;
}
