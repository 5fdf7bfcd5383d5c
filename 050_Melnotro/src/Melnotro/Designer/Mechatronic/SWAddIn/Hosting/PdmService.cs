/*
 * Exports the PDM name through MEF. It is "Windchill" when an active Windchill server is set and
 * an empty string otherwise, evaluated on each read.
 */
using Melnotro.Designer.Mechatronic.Contracts.Pdm;

using CreoApp.CreoHost;

using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.SWAddIn.Hosting
{
    [Export(typeof(IPdmService))]
    public class PdmService : IPdmService
    {
        public string PdmName =>
            !string.IsNullOrEmpty(ProFileManagement.ActiveWindchillServer) ? "Windchill" : "";
    }
}
