/*
 * Serializes a callout document item and rebuilds it, including items saved before the
 * multi-target list existed. FromObject writes the current TargetAnchors list and also legacy
 * single-target fields taken from index 0. It stores style references as resource ids from the
 * environment and writes enum settings in both legacy and V2 form. ToObject prefers the current
 * fields and falls back to the legacy ones, resolving style ids through the environment with -1
 * meaning none stored. It also supplies defaults for colors and border size when they are missing,
 * and shared item members are handled last.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract (Name = "Callout")]
internal class CalloutDocumentItemData : DrawingDocumentItemData
{
    [DataMember]
    [ObsoleteV19]
    public CalloutSourceData[] Sources { get; set; }

    [DataMember]
    [ObsoleteV19]
    public SnapAnchorData TargetAnchor { get; set; }

    [DataMember]
    [ObsoleteV19]
    public CalloutElbowStyleData ElbowStyle { get; set; }

    [DataMember]
    public int? ElbowStyleV2 { get; set; }

    [DataMember]
    public double ElbowLength { get; set; }

    // use V2 starting from melnotro 19. ElbowPositionV2 = null can be found only in older versions
    [DataMember]
    [ObsoleteV19]
    public CalloutElbowPositionData ElbowPosition { get; set; }

    [DataMember]
    public int? ElbowPositionV2 { get; set; }

    [DataMember]
    public VectorData Leader { get; set; }

    [DataMember]
    public int LineStyleId { get; set; }

    [DataMember]
    public int? BorderLineStyleId { get; set; }

    [DataMember]
    public ColorData BackgroundColor { get; set; }

    [DataMember]
    public int FontStyleId { get; set; }

    [DataMember]
    public int ArrowStyleId { get; set; }

    [DataMember]
    public bool UseDocumentFont { get; set; }

    [DataMember]
    public ColorData ForegroundTextColor { get; set; }

    [DataMember]
    public int Symbol { get; set; }

    [DataMember]
    public bool SymbolContour { get; set; }

    // reference along the line (0.5 is symbol center)
    [DataMember]
    [ObsoleteV19]
    public double? SymbolReference { get; set; }

    [DataMember]
    public CalloutTargetsData TargetAnchors { get; set; }

    [DataMember]
    public string Prefix { get; set; }

    [DataMember]
    public bool? BorderAutoSize { get; set; }

    // Only relevant for BorderAutoSize=false
    [DataMember]
    public double BorderWidth { get; set; }

    // Only relevant for BorderAutoSize=false
    [DataMember]
    public double BorderHeight { get; set; }

    public static CalloutDocumentItemData FromObject (
        CalloutDocumentItem obj,
        IFillDataEnvironment environment)
    {
        var data = new CalloutDocumentItemData
        {
            Sources = obj.TargetAnchors
                == null
                    ? null
                    : new[] { CalloutSourceData.FromObject(obj.TargetAnchors.GetSource(0)) },

            TargetAnchor = obj.TargetAnchors
                == null
                    ? null
                    : SnapAnchorData.FromObject(obj.TargetAnchors.GetAnchor(0)),
            ElbowStyle = obj.ElbowStyle.FromObject(),
            ElbowStyleV2 = obj.ElbowStyle.ToDataV2(),
            ElbowLength = obj.ElbowLength,
            ElbowPosition = obj.ElbowPosition.FromObject(),
            ElbowPositionV2 = obj.ElbowPosition.ToDataV2(),
            Leader = VectorData.FromObject(obj.Leader),
            UseDocumentFont = obj.UseDocumentFont,
            ForegroundTextColor = obj.TextColor.ToData(),

            LineStyleId = environment.GetResourceId(obj.LineStyle),
            BorderLineStyleId = environment.GetResourceId(obj.BorderLineStyle),
            BackgroundColor = obj.BackgroundColor.ToData(),
            FontStyleId = environment.GetResourceId(obj.FontStyle),
            ArrowStyleId = environment.GetResourceId(obj.ArrowStyle),
            Symbol = obj.Symbol.ToDataV2(),
            SymbolContour = obj.SymbolContour,
            SymbolReference = obj.TargetAnchors?.GetSource(0)?.SymbolReference,

            TargetAnchors = CalloutTargetsData.FromObject(obj.TargetAnchors),

            Prefix = obj.Prefix,

            BorderAutoSize = obj.BorderAutoSize,
            BorderWidth = obj.BorderWidth,
            BorderHeight = obj.BorderHeight
        };

        FillData(data, obj, environment);
        return data;
    }

    public override DrawingDocumentItem ToObject (
        DrawingDocumentPage page,
        IFillObjectEnvironment environment)
    {
        var callout = new CalloutDocumentItem(Id)
        {
            ElbowStyle = ElbowStyleV2.ToObject(ElbowStyle.ToObject()),
            ElbowLength = ElbowLength,
            ElbowPosition = ElbowPositionV2.ToObject(ElbowPosition.ToObject()),
            Leader = Leader.ToObject(),
            UseDocumentFont = UseDocumentFont,
            Symbol = Symbol.ToObject<CalloutSymbol>(),
            SymbolContour = SymbolContour,
            TargetAnchors = TargetAnchors?.ToObject(SymbolReference),
            Prefix = Prefix ?? ""
        };

        // A null TargetAnchors means the data has no current target list, so the legacy
        // TargetAnchor and Sources fields are read instead. The result is never null; at worst it
        // is an empty CalloutTargets.
        if (callout.TargetAnchors == null)
        {
            callout.TargetAnchors = new CalloutTargets();
            if (TargetAnchor != null)
            {
                // Pairs the legacy anchor with the first legacy source, or with a new default
                // CalloutSource when none was stored.
                var support = Sources?.FirstOrDefault()?.ToObject(SymbolReference) ?? new CalloutSource();
                callout.TargetAnchors.AddAnchor(TargetAnchor.ToObject(), support);
            }
        }

        // -1 marks a missing resource id, and in that case the property keeps whatever value the
        // CalloutDocumentItem constructor gave it.
        if (LineStyleId != -1)
        {
            callout.LineStyle = environment.GetLineStyle(LineStyleId);
        }

        if (FontStyleId != -1)
        {
            callout.FontStyle = environment.GetFontStyle(FontStyleId);
        }

        if (ArrowStyleId != -1)
        {
            callout.ArrowStyle = environment.GetArrowStyle(ArrowStyleId);
        }

        // A null or -1 border style falls back to the main line style, so the border follows the
        // line unless a separate style was saved. If both ids are -1, the border style is left as
        // constructed.
        if (BorderLineStyleId.GetValueOrDefault(-1) != -1)
        {
            callout.BorderLineStyle = environment.GetLineStyle(BorderLineStyleId.Value);
        }
        else if (LineStyleId != -1)
        {
            callout.BorderLineStyle = environment.GetLineStyle(LineStyleId);
        }

        // A missing background color makes the callout transparent.
        callout.BackgroundColor = BackgroundColor != null
            ? BackgroundColor.ToObject()
            : Colors.Transparent;

        // This depends on LineStyle having been resolved above: with no stored text color the text
        // takes the line style's color, and falls back to black only when there is no line style.
        callout.TextColor = ForegroundTextColor != null
            ? ForegroundTextColor.ToObject()
            : callout.LineStyle != null
                ? callout.LineStyle.Color
                : Colors.Black;

        // A stored flag means width and height were saved alongside it and are used as they are.
        if (BorderAutoSize.HasValue)
        {
            callout.BorderAutoSize = BorderAutoSize.Value;
            callout.BorderWidth = BorderWidth;
            callout.BorderHeight = BorderHeight;
        }
        else // fallback for all document item saved by previous versions
        {
            // Without a stored flag the stored BorderWidth and BorderHeight are ignored; auto size
            // is switched on and both sides start at DefaultSize.
            callout.BorderAutoSize = true;
            callout.BorderWidth = CalloutDocumentItem.DefaultSize;
            callout.BorderHeight = CalloutDocumentItem.DefaultSize;
        }

        // Shared members are filled last, on the finished callout.
        FillObject(callout, environment);
        return callout;
    }
}
