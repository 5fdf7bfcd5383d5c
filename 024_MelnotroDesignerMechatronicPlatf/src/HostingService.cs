using DXP;
using System;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.Platform
{
    [Export(typeof(IFlavor))]
    [Export(typeof(IHostingEnvironmentService))]
    [Export(typeof(IPlatformHostingService))]
    class HostingService : IPlatformHostingService, IFlavor, IHostingEnvironmentService
    {
        private ServerModule module;

        public void Initialize(ServerModule module)
        {
            this.module = module;
        }

        public string ProductVersion
        {
            get
            {
                // The host reports its version as a design-space value.
                return GlobalVars.GUIManager.DesignspaceValue("DesignSpace", "HRIDVersion");
            }
        }

        public bool MinimumVersionReq(Func<PlatformFlavor, string> f)
        {
            // Each dot-separated part is compared numerically when both parts are numbers,
            // so "17.10" compares above "17.9".
            return CompareVersions(ProductVersion, f(Flavor)) >= 0;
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

        public ServerModule Module
        {
            get
            {
                return module;
            }
        }

        public string UserLogin
        {
            get
            {
                return string.Empty;
            }
        }

        public PlatformFlavor Flavor
        {
            get 
            {
                string productName = GlobalVars.Client.GetProductName();
                // Any product name containing "SOLIDWORKS" in any case selects the SolidWorks
                // flavor; every other name falls back to Melnotro.
                return productName.ToUpper().Contains("SOLIDWORKS") ? PlatformFlavor.SolidWorks : PlatformFlavor.Melnotro;
            }
        }

        public void ExecuteApplicationCommand(string command, string parameters)
        {
            DXP.Utils.MessageRouterSendCommandToModule(command, parameters, (IServerDocumentView)null);
        }

        public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
        {
            // With no view the command goes through the general command runner; a view that is not
            // an IServerDocumentView is passed on as null.
            if (view == null)
            {
                DXP.Utils.RunCommand(command, parameters);
            }
            else
            {
                DXP.Utils.MessageRouterSendCommandToModule(command, parameters, view as IServerDocumentView);
            }
        }

        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.AD;
        }

        public bool InTestMode()
        {
            // Test mode is on if the key exists in either the native or the 32-bit redirected
            // registry view; its values are never read.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Melnotro\TestMode\", false) != null ||
                   Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Melnotro\TestMode\", false) != null;
        }

        public HostingApplicationType HostApp
        {
            get { return HostingApplicationType.AD; }
        }

        public RepositoryDomain Domain
        {
            get { return RepositoryDomain.Hosting; }
        }

        public bool BoardDataCaseSensitive
        {
            get { return true; }
        }

        public HostProduct HostProduct => HostUtils.HostProduct;

        /// <summary>
        /// This part builds no harness design service (its HarnessDesignService is left out).
        /// </summary>
        public bool IsHarnessSupported => false;

        public IWin32Window GetTopWindowHandle()
        {
            return null;
        }

        /// <summary>The platform's board is edited by the host itself; it never stops the MCAD flow from changing it.</summary>
        public bool BoardModificationEnabled => true;

        public event EventHandler<object> BoardModificationEnabledChanged { add { } remove { } }

        /// <summary>
        /// Not supported: the shared panel's MCAD multiboard actions (MBA link, multiboard entries in its project list)
        /// stay off on the platform; the platform's own multiboard documents go through the Mba services built here.
        /// </summary>
        public bool IsMultiboardSupported => false;

        /// <summary>There is no MCAD assembly to choose on the platform.</summary>
        public string GetPathToPcbAssembly() => string.Empty;
    }
}
