using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform {
  [Export(typeof(IErrorHandlingService))]
  class PlatformErrorHandlingService : IErrorHandlingService, IApplicationSpecific {
    public void ShowErrorHandlingUi(string message, string details) {
        // Only details reach the host's exception handler; the message parameter is never used
        // here.
        GlobalVars.Client.HandleException(details);
    }


    /// <summary>
    /// Only the Platform host is supported; any other application type returns false.
    /// </summary>
    public bool SupportsApplication(HostingApplicationType application) {
      return application == HostingApplicationType.Platform;
    }
  }
}
