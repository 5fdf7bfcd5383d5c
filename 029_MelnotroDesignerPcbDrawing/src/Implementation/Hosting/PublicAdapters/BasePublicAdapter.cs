/*
 * Root of the COM-visible automation adapters; it holds the composition service each derived
 * adapter receives at construction.
 */
using System.Runtime.InteropServices;

using Melnotro.Designer.PcbDrawing.Contracts;

using DXP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class BasePublicAdapter : SupportService
	{
		protected IComponentCompositionService CompositionService { get; private set; }

		public BasePublicAdapter(IComponentCompositionService service)
		{
			this.CompositionService = service;
		}
	}
}
