#if false // The older copy of 024's HostingService (src/HostingService.cs, which is built); only the factory below is built, in 048.
 using System;
using System.ComponentModel.Composition;
 using Melnotro.Designer.Mechatronic.Contracts;
 using DXP.Framework;
 
namespace Melnotro.Designer.Mechatronic
{
    using DXP;

    /// <summary>
    /// One instance serves both the AD-specific and the generic hosting contract.
    /// </summary>
    [Export(typeof(IAdHostingService))]
    [Export(typeof(IHostingEnvironmentService))]
    class HostingService : IAdHostingService, IHostingEnvironmentService, IApplicationSpecific
    {
        private ServerModule _module;

        #region IAdHostingService implementation.

        /// <summary>
        /// Sets the module with which to host CAD changes.
        /// </summary>
        /// <param name="module">Module used to update CAD.</param>
        public void Initialize(ServerModule module)
        {
            _module = module;
        }

        /// <summary>
        /// The current product version string. This corresponds to the Designspace HRIDVersion.
        /// </summary>
        public string ProductVersion
        {
            // Read from the host on each access, not cached.
            get
            {
                return GlobalVars.GUIManager.DesignspaceValue("DesignSpace", "HRIDVersion");
            }
        }

        /// <summary>
        /// Compares the product version to the given version, that will depend on the product flavor:
        /// -AD: Min supported version is 17.1
        /// -PCBWorks: Min supported version is 2017.3.0
        /// </summary>
        /// <param name="f">Minimum version for each flavor.</param>
        /// <returns>True is the product version is at least the given version.</returns>
        public bool MinimumVersionReq(Func<AdFlavor, string> f)
        {
            // Each dot-separated part is compared numerically when both parts are numbers,
            // so "17.10" compares above "17.9".
            return CompareVersions(ProductVersion, f(AdFlavor)) >= 0;
        }

        private static int CompareVersions(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string sa = i < pa.Length ? pa[i] : "0";
                string sb = i < pb.Length ? pb[i] : "0";
                int na, nb;
                int c = int.TryParse(sa, out na) && int.TryParse(sb, out nb) ? na.CompareTo(nb) : sa.CompareTo(sb);
                if (c != 0) return c;
            }
            return 0;
        }

        /// <summary>
        /// Method to get the initialized hosting module.
        /// </summary>
        public ServerModule Module
        {
            get { return _module; }
        }

        /// <summary>
        /// Always empty for this host.
        /// </summary>
        public string UserLogin
        {
            get { return ""; }
        }

        /// <summary>
        /// Flavor of the current product (PCBWorks or Melnotro Designer).
        /// </summary>
        public AdFlavor AdFlavor
        {
            get
            {
                // The product name is upper-cased so the match ignores case; any product name
                // without that text is treated as Melnotro Designer.
                string productName = GlobalVars.Client.GetProductName().ToUpper();
                
                if (productName.Contains("SOLIDWORKS"))
                {
                    return AdFlavor.PcbWorks;
                }
                else
                {
                    return AdFlavor.MelnotroDesigner;
                }
            }
        }

        #endregion

        #region IHostingEnvironmentService implementation

        /// <summary>
        /// Executes the given command with the given parameters in the current view.
        /// </summary>
        /// <param name="command">Commantd to execute.</param>
        /// <param name="parameters">Parameters for the command.</param>
        public void ExecuteApplicationCommand(string command, string parameters)
        {
            Utils.MessageRouterSendCommandToModule(command, parameters, null);
        }

        /// <summary>
        /// Executes the given command with the given parameters in the current view('s).
        /// </summary>
        /// <param name="command">Commantd to execute.</param>
        /// <param name="parameters">Parameters for the command.</param>
        /// <param name="view">View on which to execure the command. Not used in PCBWorks.</param>
        public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
        {
            // With no view given, the command is run through the general command runner, not sent
            // to a specific document view.
            if (view == null)
            {
                Utils.RunCommand(command, parameters);
            }
            else
            {
                // A view that is not an IServerDocumentView is passed on as null.
                Utils.MessageRouterSendCommandToModule(command, parameters, view as IServerDocumentView);
            }
        }

        /// <summary>
        /// Informs whether the given application is supported or not. In case of this particular service if 
        /// returns true for Melnotro Designer, being the only host for the PCB comannds.
        /// </summary>
        /// <param name="application">Application to check.</param>
        /// <returns>Returns true only if the informed application is Melnotro Designer.</returns>
        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.MelnotroDesigner;
        }

        #endregion
    }
}
#endif

namespace CSharpPlugin
{
    using DXP;

    /// <summary>
    /// Entry point the host calls to create the plug-in module for the given client.
    /// </summary>
    public class PluginFactory
    {
        public object InvokePluginFactory(IClient a)
        {
            return new Melnotro.Designer.Mechatronic.MechatronicModule(a);
        }
    }
}
