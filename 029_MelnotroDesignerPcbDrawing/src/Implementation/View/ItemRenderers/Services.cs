/*
 * Holds the text caching, measurement units, component composition and snap anchor services, so
 * render code can receive all four as one object.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
	/// <summary>
	/// Притендовал на роль центра внедрения сервисов, но не состоялся.
	/// </summary>
	public class Services
	{
		/// <summary>
		/// The arguments are stored as given, with no null checks.
		/// </summary>
		public Services(IComponentCompositionService componentCompositionService, ITextCachingService textCachingService,
			IMeasurementUnitsService measurementUnitsService, ISnapAnchorService snapAnchorService)
		{
			TextCachingService = textCachingService;
			MeasurementUnitsService = measurementUnitsService;
			ComponentCompositionService = componentCompositionService;
			SnapAnchorService = snapAnchorService;
		}

		public ITextCachingService TextCachingService { get; private set; }

		public IComponentCompositionService ComponentCompositionService { get; private set; }

		/// <summary>
		/// Gets the measurement units service.
		/// </summary>
		public IMeasurementUnitsService MeasurementUnitsService { get; }

		public ISnapAnchorService SnapAnchorService { get; }
	}
}
