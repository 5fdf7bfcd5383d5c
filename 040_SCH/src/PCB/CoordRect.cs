/*
 * Holds a rectangle record of twelve integer fields and four points and exposes it through
 * ICoordRect. The copy constructor pulls each field from any ICoordRect and turns point getters
 * back into records through CoordPoint, while the point Get methods go the other way and wrap a
 * stored record in a new CoordPoint. IPCB_PolygonalShapeHelper.BoundingRectangle relies on that
 * constructor to turn whatever rectangle the shape returns into a CoordRect.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class CoordRect : ICoordRect
{
    /// <summary>
    /// Each property and Get method here touches only the member of the same name; this class
    /// computes none of them from the others.
    /// </summary>
    private SCoordRect data;

    public CoordRect()
    {
    }

    public CoordRect(SCoordRect argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// A null source returns early and leaves every field at its default. Otherwise the order of
    /// the sixteen copies does not matter, since each reads one getter and writes one member.
    /// </summary>
    public CoordRect(ICoordRect argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.Left = argVal.GetLeft();
        data.Bottom = argVal.GetBottom();
        data.Right = argVal.GetRight();
        data.Top = argVal.GetTop();
        data.X1 = argVal.GetX1();
        data.Y1 = argVal.GetY1();
        data.X2 = argVal.GetX2();
        data.Y2 = argVal.GetY2();
        data.Lx = argVal.GetLx();
        data.Ly = argVal.GetLy();
        data.Hx = argVal.GetHx();
        data.Hy = argVal.GetHy();
        // A null point from the source passes through CoordPoint's null check, so that point stays
        // at its default instead of throwing.
        data.Location1 = new CoordPoint(argVal.GetLocation1()).Data;
        data.Location2 = new CoordPoint(argVal.GetLocation2()).Data;
        data.BottomLeft = new CoordPoint(argVal.GetBottomLeft()).Data;
        data.TopRight = new CoordPoint(argVal.GetTopRight()).Data;
    }

    public SCoordRect Data
    {
        get => data;
        set => data = value;
    }

    public int Left
    {
        get => data.Left;
        set => data.Left = value;
    }

    public int Bottom
    {
        get => data.Bottom;
        set => data.Bottom = value;
    }

    public int Right
    {
        get => data.Right;
        set => data.Right = value;
    }

    public int Top
    {
        get => data.Top;
        set => data.Top = value;
    }

    public int X1
    {
        get => data.X1;
        set => data.X1 = value;
    }

    public int Y1
    {
        get => data.Y1;
        set => data.Y1 = value;
    }

    public int X2
    {
        get => data.X2;
        set => data.X2 = value;
    }

    public int Y2
    {
        get => data.Y2;
        set => data.Y2 = value;
    }

    public int Lx
    {
        get => data.Lx;
        set => data.Lx = value;
    }

    public int Ly
    {
        get => data.Ly;
        set => data.Ly = value;
    }

    public int Hx
    {
        get => data.Hx;
        set => data.Hx = value;
    }

    public int Hy
    {
        get => data.Hy;
        set => data.Hy = value;
    }

    public SCoordPoint Location1
    {
        get => data.Location1;
        set => data.Location1 = value;
    }

    public SCoordPoint Location2
    {
        get => data.Location2;
        set => data.Location2 = value;
    }

    public SCoordPoint BottomLeft
    {
        get => data.BottomLeft;
        set => data.BottomLeft = value;
    }

    public SCoordPoint TopRight
    {
        get => data.TopRight;
        set => data.TopRight = value;
    }

    public int GetLeft()
    {
        return data.Left;
    }

    public int GetBottom()
    {
        return data.Bottom;
    }

    public int GetRight()
    {
        return data.Right;
    }

    public int GetTop()
    {
        return data.Top;
    }

    public int GetX1()
    {
        return data.X1;
    }

    public int GetY1()
    {
        return data.Y1;
    }

    public int GetX2()
    {
        return data.X2;
    }

    public int GetY2()
    {
        return data.Y2;
    }

    public int GetLx()
    {
        return data.Lx;
    }

    public int GetLy()
    {
        return data.Ly;
    }

    public int GetHx()
    {
        return data.Hx;
    }

    public int GetHy()
    {
        return data.Hy;
    }

    /// <summary>
    /// Each call builds a fresh CoordPoint around the stored record, so two calls return two
    /// distinct objects.
    /// </summary>
    public ICoordPoint GetLocation1()
    {
        return new CoordPoint(data.Location1);
    }

    public ICoordPoint GetLocation2()
    {
        return new CoordPoint(data.Location2);
    }

    public ICoordPoint GetBottomLeft()
    {
        return new CoordPoint(data.BottomLeft);
    }

    public ICoordPoint GetTopRight()
    {
        return new CoordPoint(data.TopRight);
    }
}
