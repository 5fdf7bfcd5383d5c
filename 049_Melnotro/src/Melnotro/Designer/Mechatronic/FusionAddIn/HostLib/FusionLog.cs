using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The host library's log: failed host calls are kept as the application's last error and written to the add-in's
  /// log once the add-in has handed it over.
  /// </summary>
  public static class FusionLog
  {
    private static IErrorHandlingService s_errorHandlingService;

    public static void Initialize(IErrorHandlingService errorHandlingService)
    {
      s_errorHandlingService = errorHandlingService;
    }

    internal static void Error(string message)
    {
      FusionLog.Error(message);
      s_errorHandlingService?.Logger?.Error(message);
    }
  }
}
