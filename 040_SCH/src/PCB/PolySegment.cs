/*
 * Holds one polygon segment record, a TPolySegmentType kind with integer Vx, Vy, Cx, Cy and Radius
 * and double Angle1 and Angle2, behind IPolySegment. The pad template and polygonal shape helpers
 * build these around untyped segment results and pass them back as IPolySegment when setting or
 * adding segments.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class PolySegment : IPolySegment
{
    private SPolySegment data;

    public PolySegment()
    {
    }

    public PolySegment(SPolySegment argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// All eight members are copied regardless of Kind; no field is skipped or derived. A null
    /// source returns early with every member at its default, which is what the helpers hand back
    /// for a missing segment.
    /// </summary>
    public PolySegment(IPolySegment argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.Kind = argVal.GetKind();
        data.Vx = argVal.GetVx();
        data.Vy = argVal.GetVy();
        data.Cx = argVal.GetCx();
        data.Cy = argVal.GetCy();
        data.Radius = argVal.GetRadius();
        data.Angle1 = argVal.GetAngle1();
        data.Angle2 = argVal.GetAngle2();
    }

    public SPolySegment Data
    {
        get => data;
        set => data = value;
    }

    public TPolySegmentType Kind
    {
        get => data.Kind;
        set => data.Kind = value;
    }

    public int Vx
    {
        get => data.Vx;
        set => data.Vx = value;
    }

    public int Vy
    {
        get => data.Vy;
        set => data.Vy = value;
    }

    public int Cx
    {
        get => data.Cx;
        set => data.Cx = value;
    }

    public int Cy
    {
        get => data.Cy;
        set => data.Cy = value;
    }

    public int Radius
    {
        get => data.Radius;
        set => data.Radius = value;
    }

    /// <summary>
    /// The angles are the only double members; every other coordinate here is an int.
    /// </summary>
    public double Angle1
    {
        get => data.Angle1;
        set => data.Angle1 = value;
    }

    public double Angle2
    {
        get => data.Angle2;
        set => data.Angle2 = value;
    }

    public TPolySegmentType GetKind()
    {
        return data.Kind;
    }

    public int GetVx()
    {
        return data.Vx;
    }

    public int GetVy()
    {
        return data.Vy;
    }

    public int GetCx()
    {
        return data.Cx;
    }

    public int GetCy()
    {
        return data.Cy;
    }

    public int GetRadius()
    {
        return data.Radius;
    }

    public double GetAngle1()
    {
        return data.Angle1;
    }

    public double GetAngle2()
    {
        return data.Angle2;
    }
}
