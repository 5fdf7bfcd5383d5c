/*
 * Pairs each direction with a bool check and a void move. The moves return nothing, so through
 * this interface a caller learns whether a step is possible only from the matching Can method.
 */
namespace EDP;

/// <summary>
/// Общий интерфейс навигации по истории переходов.
/// </summary>
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface INavigationHistory
{
    [global::System.Runtime.InteropServices.DispId(500597)]
    bool CanMoveBackward();

    [global::System.Runtime.InteropServices.DispId(500598)]
    bool CanMoveForward();

    [global::System.Runtime.InteropServices.DispId(500599)]
    void MoveBackward();

    [global::System.Runtime.InteropServices.DispId(500600)]
    void MoveForward();
}
