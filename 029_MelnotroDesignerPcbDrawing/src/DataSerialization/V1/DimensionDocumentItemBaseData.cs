/*
 * Carries the settings that every dimension kind shares and maps them in both directions. Subclass
 * ToData methods create their own record and then call FillFromObject to add these values;
 * subclass ToObject methods construct the item and then call FillObject. Tolerance type and dual
 * units are each kept in two members, an obsolete typed field and a nullable int V2 field. Writing
 * fills both, and reading decodes the obsolete one first and passes the result into the V2
 * conversion.
 */
using System.Runtime.Serialization;
using System.Windows.Media;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal abstract class DimensionDocumentItemBaseData : DrawingDocumentItemData
{

	#region Properties

	[DataMember] public double OverriddenValue { get; set; }
	[DataMember] public bool IsValueOverridden { get; set; }
	[DataMember, ObsoleteV19] public DimensionToleranceTypeData ToleranceType { get; set; }
	[DataMember] public int? ToleranceTypeV2 { get; set; }
	[DataMember] public double PositiveTolerance { get; set; }
	[DataMember] public double NegativeTolerance { get; set; }
	[DataMember] public bool ShowUnitNames { get; set; }
	[DataMember] public int ValuePrecision { get; set; }
	[DataMember] public int TolerancePrecision { get; set; }
	[DataMember] public bool ShowDualUnits { get; set; }
	[DataMember, ObsoleteV19] public MeasurementSystemData DualUnits { get; set; }
	[DataMember] public int? DualUnitsV2 { get; set; }
	[DataMember] public int DualValuePrecision { get; set; }
	[DataMember] public int DualTolerancePrecision { get; set; }
	[DataMember] public int ExtensionLineStyleId { get; set; }
	[DataMember] public int DimensionLineStyleId { get; set; }
	[DataMember] public int FontStyleId { get; set; }
	[DataMember] public int ArrowStyleId { get; set; }
	[DataMember] public double ExtensionLinesGap { get; set; }
	[DataMember] public double ExtensionLinesOffset { get; set; }
	[DataMember] public string TextSuffix { get; set; }
	[DataMember] public string TextPrefix { get; set; }
	[DataMember] public bool UseDocumentFont { get; set; }
	[DataMember] public ColorData TextColor { get; set; }
	[DataMember] public bool ToleranceUseDocumentFont { get; set; }
	[DataMember] public int ToleranceFontStyleId { get; set; }
	[DataMember] public ColorData ToleranceTextColor { get; set; }
	[DataMember] public bool UseDocumentUnits { get; set; }
	[DataMember] public bool UseDocumentDualUnits { get; set; }

	#endregion

	#region Mappers

	#region Object to Data
	/// <summary>
	/// FillData runs first, so the generic item fields are set before the dimension fields. The
	/// caller owns data and has already filled its subclass-specific members, as
	/// LinearDimensionDocumentItemData's ToData does.
	/// </summary>
	internal static void FillFromObject(DimensionDocumentItemBaseData data, DimensionDocumentItemBase obj, IFillDataEnvironment environment)
	{
		FillData(data, obj, environment);

		data.OverriddenValue = obj.OverriddenValue;
		data.IsValueOverridden = obj.IsValueOverridden;


		// Both encodings are written from the same value, so a reader of either member gets the
		// same tolerance type; DualUnits uses the same pairing below.
		data.ToleranceType = DimensionToleranceTypeDataConverter.ToData(obj.ToleranceType);
		data.ToleranceTypeV2 = obj.ToleranceType.ToDataV2();
		data.PositiveTolerance = obj.PositiveTolerance;
		data.NegativeTolerance = obj.NegativeTolerance;
		data.ShowUnitNames = obj.ShowUnitNames;
		data.ValuePrecision = obj.ValuePrecision;
		data.TolerancePrecision = obj.TolerancePrecision;
		data.ShowDualUnits = obj.ShowDualUnits;
		data.DualUnits = MeasurementSystemDataConverter.ToData(obj.DualUnits);
		data.DualUnitsV2 = obj.DualUnits.ToDataV2();
		data.DualValuePrecision = obj.DualValuePrecision;
		data.DualTolerancePrecision = obj.DualTolerancePrecision;
		data.ExtensionLinesGap = obj.ExtensionLinesGap;
		data.ExtensionLinesOffset = obj.ExtensionLinesOffset;
		data.TextSuffix = obj.TextSuffix;
		data.TextPrefix = obj.TextPrefix;
		data.UseDocumentFont = obj.UseDocumentFont;
		data.ToleranceUseDocumentFont = obj.ToleranceUseDocumentFont;
		data.TextColor = obj.TextColor.ToData();
		data.ToleranceTextColor = obj.ToleranceTextColor.ToData();
		data.UseDocumentUnits = obj.UseDocumentUnits;
		data.UseDocumentDualUnits = obj.UseDocumentDualUnits;
	}

	#endregion

	#region Data to Object
	/// <summary>
	/// The base FillObject runs first, then obj is cast. The cast throws InvalidCastException if
	/// obj is not a DimensionDocumentItemBase, so only dimension items may be passed in.
	/// </summary>
	protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
	{
		base.FillObject(obj, environment);

		var dimensionObj = (DimensionDocumentItemBase)obj;

		dimensionObj.OverriddenValue = OverriddenValue;
		dimensionObj.IsValueOverridden = IsValueOverridden;

		// The obsolete ToleranceType is decoded first, and its result is the argument of the V2
		// conversion, so both stored forms take part in choosing the final tolerance type.
		dimensionObj.ToleranceType = ToleranceTypeV2.ToObject(ToleranceType.ToObject());
		dimensionObj.PositiveTolerance = PositiveTolerance;
		dimensionObj.NegativeTolerance = NegativeTolerance;
		dimensionObj.ShowUnitNames = ShowUnitNames;
		dimensionObj.ValuePrecision = ValuePrecision;
		dimensionObj.TolerancePrecision = TolerancePrecision;
		dimensionObj.ShowDualUnits = ShowDualUnits;
		dimensionObj.DualUnits = DualUnitsV2.ToObject(DualUnits.ToObject());
		dimensionObj.DualValuePrecision = DualValuePrecision;
		dimensionObj.DualTolerancePrecision = DualTolerancePrecision;
		dimensionObj.ExtensionLinesGap = ExtensionLinesGap;
		dimensionObj.ExtensionLinesOffset = ExtensionLinesOffset;
		dimensionObj.TextSuffix = TextSuffix;
		dimensionObj.TextPrefix = TextPrefix;
		dimensionObj.UseDocumentFont = UseDocumentFont;
		// A record with no TextColor loads as black text instead of failing on a null.
		dimensionObj.TextColor = TextColor != null ? TextColor.ToObject() : Colors.Black;
		dimensionObj.UseDocumentUnits = UseDocumentUnits;
		dimensionObj.UseDocumentDualUnits = UseDocumentDualUnits;

		// When no tolerance color was stored, the tolerance text inherits the main text's color
		// and document-font flag. This block must stay after the TextColor and UseDocumentFont
		// assignments because it reads them back from dimensionObj. Example: if TextColor and
		// ToleranceTextColor are both missing, both colors end up black.
		if (ToleranceTextColor == null)
		{
			dimensionObj.ToleranceTextColor = dimensionObj.TextColor;
			dimensionObj.ToleranceUseDocumentFont = dimensionObj.UseDocumentFont;
		}
		else
		{
			dimensionObj.ToleranceTextColor = ToleranceTextColor.ToObject();
			dimensionObj.ToleranceUseDocumentFont = ToleranceUseDocumentFont;
		}

	}
	#endregion

	#endregion
}
