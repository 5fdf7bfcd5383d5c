/*
 * Represents a board view item that draws one via structure type with its line style and cover,
 * plug and hole fill styles, all stored through the base Set helper. The via type decides which
 * sides count as covered: for the five listed structure types only one side is shown (Top, Bottom,
 * or Top in place of Both), and for other types the view reports Both and both covers. ViaType is
 * the only item parameter this class names, and its value is the enum's GetName text.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class ViaTypeView : BoardViewBase
{
    #region Members

    /// <summary>
    /// New views start with the tenting structure type.
    /// </summary>
    private PCB.TViaStructureType viaType = PCB.TViaStructureType.eViaStructureType_1A_Tenting;
    private LineStyle lineStyle;
    private FillStyle coverFillStyle;
    private FillStyle plugFillStyle;
    private FillStyle fillFillStyle;
    private string sourceStackId;
    private ViaTypeViewSide side;

    #endregion

    #region Ctor

    public ViaTypeView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
    {
    }

    public ViaTypeView(int id) : base(id)
    {
    }

    #endregion

    #region Properties

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.ViaTypeView;

    public PCB.TViaStructureType ViaType
    {
        get => viaType;
        set => Set(ref viaType, value);
    }

    public LineStyle LineStyle
    {
        get
        {
            ActualizeLineStyle(lineStyle);
            return lineStyle;
        }
        set => Set(ref lineStyle, value);
    }

    public FillStyle CoverFillStyle
    {
        get => coverFillStyle;
        set => Set(ref coverFillStyle, value);
    }

    public FillStyle PlugFillStyle
    {
        get => plugFillStyle;
        set => Set(ref plugFillStyle, value);
    }

    /// <summary>
    /// Backed by the fillFillStyle field.
    /// </summary>
    public FillStyle HoleFillStyle
    {
        get => fillFillStyle;
        set => Set(ref fillFillStyle, value);
    }

    /// <summary>
    /// Sets ViaType through the initializer, clones each style only when one is present, then calls
    /// CopyFrom(this) to copy the base-level state into the new view.
    /// </summary>
    public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
    {
        var newItem = new ViaTypeView(document)
            {
                ViaType = ViaType
            };
        newItem.LineStyle = LineStyle?.Clone();
        newItem.CoverFillStyle = CoverFillStyle?.Clone();
        newItem.plugFillStyle = PlugFillStyle?.Clone();
        newItem.HoleFillStyle = HoleFillStyle?.Clone();
        newItem.CopyFrom(this);
        return newItem;
    }

    public string SourceStackId
    {
        get => sourceStackId;
        set => Set(ref sourceStackId, value);
    }

    /// <summary>
    /// For the five listed types, a stored Both is reported as Top, while Top or Bottom is returned
    /// unchanged; every other type reports Both whatever was stored. Example: a Tenting via with a
    /// stored Both reads as Top. The setter stores the raw value, so Side can read back differently
    /// from what was set.
    /// </summary>
    public ViaTypeViewSide Side
    {
        get
        {
            var type = ViaType;
            if (type is PCB.TViaStructureType.eViaStructureType_1A_Tenting or PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering or PCB.TViaStructureType.eViaStructureType_3A_Plugging or PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering or PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering)
            {
                return side == ViaTypeViewSide.Both ? ViaTypeViewSide.Top : side;
            }

            return ViaTypeViewSide.Both;
        }
        set => Set(ref side, value);
    }

    /// <summary>
    /// For the listed types, this compares the stored field rather than the Side getter, so a
    /// stored Both gives false here even though Side reports Top. Other types always report a top
    /// cover.
    /// </summary>
    public bool HasTopCover()
    {
        var type = ViaType;
        if (type is PCB.TViaStructureType.eViaStructureType_1A_Tenting or PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering or PCB.TViaStructureType.eViaStructureType_3A_Plugging or PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering or PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering)
        {
            return side == ViaTypeViewSide.Top;
        }

        return true;
    }

    /// <summary>
    /// Mirrors HasTopCover for the bottom: listed types need a stored Bottom, and all other types
    /// return true.
    /// </summary>
    public bool HasBottomCover()
    {
        var type = ViaType;
        if (type is PCB.TViaStructureType.eViaStructureType_1A_Tenting or PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering or PCB.TViaStructureType.eViaStructureType_3A_Plugging or PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering or PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering)
        {
            return side == ViaTypeViewSide.Bottom;
        }

        return true;
    }

    #endregion

    #region Logic

    /// <summary>
    /// Answers the ViaType parameter with the enum's GetName text and passes every other name to
    /// the base.
    /// </summary>
    public override string GetItemParam(string paramName)
    {
        if (paramName == nameof(ViaType))
        {
            return ViaType.GetName();
        }

        return base.GetItemParam(paramName);
    }

    /// <summary>
    /// Yields only the ViaType name; no base parameter names are added.
    /// </summary>
    public override IEnumerable<string> GetItemParamNames()
    {
        yield return nameof(ViaType);
    }

    /// <summary>
    /// Returns DefaultRect whatever the via type or side.
    /// </summary>
    public override Rect GetViewSideBounds()
    {
        return DefaultRect;
    }

    #endregion
}
