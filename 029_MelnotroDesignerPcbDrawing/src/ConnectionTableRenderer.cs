/*
 * Builds and draws a harness connection table in which each data row describes one pin end, taken
 * from the board's wire list and the layout's component cavities. Rows are built lazily into the
 * cached pins list and sorted by pin designator. A parallel wires list maps each row to its wire
 * for wire-only columns. GetCellText answers row 0 with column captions and row y from pins[y-1]
 * or wires[y-1], and RenderCell draws wire-color cells as colour swatches. OnGeometryChanged
 * clears both caches so the next query rebuilds them, and harness data changes trigger it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;

namespace Melnotro.Designer.PcbDrawing;
public class ConnectionTableRenderer : DataTableRandererBase<ConnectionTableColumnType>
{
    #region fields

    /// <summary>
    /// Cached table rows, null until GetPins builds them; entry k is shown in table row k + 1,
    /// because row 0 is the header.
    /// </summary>
    List<ComponentPinInfo> pins;

    /// <summary>
    /// Cache kept index-aligned with pins: entry k is the wire matched to pins[k], or null when no
    /// wire designator matches.
    /// </summary>
    List<HarnessWireInfo> wires;

    #endregion

    /// <summary>
    /// Returns null when the board has no layout drawing; otherwise it returns the cavity part name
    /// at the wire's from end.
    /// </summary>
    private string GetFromCavity(HarnessWireInfo wire, HarnessCavityPartType cavityType)
    {
        return ConnectionTable.BoardData.LayoutDrawing?.GetCavityPartName(wire.FromComponent, wire.FromPin, cavityType);
    }

    private string GetToCavity(HarnessWireInfo wire, HarnessCavityPartType cavityType)
    {
        return ConnectionTable.BoardData.LayoutDrawing?.GetCavityPartName(wire.ToComponent, wire.ToPin, cavityType);
    }

    /// <summary>
    /// Returns null for a missing component or pin; otherwise it reads the named parameter from the
    /// pin's crimp cavity and passes it through ConvertLength.
    /// </summary>
    private string GetPartCavityParamLength(HarnessComponentInfo component, string pin, string paramName)
    {
        if (component == null || pin == null)
        {
            return null;
        }

        string length = component.GetPartCavityParam(HarnessCavityPartType.Crimp, pin, paramName);

        return ConvertLength(length);
    }

    /// <summary>
    /// Adds a full parts row only when the component has a cavity entry for the pin, and returns
    /// false without adding anything when that entry is null, so the caller can fall back to an
    /// empty row.
    /// </summary>
    private bool FillPinWithParts(HarnessComponentInfo component, string pin)
    {
        if (component.PartCavities[pin] == null)
        {
            return false;
        }

        ComponentPinInfo pinInfo = new ComponentPinInfo
        {
            Designator = pin,
            Part = component.Designator,
            Crimp = component.GetPartCavityName(HarnessCavityPartType.Crimp, pin),
            CrimpPullOffLength =ConvertLength(component.GetPartCavityParam(HarnessCavityPartType.Crimp, pin, "PullOffLength")),
            CrimpStripLength = ConvertLength(component.GetPartCavityParam(HarnessCavityPartType.Crimp, pin, "StripLength")),
            Plug = component.GetPartCavityName(HarnessCavityPartType.Plug, pin),
            Seal = component.GetPartCavityName(HarnessCavityPartType.Seal, pin),
            Other = component.GetPartCavityName(HarnessCavityPartType.Other, pin)
        };

        pins.Add(pinInfo);

        return true;
    }

    /// <summary>
    /// Row carrying only the pin and part names; every wire and cavity column stays null.
    /// </summary>
    private void FillEmptyPin(HarnessComponentInfo component, string pin)
    {
        ComponentPinInfo pinInfo = new ComponentPinInfo
        {
            Designator = pin,
            Part = component.Designator
        };

        pins.Add(pinInfo);
    }

    /// <summary>
    /// Adds rows for cavities that no wire in connectedWires touches at either end, so wired pins
    /// are not listed twice. In WiresAndParts mode only unconnected pins that have parts are added.
    /// In All mode unconnected pins without parts also get an empty row.
    /// </summary>
    private void FillComponentPins(HarnessComponentInfo component, HarnessWireInfo[] connectedWires)
    {
        if (component.PartCavities == null)
        {
            return;
        }

        if (ConnectionTable.DisplayMode == ConnectionTableDisplayMode.NoConnect)
        {
            return;
        }

        foreach (var pin in component.PartCavities)
        {
            // A pin counts as connected only if some wire passed in touches it. When a single
            // component is selected, these are just the wires touching that component.
            bool fromNotConected = connectedWires.FirstOrDefault(x => x.FromComponent == component.Designator
                                                                      && x.FromPin == pin.Key) == null;

            bool toNotConected = connectedWires.FirstOrDefault(x => x.ToComponent == component.Designator
                                                                    && x.ToPin == pin.Key) == null;

            if (fromNotConected && toNotConected)
            {
                if (!FillPinWithParts(component, pin.Key) && ConnectionTable.DisplayMode != ConnectionTableDisplayMode.WiresAndParts)
                {
                    FillEmptyPin(component, pin.Key);
                }
            }
        }
    }

    /// <summary>
    /// In NoConnect mode the from end gets a row only when it has no component. Otherwise it gets a
    /// row when all components are shown or the selected component is at that end. Example: with
    /// "J1" selected, a wire from J1 to J2 yields a from row but no to row.
    /// </summary>
    private bool NeedShowWireFrom(HarnessWireInfo wire, bool allComponents)
    {
        if (ConnectionTable.DisplayMode == ConnectionTableDisplayMode.NoConnect)
        {
            return string.IsNullOrEmpty(wire.FromComponent);
        }

        return allComponents || ConnectionTable.Component == wire.FromComponent;
    }

    private bool NeedShowWireTo(HarnessWireInfo wire, bool allComponents)
    {
        if (ConnectionTable.DisplayMode == ConnectionTableDisplayMode.NoConnect)
        {
            return string.IsNullOrEmpty(wire.ToComponent);
        }

        return allComponents || ConnectionTable.Component == wire.ToComponent;
    }

    /// <summary>
    /// Each wire can produce up to two rows, one per end. ToPart and ToPin always hold the opposite
    /// end, so the same wire reads from both sides.
    /// </summary>
    private void FillPinsFromWires(HarnessWireInfo[] wires, Dictionary<string, HarnessComponentInfo> components)
    {
        bool allComponents = string.IsNullOrEmpty(ConnectionTable.Component);

        for (int i = 0; i < wires.Length; i++)
        {
            HarnessWireInfo wire = wires[i];

            if (NeedShowWireFrom(wire, allComponents))
            {
                // The component lookup gives null when components is null or has no matching key,
                // because the null-conditional chain and the default KeyValuePair both end in a
                // null Value.
                HarnessComponentInfo component = components?.FirstOrDefault(x => x.Key == wire.FromComponent).Value;

                ComponentPinInfo pin = new ComponentPinInfo
                {
                    Designator = wire.FromPin,
                    WireDesignator = wire.Designator,
                    WireColor = wire.GetParamByName("Color"),
                    WireColorName = wire.ColorName,
                    Part = wire.FromComponent,
                    ToPart = wire.ToComponent,
                    ToPin = wire.ToPin,
                    Crimp = GetFromCavity(wire, HarnessCavityPartType.Crimp),
                    Plug = GetFromCavity(wire, HarnessCavityPartType.Plug),
                    Seal = GetFromCavity(wire, HarnessCavityPartType.Seal),
                    Other = GetFromCavity(wire, HarnessCavityPartType.Other),
                    CrimpPullOffLength = GetFromParamLength(component, wire, "PullOffLength"),
                    CrimpStripLength = GetFromParamLength(component, wire, "StripLength"),
                };
                pins.Add(pin);
            }

            if (NeedShowWireTo(wire, allComponents))
            {
                HarnessComponentInfo component = components?.FirstOrDefault(x => x.Key == wire.ToComponent).Value;

                ComponentPinInfo pin = new ComponentPinInfo
                {
                    Designator = wire.ToPin,
                    WireDesignator = wire.Designator,
                    WireColor = wire.GetParamByName("Color"),
                    WireColorName = wire.ColorName,
                    Part = wire.ToComponent,
                    Crimp = GetToCavity(wire, HarnessCavityPartType.Crimp),
                    Seal = GetToCavity(wire, HarnessCavityPartType.Seal),
                    Plug = GetToCavity(wire, HarnessCavityPartType.Plug),
                    Other = GetToCavity(wire, HarnessCavityPartType.Other),
                    ToPart = wire.FromComponent,
                    ToPin = wire.FromPin,
                    CrimpPullOffLength = GetToParamLength(component, wire, "PullOffLength"),
                    CrimpStripLength = GetToParamLength(component, wire, "StripLength"),
                };
                pins.Add(pin);
            }
        }
    }

    /// <summary>
    /// A from end attached to a no-connect object takes its lengths from that object's parameters;
    /// otherwise the lengths come from the component's crimp cavity.
    /// </summary>
    private string GetFromParamLength(HarnessComponentInfo component, HarnessWireInfo wire, string paramName)
    {
        if (!string.IsNullOrEmpty(wire.FromNoConnect))
        {
            return GetNoConnectParamLength(wire.FromNoConnect, paramName);
        }

        return GetPartCavityParamLength(component, wire.FromPin, paramName);
    }

    private string GetToParamLength(HarnessComponentInfo component, HarnessWireInfo wire, string paramName)
    {
        if (!string.IsNullOrEmpty(wire.ToNoConnect))
        {
            return GetNoConnectParamLength(wire.ToNoConnect, paramName);
        }

        return GetPartCavityParamLength(component, wire.ToPin, paramName);
    }

    /// <summary>
    /// Returns ConvertLength of null when the layout drawing, the no-connect object or the
    /// parameter is missing.
    /// </summary>
    private string GetNoConnectParamLength(string designator, string paramName)
    {
        if (designator == null)
        {
            return null;
        }

        NoConnectObjectInfo noConnect = ConnectionTable.BoardData.LayoutDrawing?.NoConnectObjects
            .GetValueOrDefault(designator);

        string length = noConnect?.GetParamByName(paramName);

        return ConvertLength(length);
    }

    /// <summary>
    /// With no component selected, or in NoConnect mode, every wire and component is considered;
    /// otherwise only wires touching the selected component and only that component. Wire rows are
    /// added first, then part-only rows in WiresAndParts or All mode, then everything is sorted.
    /// </summary>
    private void FillPins(List<HarnessWireInfo> wires)
    {
        bool allComponents = string.IsNullOrEmpty(ConnectionTable.Component) || ConnectionTable.DisplayMode == ConnectionTableDisplayMode.NoConnect;

        var filteredWires = wires.Where(wire =>
                allComponents || ConnectionTable.Component == wire.FromComponent || ConnectionTable.Component == wire.ToComponent)
            .ToArray();

        // Stays null when there is no layout drawing or it has no component map; part-only rows
        // are then skipped.
        var components = ConnectionTable.BoardData.LayoutDrawing?.Components?
            .Where(pair => allComponents || pair.Key == ConnectionTable.Component)
            .ToDictionary(item => item.Key, item => item.Value);

        FillPinsFromWires(filteredWires, components);

        if (ConnectionTable.DisplayMode == ConnectionTableDisplayMode.WiresAndParts ||
            ConnectionTable.DisplayMode == ConnectionTableDisplayMode.All)
        {
            if (components != null)
            {
                foreach (var component in components.Values)
                {
                    FillComponentPins(component, filteredWires);
                }
            }
        }

        // Case-sensitive invariant-culture sort on the pin name only, so "10" sorts before "2".
        // Rows from different parts with equal pin names interleave, and List.Sort does not keep
        // their insertion order.
        pins.Sort((x, y) => string.Compare(x.Designator, y.Designator, false, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// The list is created before filling, so a missing wire list gives zero data rows and is not
    /// rebuilt on every call.
    /// </summary>
    private List<ComponentPinInfo> GetPins()
    {
        if (pins == null)
        {
            pins = new List<ComponentPinInfo>();
            var data = TableItem.BoardData?.WireList?.Wires;
            if (data != null)
            {
                FillPins(data);
            }
        }

        return pins;
    }

    /// <summary>
    /// Rows without a wire designator match only a wire whose designator is also null, otherwise
    /// null. The list stays null only when the wire list is missing, and then pins is empty, so no
    /// data row indexes it.
    /// </summary>
    private List<HarnessWireInfo> GetWires()
    {
        if (wires == null)
        {
            List<HarnessWireInfo> data = TableItem.BoardData?.WireList?.Wires;
            List<ComponentPinInfo> pins = GetPins();
            if (data != null && pins != null)
            {
                wires = new List<HarnessWireInfo>();

                for (int i = 0; i < pins.Count; i++)
                {
                    ComponentPinInfo pin = pins[i];

                    wires.Add(data.FirstOrDefault(wire => wire.Designator == pin.WireDesignator));
                }
            }
        }

        return wires;
    }

    #region constructor

    public ConnectionTableRenderer(Melnotro.Designer.PcbDrawing.Contracts.ConnectionTable item, IDrawingPageRenderer pageRenderer) : base(item, pageRenderer)
    {
    }

    #endregion
    /// <summary>
    /// Safe cast because the constructor only accepts a ConnectionTable item.
    /// </summary>
    public ConnectionTable ConnectionTable => (ConnectionTable)TableItem;

    /// <summary>
    /// x is the visible column index and y the row. Rows at or past GetRowCount return an empty
    /// string, so y - 1 is always a valid pins index. Length, cable, twist and any unlisted column
    /// type come from the matched wire and give null when that row has no wire.
    /// </summary>
    public override string GetCellText(int x, int y)
    {
        if (y == 0)
        {
            return TableItem.Columns.GetVisibleColumn(x).Caption;
        }

        if (y >= GetRowCount())
        {
            return string.Empty;
        }

        ComponentPinInfo info = GetPins()[y - 1];

        var xColumn = TableItem.Columns.GetVisibleColumn(x);

        switch (xColumn.ColumnType)
        {
            case ConnectionTableColumnType.Pin:
                {
                    return info.Designator;
                }
            case ConnectionTableColumnType.Part:
                {
                    return info.Part;
                }
            case ConnectionTableColumnType.WireColorName:
                {
                    return info.WireColorName;
                }
            case ConnectionTableColumnType.WireColor:
                {
                    return info.WireColor;
                }
            case ConnectionTableColumnType.WireDesignator:
                {
                    return info.WireDesignator;
                }
            case ConnectionTableColumnType.WireLength:
                {
                    HarnessWireInfo wire = GetWires()[y - 1];

                    if (wire == null)
                    {
                        return null;
                    }

                    return HarnessWireInfoHelper.GetWireLength(wire, TableItem, MeasurementUnitsService);
                }
            case ConnectionTableColumnType.Crimp:
                {
                    return info.Crimp;
                }
            case ConnectionTableColumnType.Seal:
                {
                    return info.Seal;
                }
            case ConnectionTableColumnType.Plug:
                {
                    return info.Plug;
                }
            case ConnectionTableColumnType.Other:
                {
                    return info.Other;
                }
            case ConnectionTableColumnType.Cable:
                {
                    HarnessWireInfo wire = GetWires()[y - 1];
                    return wire?.Cable;
                }
            case ConnectionTableColumnType.ToPin:
                {
                    return info.ToPin;
                }
            case ConnectionTableColumnType.ToPart:
                {
                    return info.ToPart;
                }
            case ConnectionTableColumnType.Twist:
                {
                    HarnessWireInfo wire = GetWires()[y - 1];
                    return wire?.Twist;
                }
            case ConnectionTableColumnType.CrimpStripLength:
                {
                    return info.CrimpStripLength;
                }
            case ConnectionTableColumnType.CrimpPullOffLength:
                {
                    return info.CrimpPullOffLength;
                }
            // Any other column type is read as a wire parameter named after the column, so custom
            // wire parameters can appear as columns.
            default:
                {
                    HarnessWireInfo wire = GetWires()[y - 1];
                    return wire?.GetParamByName(xColumn.Name);
                }
        }
    }

    /// <summary>
    /// i is the column and j the row. The cell fill is drawn first, then a swatch only when the
    /// cell text parses as a colour. Secondary and Tertiary Color parameters pick a two- or
    /// three-colour swatch, and the tertiary colour is tried only after the secondary one parses.
    /// </summary>
    private void DrawColorCell(DrawingContextWrapper wrapper, int i, int j, Rect innerBounds)
    {
        FillStyle cellFill = TableItem.GetCellFill(i, j);
        if (cellFill != null)
        {
            wrapper.DrawRectangle(innerBounds, null, cellFill);
        }

        if (DrawingColorExtension.TryStringToColor(GetCellText(i, j), out Color mainColor))
        {
            // Row 0 is the header and has no wire, so the extra colours are skipped there.
            if (j > 0)
            {
                HarnessWireInfo wire = GetWires()[j-1];

                if (wire != null && DrawingColorExtension.TryStringToColor(wire.GetParamByName("Secondary Color"), out Color secondColor))
                {
                    if (DrawingColorExtension.TryStringToColor(wire.GetParamByName("Tertiary Color"), out Color thirdColor))
                    {
                        DrawTripleColorCell(wrapper, innerBounds, mainColor, secondColor, thirdColor);
                        return;
                    }

                    DrawDoubleColorCell(wrapper, innerBounds, mainColor, secondColor);
                    return;
                }
            }

            DrawSingleColorCell(wrapper, innerBounds, mainColor);
        }
    }

    /// <summary>
    /// Data cells in the WireColor column are drawn as swatches, while every other cell, including
    /// the header, draws default text content. Borders are drawn for all cells after the content.
    /// </summary>
    protected override void RenderCell(DrawingContextWrapper wrapper, int i, int j,
    Rect bounds, Rect innerBounds)
    {
        if (j > 0 && TableItem.Columns.GetVisibleColumn(i).ColumnType == ConnectionTableColumnType.WireColor)
        {
            DrawColorCell(wrapper, i, j, innerBounds);
        }
        else
        {
            DefaultRenderCellContent(wrapper, i, j, innerBounds);
        }

        DefaultRenderCellBorders(wrapper, bounds, i, j);
    }

    /// <summary>
    /// The extra row is the header, so an empty table still has one row.
    /// </summary>
    public override int GetRowCount()
    {
        return GetPins().Count + 1;
    }

    /// <summary>
    /// Both caches are cleared before the base call, so any cell or row query made afterwards
    /// rebuilds them from the current board data.
    /// </summary>
    public override void OnGeometryChanged(bool invalidate)
    {
        pins = null;
        wires = null;
        base.OnGeometryChanged(invalidate);
    }

    /// <summary>
    /// Only harness changes rebuild the table; other change kinds are ignored here, and the base
    /// handler is not called.
    /// </summary>
    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        if (e.BoardDataChanged.HasFlag(BoardDataInformationType.Harness))
        {
            OnGeometryChanged(true);
        }
    }

    /// <summary>
    /// One table row. Rows built from wires fill the wire columns, and part-only rows leave them
    /// null, as do the crimp lengths on empty rows.
    /// </summary>
    private struct ComponentPinInfo
    {
        public string Designator
        {
            get;
            set;
        }
        public string WireDesignator
        {
            get;
            set;
        }
        public string Part
        {
            get;
            set;
        }

        public string WireColor
        {
            get;
            set;
        }

        public string WireColorName
        {
            get;
            set;
        }

        public string Crimp
        {
            get;
            set;
        }

        public string CrimpStripLength
        {
            get;
            set;
        }

        public string CrimpPullOffLength
        {
            get;
            set;
        }
        public string Seal
        {
            get;
            set;
        }
        public string Plug
        {
            get;
            set;
        }

        public string Other
        {
            get;
            set;
        }
        public string ToPin
        {
            get;
            set;
        }
        public string ToPart
        {
            get;
            set;
        }
    }
}
