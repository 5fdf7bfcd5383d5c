/*
 * Presents one enclosure body reference as a list row and uses the document service to tell
 * whether the body belongs to the current device; a body that is no longer alive is flagged as a
 * warning.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.UI2;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels;

public class EnclusureBodyItemViewModel : ViewModelBase {
    private readonly IDocumentService documentService;

    public EnclusureBodyItemViewModel(EnclosureBody enclosureBody, IDocumentService documentService) {
        this.documentService = documentService;
        EnclosureBody = enclosureBody;
    }

    public EnclosureBody EnclosureBody {get; private set;}
    public bool HasWarnings { get => EnclosureBody.IsAlive == false; }
    public bool IsSelected { get; set; }

    /// <summary>
    /// The device check comes first, so a dead body from another device shows the context message
    /// rather than the not-found one.
    /// </summary>
    public string Tooltip {
        get {
            if (!documentService.IsCurrentDeviceEnclosure(EnclosureBody)) return string.Format( LocalizedStrings.ThisReferenceIsValidInContext0Only, EnclosureBody.Device);
            if(EnclosureBody.IsAlive) return string.Format( LocalizedStrings._0ofdevice1, EnclosureBody.Name, EnclosureBody.Device);
            return LocalizedStrings.UnableFindPartInCurrentAssembly;
        }
    }
}
