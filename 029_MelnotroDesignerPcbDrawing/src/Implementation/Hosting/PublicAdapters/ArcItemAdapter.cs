/*
 * Exposes an arc drawing item to automation callers through dispatch ids. Angles are read and
 * written directly, and the radius goes through the base class's unit conversion.
 */
using System.Runtime.InteropServices;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ArcItemAdapter : DrawingDocumentItemAdapter, EDP.IDraftsman_ArcItem
	{
		private ArcDocumentItem item;

		public ArcItemAdapter(ArcDocumentItem item, IComponentCompositionService compositionService)
			: base(item, compositionService)
		{
			this.item = item;
		}

		protected override bool SupportsServiceImpl(string argServiceName)
		{
			// Adds the arc service name to the names the base adapter already answers to.
			return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_ArcItem";
		}

		[DispId(527238)]
		public double GetState_EndAngle()
		{
			return this.item.EndAngle;
		}

		[DispId(527170)]
		public double GetState_Radius()
		{
			// The radius is held in points and converted to caller units here, and back in
			// SetState_Radius; angles pass through unconverted.
			return PointsToUnits(this.item.Radius);
		}

		[DispId(527163)]
		public double GetState_StartAngle()
		{
			return this.item.StartAngle;
		}

		[DispId(527153)]
		public void SetState_EndAngle(double argValue)
		{
			this.item.EndAngle = argValue;
		}

		[DispId(527177)]
		public void SetState_Radius(double argValue)
		{
			this.item.Radius = this.UnitsToPoints(argValue);
		}

		[DispId(527218)]
		public void SetState_StartAngle(double argValue)
		{
			this.item.StartAngle = argValue;
		}
	}
}
