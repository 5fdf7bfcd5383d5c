/*
 * Late-bound read-only interface for output figures. The overall X/Y scale and print scale come
 * back as doubles, and the tile and min/max X/Y values as ints, each through its own DispId call.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentOutputValues
{
    [DispId(501591)]
    double GetOverallScaleX();

    [DispId(501593)]
    double GetOverallScaleY();

    [DispId(501595)]
    double GetPrintScale();

    [DispId(501597)]
    int GetTileX();

    [DispId(501599)]
    int GetTileY();

    [DispId(501601)]
    int GetMinX();

    [DispId(501603)]
    int GetMinY();

    [DispId(501605)]
    int GetMaxX();

    [DispId(501607)]
    int GetMaxY();
}
