/*
 * Adds polar geometry to a placement grid: angular and radial steps, minimum and maximum radius
 * and a start and end angle, all held as doubles. It also converts between integer board
 * coordinates and an angle and radius.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolarGrid : IPCB_PlacementGrid, IPCB_PlacementGuide
{
    [DispId(524360)]
    double GetProperty_AngularStep();

    [DispId(524361)]
    double GetProperty_RadialStep();

    [DispId(524362)]
    double GetProperty_MaxRadius();

    [DispId(524363)]
    double GetProperty_MinRadius();

    [DispId(524364)]
    double GetProperty_StartAngle();

    [DispId(524365)]
    double GetProperty_EndAngle();

    [DispId(524366)]
    void SetProperty_AngularStep(double argValue);

    [DispId(524367)]
    void SetProperty_RadialStep(double argValue);

    [DispId(524368)]
    void SetProperty_MaxRadius(double argValue);

    [DispId(524369)]
    void SetProperty_MinRadius(double argValue);

    [DispId(524370)]
    void SetProperty_StartAngle(double argValue);

    [DispId(524371)]
    void SetProperty_EndAngle(double argValue);

    /// <summary>
    /// CoordToAngle returns a double but CoordToRadius returns an int, and AngleRadiusToCoord takes
    /// that int radius back through its out X and Y, so a coordinate-to-polar-to-coordinate round
    /// trip passes through an integer radius.
    /// </summary>
    [DispId(524372)]
    double CoordToAngle(int argx, int argy);

    [DispId(524373)]
    int CoordToRadius(int argx, int argy);

    [DispId(524374)]
    void AngleRadiusToCoord(double argngle, int argRadius, out int argOutX, out int argOutY);
}
