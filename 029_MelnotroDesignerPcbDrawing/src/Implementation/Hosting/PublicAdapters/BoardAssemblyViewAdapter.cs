/*
 * Exposes a board assembly view to automation callers: its scale, variant, rotation and view side.
 * Rotation and view side travel as integers through the protocol enums, and variant and view-side
 * changes refresh board information.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class BoardAssemblyViewAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_AssemblyView
	{
		private BoardAssemblyView view;

		public BoardAssemblyViewAdapter(BoardAssemblyView view, IComponentCompositionService compositionService)
			: base(view, compositionService)
		{
			this.view = view;
		}

		protected override bool SupportsServiceImpl(string argServiceName)
		{
			return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_AssemblyView";
		}

		[DispId(527223)]
		public double GetState_Scale()
		{
			// Reads EffectiveScaleValue, while SetState_Scale writes CustomScale.
			return this.view.EffectiveScaleValue;
		}

		[DispId(527205)]
		public string GetState_Variant()
		{
			return this.view.Variant;
		}

		[DispId(527186)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int Internal_GetState_Rotation()
		{
			EDP.TOrthogonalRotation protocolRotation = this.view.Rotation.ConvertEnum<OrthogonalRotation, EDP.TOrthogonalRotation>();
			return protocolRotation.ToDataV2();
		}

		[DispId(527235)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int Internal_GetState_ViewSide()
		{
			var protocolViewSide = this.view.ViewSide.ConvertEnum<BoardAssemblyViewSide, EDP.TBoardViewSide>();
			return protocolViewSide.ToDataV2();
		}

		[DispId(527175)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetState_Rotation(int argValue)
		{
			// Unlike the view side and variant setters, a rotation change does not call
			// UpdateBoardInformation.
			this.view.Rotation = argValue.ToObject<OrthogonalRotation>();
		}

		[DispId(527224)]
		public void SetState_Scale(double argValue)
		{
			this.view.CustomScale = argValue;
			// Turning UseCustomScale on makes a set value take effect rather than only being
			// stored.
			this.view.UseCustomScale = true;
		}

		[DispId(527136)]
		public void SetState_Variant(string argValue)
		{
			// Names that CheckVarianName rejects are ignored silently, with no refresh.
			if (this.CheckVarianName(argValue, out var variant))
			{
				this.view.Variant = variant;
				this.UpdateBoardInformation();
			}
		}

		[DispId(527219)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetState_ViewSide(int argSide)
		{
			this.view.ViewSide = argSide.ToObject<BoardAssemblyViewSide>();
			this.UpdateBoardInformation();
		}
	}
}
