namespace DirectXHelper.BoardRendering;

/// <summary>
/// Collision guides are drawn into the stencil first, then drawing moves on to the screen.
/// </summary>
public enum DXWritingState
{
    /// <summary>
    /// В состояние Stencil мы рисуем только направляющие для столкновений
    /// </summary>
    ToStencil,

    /// <summary>
    /// В состояние Screen переходим уже рисовать на экран
    /// </summary>
    ToScreen
}
