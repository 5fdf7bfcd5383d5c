/*
 * Applies sheet properties by sending property-change commands through the imported commands
 * service, either to one page or to every page of a document in turn.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(ISheetPropertiesService))]
    internal class SheetPropertiesService : ISheetPropertiesService
    {
        [Import]
        private ICommandsService commandsService = null!;

        public void ApplySheetPropertiesToPage(SheetProperties properties, DrawingDocumentPage page)
        {
            // The index passed is one less than HumanlyIndex, so a page whose HumanlyIndex is 3 is
            // addressed as 2.
            commandsService.Execute(new SheetPropertiesPropertyChangeCommand(page.Document, page.HumanlyIndex - 1, properties));
        }

        public void ApplySheetPropertiesTgalbeVio(SheetProperties properties, DrawingDocument document)
        {
            foreach (var page in document.Pages)
            {
                ApplySheetPropertiesToPage(properties, page);
            }
        }
    }
}
