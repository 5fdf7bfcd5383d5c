/*
 * Holds board-level data for assembly drawings: outline bounds, an outline geometry cache with one
 * slot per projection side, board thickness, holes and component types. From these it derives two
 * side-view rectangles and a lookup from designator to component. The side-view rectangles are
 * computed on first read from the outline bounds, the tallest component type and the board
 * thickness, then kept until assigned again. The lookup is built lazily from the components of
 * every component type and is cleared whenever ComponentTypes is reassigned. Dispose disposes each
 * component type in turn.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Managers.Preferences;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class BoardAssemblyInformation : IDisposable
{
    /// <summary>
    /// Lazily built designator lookup; Reset drops the built dictionary so the next read of
    /// DesignatedComponents rebuilds it from the current ComponentTypes.
    /// </summary>
    private ResetLazy<IReadOnlyDictionary<string, DrawingComponent>> designatedComponents;

    public BoardAssemblyInformation()
    {
        this.Initialize();
    }

    public Rect BoardOutlineBounds { get; set; }

    /// <summary>
    /// The array length equals the number of ComponentBodyProjectionSide values, giving one cached
    /// outline geometry per side.
    /// </summary>
    public DirectXGeometryData[] BoardOutlineCache { get; } = new DirectXGeometryData[Enum.GetValues(typeof(ComponentBodyProjectionSide)).Length];

    public Rect BoardBoundsTop { get; set; }

    private Rect boardBoundsRight = Rect.Empty;
    public Rect BoardBoundsRight
    {
        get
        {
            // Rect.Empty marks "not yet computed"; assigning Rect.Empty forces a recompute, while
            // later changes to ComponentTypes or BoardThickness do not refresh an already computed
            // value.
            if (boardBoundsRight.IsEmpty)
            {
                // ComponentTypes must be assigned before this getter runs; with no component types
                // the height is 0.
                double maximumComponentHeight =
                    this.ComponentTypes.Any() ? this.ComponentTypes.Max(x => x.Height) : 0;
                // The X extent comes from the outline's Y range. Example: outline Bottom 50 and
                // Height 40, tallest part 5, thickness 1.6 gives Rect(50, 5, 40, 11.6), room for
                // parts on both sides plus the board.
                boardBoundsRight = new Rect(this.BoardOutlineBounds.Bottom, maximumComponentHeight,
                    this.BoardOutlineBounds.Height, 2 * maximumComponentHeight + this.BoardThickness);
            }

            return boardBoundsRight;
        }
        set => boardBoundsRight = value;
    }

    private Rect boardBoundsBack = Rect.Empty;
    public Rect BoardBoundsBack
    {
        get
        {
            if (boardBoundsBack.IsEmpty)
            {
                double maximumComponentHeight =
                    this.ComponentTypes.Any() ? this.ComponentTypes.Max(x => x.Height) : 0;
                // Same layout as BoardBoundsRight but along the outline's X range: Left becomes X
                // and Width becomes the rectangle width.
                boardBoundsBack = new Rect(this.BoardOutlineBounds.Left, maximumComponentHeight,
                    this.BoardOutlineBounds.Width, 2 * maximumComponentHeight + this.BoardThickness);
            }

            return boardBoundsBack;
        }
        set => boardBoundsBack = value;
    }

    public double BoardThickness { get; set; }

    public DrawingBoardHole[] Holes { get; set; }

    public ComponentDisplayPropertiesUiFilter DefaultUiFilter { get; set; }

    private DrawingComponentType[] componentTypes;
    public DrawingComponentType[] ComponentTypes
    {
        get => componentTypes;
        set
        {
            componentTypes = value;
            // Clearing here makes DesignatedComponents reflect the new array on its next read.
            designatedComponents.Reset();
        }
    }

    public IReadOnlyDictionary<string, DrawingComponent> DesignatedComponents => this.designatedComponents.Value;

    public uint RouteToolPathLayerId { get; set; }

    private void ComponentType_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        designatedComponents.Reset();
    }

    private static Dictionary<string, DrawingComponent> CollectDesignatedComponents(
        IEnumerable<DrawingComponentType> componentTypes)
    {
        var dictionary = new Dictionary<string, DrawingComponent>();
        // Null input yields an empty lookup rather than an exception.
        if (componentTypes is null)
        {
            return dictionary;
        }

        var components = componentTypes.SelectMany(ct => ct.Components);
        foreach (var component in components)
        {
            // Components with a null, empty or whitespace designator are left out; two components
            // with the same designator make Add throw.
            if (!string.IsNullOrWhiteSpace(component.Designator))
            {
                dictionary.Add(component.Designator, component);
            }
        }

        return dictionary;
    }

    private void Initialize()
    {
        this.DefaultUiFilter = ComponentDisplayPropertiesUiFilter.BomItems;
        // PublicationOnly lets concurrent first reads each run the factory, but only one result is
        // stored and returned to all of them.
        this.designatedComponents = new ResetLazy<IReadOnlyDictionary<string, DrawingComponent>>(() =>
        {
            return new ReadOnlyDictionary<string, DrawingComponent>(
                CollectDesignatedComponents(this.ComponentTypes));
        }, LazyThreadSafetyMode.PublicationOnly);
    }

    public void Dispose()
    {
        // Expects ComponentTypes to be assigned; each type is disposed in array order.
        for (int i = 0; i < this.ComponentTypes.Length; ++i)
        {
            this.ComponentTypes[i].Dispose();
        }
    }
}
