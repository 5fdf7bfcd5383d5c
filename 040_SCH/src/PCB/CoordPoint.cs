/*
 * Holds an integer X and Y record and exposes it through ICoordPoint; with
 * ClassInterfaceType.None, COM clients reach it only through that interface. CoordRect uses it to
 * convert points in both directions.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class CoordPoint : ICoordPoint
{
    private SCoordPoint data;

    public CoordPoint()
    {
    }

    public CoordPoint(SCoordPoint argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// A null source returns early, leaving data at its default.
    /// </summary>
    public CoordPoint(ICoordPoint argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.X = argVal.GetX();
        data.Y = argVal.GetY();
    }

    public SCoordPoint Data
    {
        get => data;
        set => data = value;
    }

    public int X
    {
        get => data.X;
        set => data.X = value;
    }

    public int Y
    {
        get => data.Y;
        set => data.Y = value;
    }

    public int GetX()
    {
        return data.X;
    }

    public int GetY()
    {
        return data.Y;
    }
}
