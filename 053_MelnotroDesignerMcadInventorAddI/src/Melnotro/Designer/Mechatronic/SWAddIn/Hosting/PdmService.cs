/*
 * Supplies an IPdmService to MEF composition with a fixed name.
 */
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.SWAddIn.Hosting
{
    /// <summary>
    /// MEF uses this class for imports of IPdmService.
    /// </summary>
    [Export(typeof(IPdmService))]
    public class PdmService : IPdmService
    {
        public string PdmName
        {
            get { return ""; }
        }
    }
}
