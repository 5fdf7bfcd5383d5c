/*
 * Read-only dispatch interface for a brush: a hidden brush type, start and end colors, from and to
 * coordinates, a pattern size, and a call that saves the pattern to a file. Its DispIds are not in
 * member order, which does not matter because calls are routed by DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryBrushInfo
{
    [DispId(526128)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetBrushType();

    [DispId(526096)]
    int GetColor();

    [DispId(526100)]
    int GetColorTo();

    [DispId(526119)]
    double GetFromX();

    [DispId(526110)]
    double GetFromY();

    [DispId(526085)]
    double GetToX();

    [DispId(526097)]
    double GetToY();

    [DispId(527938)]
    double GetPatternWidth();

    [DispId(527936)]
    double GetPatternHeight();

    [DispId(527937)]
    void SavePatternToFile(string argFileName);
}
