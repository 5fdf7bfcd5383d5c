/*
 * Draws the tick marks of a tick bar itself. It measures the usable length along the bar after
 * ReservedSpace, maps each value to a pixel offset through a linear scale, and draws lines for the
 * explicit Ticks or, if there are none, for each TickFrequency step. Placement picks a vertical or
 * a horizontal branch, and the two follow the same steps; IsDirectionReversed flips the mapping.
 * In the horizontal branch, a tick that falls on CurrentValue is left out when
 * UndefinedValueService reports the value as defined. Triangles mark SelectionStart and
 * SelectionEnd, and pixel-snapping guidelines are collected along the way and set on the visual at
 * the end.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf;

/// <summary>
/// A TickBar whose OnRender does not call the base drawing. It reads the inherited Minimum,
/// Maximum, Ticks, TickFrequency, Placement, ReservedSpace and selection properties.
/// </summary>
public class CustomTickBar : TickBar
{
    /// <summary>
    /// When true, lines are drawn at both ends of the bar. The frequency loop never draws Minimum
    /// or Maximum, so without this flag the ends of the bar stay bare.
    /// </summary>
    public static readonly DependencyProperty ShowMinAndMaxTicksProperty = DependencyProperty.Register("ShowMinAndMaxTicks", typeof(bool), typeof(CustomTickBar), new PropertyMetadata(false));
    /// <summary>
    /// Value that ticks are compared against, so that the tick under it can be hidden; only the
    /// horizontal branch reads it.
    /// </summary>
    public static readonly DependencyProperty CurrentValueProperty = DependencyProperty.Register("CurrentValue", typeof(double), typeof(CustomTickBar), new PropertyMetadata(0D));

    public double CurrentValue
    {
        get { return (double)GetValue(CurrentValueProperty); }
        set { SetValue(CurrentValueProperty, value); }
    }

    public bool ShowMinAndMaxTicks
    {
        get { return (bool)GetValue(ShowMinAndMaxTicksProperty); }
        set { SetValue(ShowMinAndMaxTicksProperty, value); }
    }

    protected override void OnRender(DrawingContext dc)
    {
        // Works on a copy of the actual size. One axis is shortened by ReservedSpace below, while
        // ActualWidth and ActualHeight stay intact for the final guidelines.
        Size size = new Size(ActualWidth, ActualHeight);
        var range = Maximum - Minimum;

        // delta is the signed length of a tick across the bar. scale converts value units to
        // pixels along the bar and is negative when values grow upward. syncro sets which way the
        // selection triangles lean.
        double delta = 0;
        double deltaEntireSegment = 0;
        double scale = 1.0,
               syncro = 1.0;

        Point startPoint = new Point(0, 0), endPoint = new Point(0, 0);

        // Half of the reserved space is kept at each end, so the value axis starts and ends inset
        // by that amount.
        var halfTickBarReservedSpace = ReservedSpace * 0.5;

        switch (Placement)
        {
            case TickBarPlacement.Top:
                // If the reserved space does not fit, nothing is drawn and the snapping guidelines
                // are left as they were.
                if (ReservedSpace > size.Width)
                {
                    return;
                }
                // Example: width 110, ReservedSpace 10 and range 0..10 give size.Width 100,
                // startPoint (5, h), endPoint (105, h) and scale 10, so the value 3 lands at x 35.
                size.Width -= ReservedSpace;
                // Top ticks stand on the bottom edge and grow upward, so delta is the negative
                // height.
                delta = -size.Height;
                startPoint = new Point(halfTickBarReservedSpace, size.Height);
                endPoint = new Point(halfTickBarReservedSpace + size.Width, size.Height);
                scale = size.Width / range;
                syncro = 1.0;
                break;
            case TickBarPlacement.Bottom:
                if (ReservedSpace > size.Width)
                {
                    return;
                }

                size.Width -= ReservedSpace;
                // Bottom ticks hang from the top edge and grow downward by the full height.
                delta = size.Height;
                startPoint = new Point(halfTickBarReservedSpace, 0);
                endPoint = new Point(halfTickBarReservedSpace + size.Width, 0);
                scale = size.Width / range;
                syncro = 1.0;
                break;
            case TickBarPlacement.Left:

                if (ReservedSpace > size.Height)
                    return;

                // Vertical bars put Minimum at the bottom. With height 110, ReservedSpace 10 and
                // range 0..10, startPoint.Y is 105 and scale is -10, so the value 3 lands at y 75.
                size.Height -= ReservedSpace;
                // Left ticks grow leftward from the right edge; Right ticks below grow rightward
                // from x 0.
                delta = -size.Width;
                startPoint = new Point(size.Width, size.Height + halfTickBarReservedSpace);
                endPoint = new Point(size.Width, halfTickBarReservedSpace);
                scale = size.Height / range * -1.0;
                syncro = -1.0;
                break;
            case TickBarPlacement.Right:
                if (ReservedSpace > size.Height)
                    return;

                size.Height -= ReservedSpace;
                delta = size.Width;
                startPoint = new Point(0, size.Height + halfTickBarReservedSpace);
                endPoint = new Point(0, halfTickBarReservedSpace);
                scale = size.Height / range * -1.0;
                syncro = -1.0;
                break;
        }

        deltaEntireSegment = delta;
        // Reversing swaps the ends and negates scale, so Minimum maps to the other end. syncro is
        // negated as well, so the selection triangles still lean toward the inside of the
        // selection.
        if (IsDirectionReversed)
        {
            syncro = -syncro;
            scale = scale * -1.0;
            Point temp = startPoint;
            startPoint = endPoint;
            endPoint = temp;
        }

        // The same Fill brush strokes every line at thickness 2 and also fills the selection
        // triangles.
        Pen pen = new Pen(Fill, 2);

        bool snapsToDevicePixels = SnapsToDevicePixels;
        // The guideline collections exist only when snapping is on, and every later Add is guarded
        // by the same flag.
        DoubleCollection xSnappingGuidelines = snapsToDevicePixels ? new DoubleCollection() : null;
        DoubleCollection ySnappingGuidelines = snapsToDevicePixels ? new DoubleCollection() : null;
        if (Placement == TickBarPlacement.Left || Placement == TickBarPlacement.Right)
        {
            var tickFrequency = TickFrequency;
            if (tickFrequency > 0)
            {
                // Raises the step to at least one value unit per pixel, which caps the loop at
                // about one tick per pixel. For example, a range of 1000 over 100 pixels turns a
                // TickFrequency of 1 into 10, which gives 99 ticks instead of 999.
                double i_freq = (Maximum - Minimum) / size.Height;

                //Custom for performance
                if (tickFrequency < i_freq)
                {
                    tickFrequency = i_freq;
                }
            }
            if (ShowMinAndMaxTicks)
            {
                // The ticks at startPoint's height and at endPoint's height mark the two ends,
                // Minimum at startPoint unless the direction is reversed.
                dc.DrawLine(pen, startPoint, new Point(startPoint.X + delta, startPoint.Y));
                dc.DrawLine(pen, new Point(startPoint.X, endPoint.Y), new Point(startPoint.X + delta, endPoint.Y));
            }

            if (snapsToDevicePixels)
            {
                // Records the baseline and end-tick coordinates for snapping, with Y values offset
                // by half a pixel.
                xSnappingGuidelines.Add(startPoint.X);
                ySnappingGuidelines.Add(startPoint.Y - 0.5);

                xSnappingGuidelines.Add(startPoint.X + delta);
                ySnappingGuidelines.Add(endPoint.Y - 0.5);

                xSnappingGuidelines.Add(startPoint.X + deltaEntireSegment);
            }
            DoubleCollection i_TickValues = null;
            // Explicit Ticks take precedence over TickFrequency whenever the collection has any
            // entry.
            if (Ticks != null && Enumerable.Any(Ticks))
            {
                i_TickValues = Ticks;
            }

            if (i_TickValues != null && i_TickValues.Count > 0)
            {
                for (var counter = 0; counter < i_TickValues.Count; counter++)
                {
                    // Tick values outside Minimum..Maximum are skipped, not clamped.
                    if ((i_TickValues[counter] >= Minimum) &&
                        (i_TickValues[counter] <= Maximum))
                    {
                        double y = ((i_TickValues[counter] - Minimum) * scale) + startPoint.Y;

                        dc.DrawLine(pen, new Point(startPoint.X, y), new Point(startPoint.X + deltaEntireSegment, y));

                        if (snapsToDevicePixels)
                        {
                            ySnappingGuidelines.Add(y - 0.5);
                        }
                    }
                }
            }
            else if (tickFrequency > 0)
            {
                // pos is an offset from Minimum and starts one step in. The loop stops before
                // range, so neither end gets a tick here.
                for (double pos = tickFrequency; pos < range; pos += tickFrequency)
                {
                    double y = (pos * scale) + startPoint.Y;
                    dc.DrawLine(pen, new Point(startPoint.X, y), new Point(startPoint.X + deltaEntireSegment, y));
                    if (snapsToDevicePixels)
                    {
                        ySnappingGuidelines.Add(y - 0.5);
                    }
                }
            }

            // Each end of the selection gets a filled right triangle. One leg is the tick line
            // itself; the other runs along the axis from the tick's far end for the same length,
            // leaning toward the other end of the selection.
            if (IsSelectionRangeEnabled)
            {
                // On a vertical bar that is not reversed, syncro is -1, so the start triangle's
                // third vertex sits at y - |delta|, above the tick and toward larger values.
                var y = (SelectionStart - Minimum) * scale + startPoint.Y;
                var selectionBoxStart = new Point(startPoint.X, y);
                var selectionBoxEnd = new Point(startPoint.X + deltaEntireSegment, y);

                var selectionBoxMiddlePoint = new Point(
                            startPoint.X + deltaEntireSegment,
                            y + Math.Abs(deltaEntireSegment) * syncro);

                var selectionBoxTrianglePathSegments = new PathSegment[]
                    {
                        new LineSegment(selectionBoxMiddlePoint, true),
                        new LineSegment(selectionBoxStart, true)
                    };

                var selectionBoxPsth = new PathGeometry(new PathFigure[] { new PathFigure(selectionBoxEnd, selectionBoxTrianglePathSegments, true) });
                dc.DrawGeometry(Fill, pen, selectionBoxPsth);

                // The end triangle leans the opposite way, back into the selection.
                y = (SelectionEnd - Minimum) * scale + startPoint.Y;
                selectionBoxStart = new Point(startPoint.X, y);
                selectionBoxEnd = new Point(startPoint.X + deltaEntireSegment, y);

                selectionBoxMiddlePoint = new Point(
                            startPoint.X + deltaEntireSegment,
                            y - Math.Abs(deltaEntireSegment) * syncro);

                selectionBoxTrianglePathSegments = new PathSegment[]
                    {
                        new LineSegment(selectionBoxMiddlePoint, true),
                        new LineSegment(selectionBoxStart, true)
                    };

                selectionBoxPsth = new PathGeometry(new PathFigure[] { new PathFigure(selectionBoxEnd, selectionBoxTrianglePathSegments, true) });
                dc.DrawGeometry(Fill, pen, selectionBoxPsth);
            }
        }
        else
        {
            var tickFrequency = TickFrequency;
            if (tickFrequency > 0)
            {
                // Applies the same per-pixel cap as the vertical branch, measured across the
                // width.
                double i_freq = (Maximum - Minimum) / size.Width;

                //Custom for performance
                if (tickFrequency < i_freq)
                {
                    tickFrequency = i_freq;
                }
            }
            if (ShowMinAndMaxTicks)
            {
                dc.DrawLine(pen, startPoint, new Point(startPoint.X, startPoint.Y + delta));
                dc.DrawLine(pen, new Point(endPoint.X, startPoint.Y), new Point(endPoint.X, startPoint.Y + delta));
            }

            if (snapsToDevicePixels)
            {
                xSnappingGuidelines.Add(startPoint.X - 0.5);
                ySnappingGuidelines.Add(startPoint.Y);


                xSnappingGuidelines.Add(startPoint.X - 0.5);
                ySnappingGuidelines.Add(endPoint.Y + delta);

                ySnappingGuidelines.Add(endPoint.Y + deltaEntireSegment);
            }

            DoubleCollection i_TickValues = null;
            if (Ticks != null && Enumerable.Any(Ticks))
            {
                i_TickValues = Ticks;
            }


            if (i_TickValues != null && i_TickValues.Count > 0)
            {
                for (var counter = 0; counter < i_TickValues.Count; counter++)
                {
                    if ((i_TickValues[counter] >= Minimum) && (i_TickValues[counter] <= Maximum))
                    {
                        var x = ((i_TickValues[counter] - Minimum) * scale) + startPoint.X;
                        var currentTickValue = i_TickValues[counter];

                        // An explicit tick is hidden only when it equals CurrentValue exactly, and
                        // its snapping guideline is added either way.
                        if (!UndefinedValueService.GetValueDefined(this) || CurrentValue != currentTickValue)
                        {
                            dc.DrawLine(pen, new Point(x, startPoint.Y), new Point(x, startPoint.Y + deltaEntireSegment));
                        }

                        if (snapsToDevicePixels)
                        {
                            xSnappingGuidelines.Add(x - 0.5);
                        }
                    }
                }
            }
            else if (tickFrequency > 0)
            {
                for (double pos = tickFrequency; pos < range; pos += tickFrequency)
                {
                    double x = (pos * scale) + startPoint.X;
                    // Frequency ticks are compared as an offset from CurrentValue. A tick at Minimum + pos
                    // is hidden when 0 < CurrentValue - (Minimum + pos) < 1.5, so with Minimum 0 and CurrentValue 5, the
                    // ticks at 4 and 3.6 are hidden and the tick at 3.5 is kept.
                    var currentTickValue = CurrentValue - (Minimum + pos);
                    if (!UndefinedValueService.GetValueDefined(this) || currentTickValue <= 0 || currentTickValue >= 1.5)
                    {
                        dc.DrawLine(pen, new Point(x, startPoint.Y), new Point(x, startPoint.Y + deltaEntireSegment));
                    }

                    if (snapsToDevicePixels)
                    {
                        xSnappingGuidelines.Add(x - 0.5);
                    }
                }
            }

            if (IsSelectionRangeEnabled)
            {
                // With syncro 1, the start triangle's third vertex lies |delta| to the right of
                // the tick, and the end triangle's third vertex lies |delta| to the left.
                var x = (SelectionStart - Minimum) * scale + startPoint.X;
                var selectionBoxStart = new Point(x, startPoint.Y);
                var selectionBoxEnd = new Point(x, startPoint.Y + deltaEntireSegment);
                var selectionBoxMiddlePoint = new Point(
                            x + Math.Abs(deltaEntireSegment) * syncro,
                            startPoint.Y + deltaEntireSegment);

                var selectionBoxTrianglePathSegments = new PathSegment[]
                    {
                        new LineSegment(selectionBoxMiddlePoint, true),
                        new LineSegment(selectionBoxStart, true)
                    };

                var selectionBoxPsth = new PathGeometry(new PathFigure[] { new PathFigure(selectionBoxEnd, selectionBoxTrianglePathSegments, true) });
                dc.DrawGeometry(Fill, pen, selectionBoxPsth);

                x = (SelectionEnd - Minimum) * scale + startPoint.X;
                selectionBoxStart = new Point(x, startPoint.Y);
                selectionBoxEnd = new Point(x, startPoint.Y + deltaEntireSegment);
                selectionBoxMiddlePoint = new Point(
                            x - Math.Abs(deltaEntireSegment) * syncro,
                            startPoint.Y + deltaEntireSegment);

                selectionBoxTrianglePathSegments = new PathSegment[]
                    {
                        new LineSegment(selectionBoxMiddlePoint, true),
                        new LineSegment(selectionBoxStart, true)
                    };

                selectionBoxPsth = new PathGeometry(new PathFigure[] { new PathFigure(selectionBoxEnd, selectionBoxTrianglePathSegments, true) });
                dc.DrawGeometry(Fill, pen, selectionBoxPsth);
            }
        }

        // Adds the full ActualWidth and ActualHeight to the guideline sets, then assigns both sets
        // to the visual.
        if (snapsToDevicePixels)
        {
            xSnappingGuidelines.Add(ActualWidth);
            ySnappingGuidelines.Add(ActualHeight);

            VisualXSnappingGuidelines = xSnappingGuidelines;
            VisualYSnappingGuidelines = ySnappingGuidelines;
        }
    }
}
