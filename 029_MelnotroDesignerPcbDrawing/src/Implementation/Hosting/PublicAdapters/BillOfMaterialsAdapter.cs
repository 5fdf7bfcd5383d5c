/*
 * Exposes a bill-of-materials view to automation callers. Enum-valued state travels as integers:
 * getters convert the view enum to the protocol enum and then to an integer with ToDataV2. Setters
 * rebuild the view enum from the integer with ToObject. Each setter that changes data refreshes
 * board information afterwards.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;


namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class BillOfMaterialsAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_BillOfMaterialsTable
	{
		private BillOfMaterialsView view;

		public BillOfMaterialsAdapter(BillOfMaterialsView view, IComponentCompositionService compositionService)
			: base(view, compositionService)
		{
			this.view = view;
		}

		protected override bool SupportsServiceImpl(string argServiceName)
		{
			return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_BillOfMaterialsTable";
		}

		[DispId(527182)]
		public int GetState_SourceViewId()
		{
			// Returns the view's integer DataSource, which is separate from the DataSourceKind
			// enum read by Internal_GetState_DataSource.
			return this.view.DataSource;
		}

		[DispId(527176)]
		public string GetState_Variant()
		{
			return this.view.CurrentVariation.Variant;
		}

		[DispId(527139)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int Internal_GetState_DataSource()
		{
			// Two steps: the view enum is mapped to the protocol enum, and ToDataV2 turns that
			// into the integer callers receive.
			var protocolDataSource = this.view.DataSourceKind.ConvertEnum<BomDataSource, EDP.TBomDataSource>();
			return protocolDataSource.ToDataV2();
		}

		[DispId(527211)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int Internal_GetState_ViewMode()
		{
			var protocolViewMode = this.view.ViewMode.ConvertEnum<BomViewMode, EDP.TBomViewMode>();
			return protocolViewMode.ToDataV2();
		}

		[DispId(527128)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetState_DataSource(int argValue)
		{
			this.view.DataSourceKind = argValue.ToObject<BomDataSource>();
			this.UpdateBoardInformation();
		}

		[DispId(527173)]
		public void SetState_Variant(string argValue)
		{
			// Names that CheckVarianName rejects leave the variation unchanged, trigger no refresh
			// and report no error.
			if (this.CheckVarianName(argValue, out var variant))
			{
				this.view.CurrentVariation.Variant = variant;
				this.UpdateBoardInformation();
			}
		}

		[DispId(527221)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetState_ViewMode(int argValue)
		{
			// The integer maps straight to BomViewMode, without the protocol-enum step the getter
			// uses.
			this.view.ViewMode = argValue.ToObject<BomViewMode>();

			this.UpdateBoardInformation();
		}
	}
}
