/*
 * Adds a Z coordinate to the same pattern as CoordPoint: a private record, a constructor per
 * source kind, and paired properties and Get methods over the same fields, exposed to COM only
 * through ICoordPoint3D.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class CoordPoint3D : ICoordPoint3D
{
    private SCoordPoint3D data;

    public CoordPoint3D()
    {
    }

    public CoordPoint3D(SCoordPoint3D argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// Copies X, Y and Z through the interface getters; a null source leaves data at its default.
    /// </summary>
    public CoordPoint3D(ICoordPoint3D argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.X = argVal.GetX();
        data.Y = argVal.GetY();
        data.Z = argVal.GetZ();
    }

    public SCoordPoint3D Data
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

    public int Z
    {
        get => data.Z;
        set => data.Z = value;
    }

    public int GetX()
    {
        return data.X;
    }

    public int GetY()
    {
        return data.Y;
    }

    public int GetZ()
    {
        return data.Z;
    }
}
