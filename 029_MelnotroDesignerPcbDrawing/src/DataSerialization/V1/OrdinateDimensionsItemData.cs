/*
 * Restores an ordinate dimension group, made of a zero anchor plus a list of measured anchors, and
 * converts the per-anchor tolerance settings. Unlike the other dimension records, it derives
 * directly from DrawingDocumentItemData and sets every value itself in ToObject. Plain fields are
 * copied, units use the obsolete-plus-V2 pair, and font and line styles are looked up by id
 * through the environment's providers with default fallbacks. Anchors are added one by one, with
 * their tolerance info matched by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
/// Both directions create a new object on each call. ToData writes the tolerance type in both its
/// obsolete and V2 forms, and ToObject decodes the obsolete form before passing it into the V2
/// conversion.
/// </summary>
internal static class DimensionAnchorInfoDataExtensions
{
	public static DimensionAnchorInfoData ToData(this DimensionAnchorInfo obj)
	{
		return new DimensionAnchorInfoData
		{
			ToleranceType = DimensionToleranceTypeDataConverter.ToData(obj.ToleranceType),
			ToleranceTypeV2 = obj.ToleranceType.ToDataV2(),
			PositiveTolerance = obj.PositiveTolerance,
			NegativeTolerance = obj.NegativeTolerance
		};
	}

	public static DimensionAnchorInfo ToObject(this DimensionAnchorInfoData data)
	{
		return new DimensionAnchorInfo()
		{
			ToleranceType = data.ToleranceTypeV2.ToObject(data.ToleranceType.ToObject()),
			PositiveTolerance = data.PositiveTolerance,
			NegativeTolerance = data.NegativeTolerance
		};
	}

}

[DataContract(Name = "DimensionAnchorInfo")]
internal class DimensionAnchorInfoData
{
	[DataMember, ObsoleteV19] public DimensionToleranceTypeData ToleranceType { get; set; }
	[DataMember] public int? ToleranceTypeV2 { get; set; }
	[DataMember] public double PositiveTolerance { get; set; }
	[DataMember] public double NegativeTolerance { get; set; }
}

[DataContract(Name = "OrdinateDimensionsItem")]
internal class OrdinateDimensionsItemData : DrawingDocumentItemData
{
	#region Properties

	[DataMember] public SnapAnchorData ZeroDimensionAnchor { get; set; }

	/// <summary>
	/// Read as a list parallel to DimensionAnchorInfos: the info at position i belongs to the
	/// anchor at position i.
	/// </summary>
	[DataMember] public IEnumerable<SnapAnchorData> DimensionAnchors { get; set; }

	[DataMember] public IEnumerable<DimensionAnchorInfoData> DimensionAnchorInfos { get; set; }

	[DataMember] public double BaseLineOffset { get; set; }

	[DataMember] public VectorData BaseLineDirection { get; set; }

	[DataMember] public int ValuePrecision { get; set; }

	[DataMember] public int DualValuePrecision { get; set; }

	[DataMember] public int TolerancePrecision { get; set; }

	[DataMember] public int DualTolerancePrecision { get; set; }

	[DataMember] public string TextSuffix { get; set; }

	[DataMember] public string TextPrefix { get; set; }

	[DataMember] public bool ShowUnitNames { get; set; }

	[DataMember, ObsoleteV19] public MeasurementSystemData Units { get; set; }

	[DataMember] public int? UnitsV2 { get; set; }

	[DataMember] public bool ShowDualUnits { get; set; }

	[DataMember, ObsoleteV19] public MeasurementSystemData DualUnits { get; set; }

	[DataMember] public int? DualUnitsV2 { get; set; }

	[DataMember] public ColorData TextColor { get; set; }

	[DataMember] public bool UseDocumentFont { get; set; }

	[DataMember] public int FontStyleId { get; set; }

	[DataMember] public int ExtensionLineStyleId { get; set; }

	[DataMember] public double ExtensionLinesOffset { get; set; }

	[DataMember] public double ExtensionLinesGap { get; set; }

	[DataMember] public double ExtentionLineTextTransition { get; set; }

	[DataMember] public int DimensionLineStyleId { get; set; }

	[DataMember] public ArrowStyleData ArrowStyle { get; set; }

	[DataMember] public bool ToleranceUseDocumentFont { get; set; }

	[DataMember] public int ToleranceFontStyleId { get; set; }

	[DataMember] public ColorData ToleranceTextColor { get; set; }
	#endregion

	#region Mappers
	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		var obj = new OrdinateDimensionsItem(Id);
		obj.ZeroDimensionAnchor = SnapAnchorData.ToObject(this.ZeroDimensionAnchor);
		// The stored BaseLineOffset and BaseLineDirection fill the item's ZeroLineLength and
		// ZeroLineDirection.
		obj.ZeroLineLength = this.BaseLineOffset;
		obj.ZeroLineDirection = this.BaseLineDirection.ToObject();

		obj.ValuePrecision = this.ValuePrecision;
		obj.DualValuePrecision = this.DualValuePrecision;
		obj.TolerancePrecision = this.TolerancePrecision;
		obj.DualTolerancePrecision = this.DualTolerancePrecision;
		obj.TextSuffix = this.TextSuffix;
		obj.TextPrefix = this.TextPrefix;
		obj.ShowUnitNames = this.ShowUnitNames;
		obj.Units = UnitsV2.ToObject(Units.ToObject());
		// Loaded ordinate dimensions use their own units and dual units, because the record holds
		// no flag for document units.
		obj.UseDocumentUnits = false;
		obj.ShowDualUnits = this.ShowDualUnits;
		obj.DualUnits = DualUnitsV2.ToObject(DualUnits.ToObject());
		obj.UseDocumentDualUnits = false;

		obj.TextColor = this.TextColor.ToObject();
		obj.UseDocumentFont = this.UseDocumentFont;
		obj.ExtensionLinesOffset = this.ExtensionLinesOffset;
		obj.ExtensionLinesGap = this.ExtensionLinesGap;
		obj.ExtentionLineTextTransition = this.ExtentionLineTextTransition;

		obj.ArrowStyle = this.ArrowStyle.ToObject();

		// Each style id is resolved through its provider. An id the provider does not contain gets
		// a clone of the rendering default, so the item does not hold the default instance itself.
		// The extension line falls back to the dimension line default as well.
		if (environment.FontStyleProvider.Contains(FontStyleId))
		{
			obj.FontStyle = environment.FontStyleProvider.GetResource(FontStyleId);
		}
		else
		{
			obj.FontStyle = RenderingDefaults.DefaultFontStyle.Clone();
		}

		if (environment.LineStyleProvider.Contains(ExtensionLineStyleId))
		{
			obj.ExtensionLineStyle = environment.LineStyleProvider.GetResource(ExtensionLineStyleId);
		}
		else
		{
			obj.ExtensionLineStyle = RenderingDefaults.DefaultDimensionLineStyle.Clone();
		}

		if (environment.LineStyleProvider.Contains(DimensionLineStyleId))
		{
			obj.DimensionLineStyle = environment.LineStyleProvider.GetResource(DimensionLineStyleId);
		}
		else
		{
			obj.DimensionLineStyle = RenderingDefaults.DefaultDimensionLineStyle.Clone();
		}

		// Tolerance infos are applied only when present and equal in count to the anchors. With 3
		// anchors and 2 infos, none is applied, and every anchor keeps whatever info the item
		// already holds for it.
		DimensionAnchorInfoData[] dimensionAnchorInfos = null;
		if (this.DimensionAnchorInfos != null && this.DimensionAnchorInfos.Count() == this.DimensionAnchors.Count())
		{
			dimensionAnchorInfos = this.DimensionAnchorInfos.ToArray();
		}

		int iBaseOrdinates = 0;
		// AddAnchor must run before GetDimensionAnchorInfo, which is asked for the info of the
		// anchor just added; the decoded info is copied into it. iBaseOrdinates advances once per
		// anchor to stay aligned with the info array.
		foreach (var anchor in DimensionAnchors.Select(r => SnapAnchorData.ToObject(r)).ToArray())
		{
			obj.AddAnchor(anchor);
			if (dimensionAnchorInfos != null)
			{
				dimensionAnchorInfos[iBaseOrdinates].ToObject().CopyTo(obj.GetDimensionAnchorInfo(anchor));
			}
			iBaseOrdinates++;
		}



		// With no stored tolerance color, the tolerance text copies the main text color, the
		// document-font flag and a clone of the font style. With one stored, an unknown
		// ToleranceFontStyleId leaves ToleranceFontStyle unassigned here.
		if (ToleranceTextColor == null)
		{
			obj.ToleranceTextColor = TextColor.ToObject();
			obj.ToleranceUseDocumentFont = UseDocumentFont;
			obj.ToleranceFontStyle = obj.FontStyle?.Clone();
		}
		else
		{
			obj.ToleranceTextColor = ToleranceTextColor.ToObject();
			obj.ToleranceUseDocumentFont = ToleranceUseDocumentFont;

			if (environment.FontStyleProvider.Contains(ToleranceFontStyleId))
			{
				obj.ToleranceFontStyle = environment.FontStyleProvider.GetResource(ToleranceFontStyleId);
			}

		}

		return obj;
	}

	#endregion
}
