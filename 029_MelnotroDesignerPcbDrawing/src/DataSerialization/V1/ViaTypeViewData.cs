/*
 * Saves and loads a via-type view. FromObject stores the via type, source stack id, side and four
 * styles, with the styles kept as resource ids. ToObject rebuilds the view from these values. Each
 * direction then passes the inherited fields to the base class.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class ViaTypeViewData : BoardViewBaseData
{
	[DataMember]
	public int ViaType { get; set; }

	[DataMember]
	public int LineStyleId { get; set; }

	[DataMember]
	public int HoleFillId { get; set; }

	[DataMember]
	public int PlugFillId { get; set; }

	[DataMember]
	public int CoverFillId { get; set; }

	[DataMember]
	public string SourceStackId { get; set; }

	[DataMember]
	public int Side { get; set; }

	public static ViaTypeViewData FromObject(ViaTypeView obj, IFillDataEnvironment environment)
	{
		// The line style id comes from the line style provider and the three fill ids come from
		// the fill style provider, matching the providers that ToObject reads them back from.
		ViaTypeViewData viaTypeViewData = new ViaTypeViewData
		{
			ViaType = obj.ViaType.ToDataV2(),
			SourceStackId = obj.SourceStackId,
			Side = obj.Side.ToDataV2(),
			LineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle),
			HoleFillId = environment.FillStyleIdProvider.GetResourceId(obj.HoleFillStyle),
			PlugFillId = environment.FillStyleIdProvider.GetResourceId(obj.PlugFillStyle),
			CoverFillId = environment.FillStyleIdProvider.GetResourceId(obj.CoverFillStyle)
		};
		BoardViewBaseData.FillData(viaTypeViewData, obj, environment);
		return viaTypeViewData;
	}

	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		ViaTypeView viaTypeView = new ViaTypeView(Id)
		{
			ViaType = ViaType.ToObject<PCB.TViaStructureType>(),
			SourceStackId = SourceStackId,
			Side = Side.ToObject<ViaTypeViewSide>()
		};
		// A stored id of -1 skips the lookup, so the view keeps the style it was constructed with.
		// For example, HoleFillId -1 leaves HoleFillStyle untouched, while PlugFillId 3 is fetched
		// from the fill provider.
		if (LineStyleId != -1)
		{
			viaTypeView.LineStyle = environment.LineStyleProvider.GetResource(LineStyleId);
		}
		if (HoleFillId != -1)
		{
			viaTypeView.HoleFillStyle = environment.FillStyleProvider.GetResource(HoleFillId);
		}
		if (PlugFillId != -1)
		{
			viaTypeView.PlugFillStyle = environment.FillStyleProvider.GetResource(PlugFillId);
		}
		if (CoverFillId != -1)
		{
			viaTypeView.CoverFillStyle = environment.FillStyleProvider.GetResource(CoverFillId);
		}
		FillObject(viaTypeView, environment);
		return viaTypeView;
	}
}
