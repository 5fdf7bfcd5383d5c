/*
 * Exposes a host form's caption, position and size as getter and setter pairs, plus a modal show
 * that returns an int, all invoked over IDispatch.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ICustomForm
{
    /// <summary>
    /// DispIds run from 3651 to 3661 in declaration order; changing one would bind the call to a
    /// different host member or fail.
    /// </summary>
    [DispId(3651)]
    string GetCaption();

    [DispId(3652)]
    void SetCaption(string argValue);

    [DispId(3653)]
    int GetLeft();

    [DispId(3654)]
    void SetLeft(int argValue);

    [DispId(3655)]
    int GetTop();

    [DispId(3656)]
    void SetTop(int argValue);

    [DispId(3657)]
    int GetWidth();

    [DispId(3658)]
    void SetWidth(int argValue);

    [DispId(3659)]
    int GetHeight();

    [DispId(3660)]
    void SetHeight(int argValue);

    [DispId(3661)]
    int ShowModal();
}
