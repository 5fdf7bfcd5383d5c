/*
 * Describes one placed component instance: designator, comment, library reference, location,
 * rotation, board side, bounds, layer and the positions of its designator and comment labels.
 * Per-variant parameter values and assembly drawing label positions live in two dictionaries
 * created with the object. Each instance keeps a reference to the component type it belongs to,
 * and its display designator is derived from Designator on first use.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Managers.Preferences;

namespace Melnotro.Designer.PcbDrawing.Contracts;

[DebuggerDisplay("{Designator} {Comment}")]
public class DrawingComponent
{
    public VariantedComponentParametersValuesDictionary<string> ParameterValues { get; } = new();

    /// <summary>
    /// Label positions on the assembly drawing, one per component parameter.
    /// </summary>
    public Dictionary<ComponentParameter, DrawingComponentTypeDesignatorPosition> AssemblyDrawingParameterPositions { get; } = new();

    /// <summary>
    /// Both constructors only record the parent component type.
    /// </summary>
    public DrawingComponent(DrawingDocument document, DrawingComponentType parentComponentType)
    {
        this.Initialize(parentComponentType);
    }

    public DrawingComponent(DrawingComponentType parentComponentType)
    {
        this.Initialize(parentComponentType);
    }

    private void Initialize(DrawingComponentType parentComponentType)
    {
        this.ParentComponentType = parentComponentType;
    }

    public IEnumerable<string> ComponentClasses { get; set; }

    private string displayDesignator;
    public string DisplayDesignator
    {
        get
        {
            // A non-empty result is cached, so changing Designator afterwards does not update it;
            // an empty result is recomputed on each read.
            if(!string.IsNullOrEmpty(displayDesignator))
            {
                return displayDesignator;
            }
            displayDesignator = DesignatorText.GetDisplayDesignator(Designator);
            return displayDesignator;
        }
    }
    public string UniqueId { get; set; }

    public string Designator { get; set; }

    public DrawingComponentTypeDesignatorPosition DesignatorPosition { get; set; }

    public DrawingComponentTypeDesignatorPosition CommentPosition { get; set; }

    public string Comment { get; set; }

    public string SourceLibReference { get; set; }
    public DrawingComponentType ParentComponentType { get; private set; }
    public Point Location { get; set; }
    public double Rotation { get; set; }
    public BoardSide BoardSide { get; set; }
    public Rect Bounds { get; set; }
    public bool? BoundsIntersectsBoardEdge { get; set; }
    public PCB.TV6_Layer Layer { get; set; }

    public DrawingComponentTypeDesignatorPosition AssemblyDrawingDesignatorPosition { get; set; }
}
