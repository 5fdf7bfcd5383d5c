/*
 * Serves as the base for drawable harness geometry steps. Each subclass draws itself onto a
 * DrawingContextWrapper and computes its own bounds, which the base computes once and caches. Pen,
 * fill, fill pattern and snap designation settings are shared here. Dispose releases the fill
 * pattern bitmap and its source stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

public abstract class GeometryOperation : IDisposable
{
    /// <summary>
    /// Stays null until Bounds is first read. It is never cleared, so later changes to the subclass
    /// geometry do not change the reported bounds.
    /// </summary>
    private Rect? bounds = null;

    public GeometryOperation(GeometryOperationType type)
    {
        this.OperationType = type;
    }

    public abstract void ApplyToWrapper(DrawingContextWrapper wrapper);

    protected abstract Rect CalcBounds();
    
    public LineStyle Pen { get; set; }
    
    public FillStyle Fill { get; set; }
    public GeometryOperationType OperationType { get; private set; }
    
    public Rect Bounds
    {
        get
        {
            if (this.bounds == null)
            {
                bounds = CalcBounds();
            }

            return bounds.Value;
        }
    }
    
    public Bitmap FillPattern { get; set; }
    public Stream FillPatternOriginalStream { get; set; }
    public System.Windows.Size FillPatternSize { get; set; }
    public DrawingSnapDesignation SnapDesignation { get; set; }
    
    public virtual void Dispose()
    {
        this.FillPattern?.Dispose();
        this.FillPattern = null;
        
        this.FillPatternOriginalStream?.Dispose();
        this.FillPatternOriginalStream = null;
    }
}
