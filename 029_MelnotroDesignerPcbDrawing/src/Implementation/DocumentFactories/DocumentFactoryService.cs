/*
 * Routes creation of properties view models and defaults editors to the exported IDocumentFactory
 * whose DocumentItemType matches the request. For an unknown type, the view model path returns
 * null and the support check returns false, but the defaults editor path throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	[Export(typeof(IDocumentFactoryService))]
	public class DocumentFactoryService : IDocumentFactoryService
	{
		/// <summary>
		/// MEF fills this with every exported IDocumentFactory; this class only reads it.
		/// </summary>
		[ImportMany]
		private IEnumerable<IDocumentFactory> factories;

		/// <summary>
		/// Returns null when no factory exists for the type, so callers can check IsSupportItemType
		/// first or handle null.
		/// </summary>
		public IPropertiesViewModel CreatePropertiesViewModelByPrimitiveType(DrawingDocumentItemType primitiveType, IMeasurementUnitConversionsProvider unitsConversionsProvider, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
		{
			if (!TryGetFactory(primitiveType, out IDocumentFactory factory)) return null;
			return factory.CreatePropertiesViewModel(unitsConversionsProvider, ui, uiMode);
		}

		public bool IsSupportItemType(DrawingDocumentItemType primitiveType)
		{
			return TryGetFactory(primitiveType, out _);
		}

		/// <summary>
		/// Unlike the view model path, a missing factory throws here through GetFactory.
		/// </summary>
		public IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUiByPrimitiveType(DrawingDocumentItemType primitiveType, IPropertiesViewModel viewModel)
		{
			return GetFactory(primitiveType).CreatePrimitiveDefaultsEditingUi(viewModel);
		}

		private IDocumentFactory GetFactory(DrawingDocumentItemType primitiveType)
		{
			if(!TryGetFactory(primitiveType, out IDocumentFactory factory))
			{
				throw new Exception($"Could not find a DocumentFactory for PrimitiveType = '{primitiveType}'");
			}
			return factory;
		}

		private bool TryGetFactory(DrawingDocumentItemType primitiveType, out IDocumentFactory factory)
		{
			// Scans the whole list on each call; if two factories share a type, enumeration order
			// decides which one wins.
			factory = factories.FirstOrDefault(f => f.DocumentItemType == primitiveType);
			return factory != null;
		}
	}
}
