/*
 * Exported through MEF as the IErrorHandlingService; it forwards error details to the host
 * client's exception handler and reports support only for the MelnotroDesigner application.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using DXP;

namespace Melnotro.Designer.Mechatronic.AD
{
    [Export(typeof(IErrorHandlingService))]
    internal class AdErrorHandlingService : IErrorHandlingService, IApplicationSpecific
    {
        [Import]
        IUiService _uiService;

        public void ShowErrorHandlingUi(string message, string details)
        {
            GlobalVars.Client.HandleException(details);
        }

        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.MelnotroDesigner;
        }

        public IActionLogger ActionLogger { get; set; }
    }
}
