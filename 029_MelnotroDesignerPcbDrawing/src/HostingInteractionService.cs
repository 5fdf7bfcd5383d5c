/*
 * Exported through MEF as the hosting-interaction service, this class forwards status-bar text and
 * command launches to the host client and decides whether the host's technology sets license a
 * given drawing document kind. Initialize must be called with the server module before either
 * license check, since both read that stored module; the view overload only forwards its
 * document's kind. The templates-folder lookup walks the workspace preferences with
 * null-conditional steps and falls back to an empty string.
 */
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IHostingInteractionService))]
    internal class HostingInteractionService : IHostingInteractionService
    {
        private DXP.ServerModule serverModule;

        public void Initialize(DXP.ServerModule serverModule)
        {
            this.serverModule = serverModule;
        }

        public void SetStatusBarText(int index, string text)
        {
            DXP.Utils.StatusBarSetState(index, text);
        }

        public void LaunchCommand(string command, string paratemets)
        {
            DXP.IClientHelper.GetCommandLauncher(DXP.GlobalVars.Client).LaunchCommand(command, ref paratemets, null);
        }

        public bool IsAdLicenseValid(DrawingDocumentKind kind)
        {
            uint techSetsMask = 0;

            // When fetching the technology sets returns null, every document kind is reported
            // unlicensed.
            if (DXP.GlobalVars.Client.GetTechnologySets(ref techSetsMask) == null)
            {
                return false;
            }

            if (kind.IsHarnessDocument())
            {
                return serverModule.IsTechnologySetSupported("Melnotro_Designer_Harness") && !EDP.Utils.IsHarnessDesignViewOnly();
            }

            if (kind.IsMultiBoardDocument())
            {
                return !serverModule.IsTechnologySetSupported("Melnotro_Designer_No_Multiboard") && !EDP.Utils.IsSystemLevelDesignViewOnly();
            }

            // Documents that are neither harness nor multi-board need both of these sets.
            return serverModule.IsTechnologySetSupported("Cylelor_Manufacturer") && serverModule.IsTechnologySetSupported("Cylelor_Layout");
        }

        /// <summary>
        /// The host's template folder, the templates location until the user sets another (as the
        /// preferences service reads it); empty when the workspace or its preferences are missing.
        /// </summary>
        public string GetExtensionTemplatesFolder()
        {
            return DXP.GlobalVars.DXPWorkSpace?.DM_Preferences()?.GetTemplatePath()?.ToString() ?? string.Empty;
        }

        public bool IsAdLicenseValid(IDrawingDocumentUI view)
        {
            return IsAdLicenseValid(view.Document.DocumentKind);
        }
    }
}
