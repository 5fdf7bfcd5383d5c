/*
 * Exposes a drawing document along with a settable sequence of layer presenters being shown.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
	public interface ILayersListSource
	{
		DrawingDocument Document { get; }
		IEnumerable<BoardLayerPresenter> ShowedLayers { get; set; }
	}
}
