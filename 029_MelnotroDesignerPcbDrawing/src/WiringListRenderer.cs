/*
 * Renders a wiring-list table with a header row of visible column captions followed by one row per
 * visible wire in the board's wire list. GetCellText maps each column type to a wire field, a
 * named wire parameter, an endpoint cavity-part name or a cavity-part length parameter. Unlisted
 * column types fall back to the wire parameter named after the column. RenderCell draws data cells
 * of the Color column as one-, two- or three-color swatches from the Color, Secondary Color and
 * Tertiary Color parameters, draws every other cell as text, and then draws the borders. Board
 * data changes flagged as Harness trigger an invalidating geometry update.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using System.Windows.Media;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;
using Drawing = System.Drawing;


namespace Melnotro.Designer.PcbDrawing;


public class WiringListRenderer : DataTableRandererBase<WireListColumnType>
{
    #region Constructor


    public WiringListRenderer(WiringList item, IDrawingPageRenderer pageRenderer) : base(item, pageRenderer)
    {}


    #endregion
    #region Public methods


    public override int GetRowCount()
    {
        // The extra row is the header; with no wire list the table has the header row only.
        return (TableItem.BoardData.WireList?.VisibleWires.Count ?? 0) + 1;
    }


    /// <summary>
    /// A null or empty component name yields the pin alone; otherwise the result is, for example,
    /// "J1 - 3".
    /// </summary>
    private string GetComponentPinName(string componentName, string pinName)
    {
        if (string.IsNullOrEmpty(componentName))
        {
            return pinName;
        }

        return componentName + " - " + pinName;
    }


    /// <summary>
    /// Returns null when the board has no layout drawing.
    /// </summary>
    private string GetFromCavity(HarnessWireInfo wire, HarnessCavityPartType cavityType)
    {
        return TableItem.BoardData.LayoutDrawing?.GetCavityPartName(wire.FromComponent, wire.FromPin, cavityType);
    }


    private string GetToCavity(HarnessWireInfo wire, HarnessCavityPartType cavityType)
    {
        return TableItem.BoardData.LayoutDrawing?.GetCavityPartName(wire.ToComponent, wire.ToPin, cavityType);
    }


    /// <summary>
    /// A no-connect endpoint reads the parameter from its no-connect object instead of from a
    /// cavity part; the raw value then goes through ConvertLength.
    /// </summary>
    private string GetFromCavityParamLength(HarnessWireInfo wire, HarnessCavityPartType cavityType, string name)
    {
        string value;

        if (wire.FromNoConnect != null)
        {
            value = TableItem.BoardData.LayoutDrawing?.GetNoConnectParam(wire.FromNoConnect, name);
        }
        else
        {
            value = TableItem.BoardData.LayoutDrawing?.GetCavityPartParam(wire.FromComponent, wire.FromPin, cavityType, name);
        }

        return ConvertLength(value);
    }


    private string GetToCavityParamLength(HarnessWireInfo wire, HarnessCavityPartType cavityType, string name)
    {
        string value;

        if (wire.ToNoConnect != null)
        {
            value = TableItem.BoardData.LayoutDrawing?.GetNoConnectParam(wire.ToNoConnect, name);
        }
        else
        {
            value = TableItem.BoardData.LayoutDrawing?.GetCavityPartParam(wire.ToComponent, wire.ToPin, cavityType, name);
        }

        return ConvertLength(value);
    }


    /// <summary>
    /// x indexes the visible columns and y the rows, with row 0 as the header; rows past the end
    /// give an empty string.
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

        // Wire rows start at table row 1, hence y - 1.
        HarnessWireInfo wire = TableItem.BoardData.WireList?.VisibleWires[y - 1];
        if (wire == null)
        {
            return string.Empty;
        }

        BaseTableColumn<WireListColumnType> column = TableItem.Columns.GetVisibleColumn(x);
        
        switch (column.ColumnType)
        {
            case WireListColumnType.Designator:
                return wire.Designator;

            case WireListColumnType.To:
                return GetComponentPinName(wire.ToComponent, wire.ToPin);

            case WireListColumnType.From:
                return GetComponentPinName(wire.FromComponent, wire.FromPin);

            case WireListColumnType.ColorName:
                return wire.ColorName;

            case WireListColumnType.Color:
                return wire.GetParamByName("Color");

            case WireListColumnType.Insulation:
                return wire.GetParamByName("Insulation");

            case WireListColumnType.Construction:
                return wire.GetParamByName("Construction");

            case WireListColumnType.Gauge:
                return wire.GetParamByName("Gauge");

            case WireListColumnType.OuterDiameter:
                return wire.GetParamByName("OuterDiameter");

            case WireListColumnType.Length:
                return wire.GetWireLength(this.TableItem, this.MeasurementUnitsService);

            case WireListColumnType.FromCrimp:
                return GetFromCavity(wire, HarnessCavityPartType.Crimp);

            case WireListColumnType.ToCrimp:
                return GetToCavity(wire, HarnessCavityPartType.Crimp);

            case WireListColumnType.FromSeal:
                return GetFromCavity(wire, HarnessCavityPartType.Seal);

            case WireListColumnType.ToSeal:
                return GetToCavity(wire, HarnessCavityPartType.Seal);

            case WireListColumnType.FromPlug:
                return GetFromCavity(wire, HarnessCavityPartType.Plug);

            case WireListColumnType.ToPlug:
                return GetToCavity(wire, HarnessCavityPartType.Plug);

            case WireListColumnType.FromOther:
                return GetFromCavity(wire, HarnessCavityPartType.Other);

            case WireListColumnType.ToOther:
                return GetToCavity(wire, HarnessCavityPartType.Other);

            case WireListColumnType.Cable:
                return wire.Cable;

            case WireListColumnType.Twist:
                return wire.Twist;

            case WireListColumnType.FromCrimpStripLength:
                return GetFromCavityParamLength(wire, HarnessCavityPartType.Crimp, "StripLength");

            case WireListColumnType.FromCrimpPullOffLength:
                return GetFromCavityParamLength(wire, HarnessCavityPartType.Crimp, "PullOffLength");

            case WireListColumnType.ToCrimpStripLength:
                return GetToCavityParamLength(wire, HarnessCavityPartType.Crimp, "StripLength");

            case WireListColumnType.ToCrimpPullOffLength:
                return GetToCavityParamLength(wire, HarnessCavityPartType.Crimp, "PullOffLength");

            // Any other column type is looked up as a wire parameter named after the column.
            default:
                return wire.GetParamByName(column.Name);

        }
    }


    /// <summary>
    /// The cell fill is painted first so the swatches lie on top of it; text that does not parse as
    /// a color leaves only the fill.
    /// </summary>
    private void DrawColorCell(DrawingContextWrapper wrapper, int i, int j, Rect innerBounds)
    {
        FillStyle fill = TableItem.GetCellFill(i, j);
        if (fill != null)
        {
            wrapper.DrawRectangle(innerBounds, null, fill);
        }

        Drawing.Color color;

        if (!DrawingColorExtension.TryStringToColor(GetCellText(i, j), out color))
        {
            return;
        }

        // Data rows look up the wire for the secondary and tertiary colors; the tertiary color is
        // used only when a secondary color parses.
        if (j > 0)
        {
            HarnessWireInfo wire = TableItem.BoardData.WireList?.VisibleWires[(j - 1)];
            Drawing.Color secondaryColor;

            if (DrawingColorExtension.TryStringToColor(wire.GetParamByName("Secondary Color"), out secondaryColor))
            {
                Drawing.Color tertiaryColor;

                if (DrawingColorExtension.TryStringToColor(wire.GetParamByName("Tertiary Color"), out tertiaryColor))
                {
                    DrawTripleColorCell(wrapper, innerBounds, color, secondaryColor, tertiaryColor);
                }
                else
                {
                    DrawDoubleColorCell(wrapper, innerBounds, color, secondaryColor);
                }
 
            }

            else
            {
                DrawSingleColorCell(wrapper, innerBounds, color);
            }
        }

        else
        {
            DrawSingleColorCell(wrapper, innerBounds, color);
        }
    }



    #endregion


    #region RenderCell


    protected override void RenderCell(DrawingContextWrapper wrapper, int i, int j, Rect bounds, Rect innerBounds)
    {
        // Only data cells of the Color column become swatches; its header is drawn as text like
        // any other cell.
        if (j > 0 && TableItem.Columns.GetVisibleColumn(i).ColumnType == WireListColumnType.Color)
        {
            DrawColorCell(wrapper, i, j, innerBounds);
        }

        else
        {
            DefaultRenderCellContent(wrapper, i, j, innerBounds);
        }

        DefaultRenderCellBorders(wrapper, bounds, i, j);

    }


    #endregion
    #region Event Handlers


    /// <summary>
    /// Only changes flagged as Harness data refresh the table.
    /// </summary>
    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        if (e.BoardDataChanged.HasFlag(BoardDataInformationType.Harness))
        {
            OnGeometryChanged(true);
        }
    }


    #endregion

}
