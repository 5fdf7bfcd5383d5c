/*
 * Exported through MEF as the PDM service. It offers only a PDM name, which is a fixed value.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    [Export(typeof(IPdmService))]
    public class PdmService : IPdmService
    {
        public string PdmName
        {
            get
            {
                return "";
            }
        }
    }
}
