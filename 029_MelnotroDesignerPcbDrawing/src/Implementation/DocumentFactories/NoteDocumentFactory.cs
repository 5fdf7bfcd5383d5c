using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
	/// <summary>
	/// Exported as IDocumentFactory for the service's ImportMany list; the lookup finds it only by
	/// Note, so that kind must not be reused elsewhere.
	/// </summary>
	[Export(typeof(IDocumentFactory))]
	internal sealed class NoteDocumentFactory : BaseDocumentFactory<NoteDocumentItemPropertiesUI, NotePropertiesViewModel>
	{
		[ImportingConstructor]
		public NoteDocumentFactory(IComponentCompositionService componentCompositionService) : base(componentCompositionService)
		{
		}

		public override DrawingDocumentItemType DocumentItemType => DrawingDocumentItemType.Note;

		/// <summary>
		/// The defaults of notes are edited in the notes' own defaults editor: the note's page (with a view
		/// model of its own, made when the editor is initialized) and the list of the note's elements.
		/// </summary>
		public override IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUi(IPropertiesViewModel viewModel)
		{
			return new NoteDocumentItemDefaultsUI(viewModel.UnitConversionsProvider, ComponentCompositionService, viewModel.Ui);
		}
	}
}
