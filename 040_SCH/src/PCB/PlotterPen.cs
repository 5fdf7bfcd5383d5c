/*
 * Holds a pen record of two integers, Speed and Thickness, exposed to COM through IPlotterPen in
 * the same pattern as the coordinate wrappers.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class PlotterPen : IPlotterPen
{
    private SPlotterPen data;

    public PlotterPen()
    {
    }

    public PlotterPen(SPlotterPen argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// Copies both values through the interface getters; a null source leaves them at their
    /// default.
    /// </summary>
    public PlotterPen(IPlotterPen argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.Speed = argVal.GetSpeed();
        data.Thickness = argVal.GetThickness();
    }
    
    public SPlotterPen Data
    {
        get => data;
        set => data = value;
    }

    public int Speed
    {
        get => data.Speed;
        set => data.Speed = value;
    }

    public int Thickness
    {
        get => data.Thickness;
        set => data.Thickness = value;
    }

    public int GetSpeed()
    {
        return data.Speed;
    }

    public int GetThickness()
    {
        return data.Thickness;
    }
}
