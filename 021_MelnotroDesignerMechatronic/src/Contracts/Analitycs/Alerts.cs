/*
 * Holds alert ids as string constants, one for each mix of CAD side (MCAD or ECAD), direction
 * (pull download or push upload) and kind (Long or Big). Each value is the Scope prefix, the side,
 * "Alert", the direction and the kind, joined by dots.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Analitycs
{
  public static class Alerts
  {
    /// <summary>
    /// These are const, so their values are copied into every assembly that uses them at build
    /// time; changing one means rebuilding those assemblies.
    /// </summary>
    public const string MCADPullDownloadLong = "CoDesigner.MCAD.Alert.Pull.Download.Long";

    public const string MCADPushUploadLong = "CoDesigner.MCAD.Alert.Push.Upload.Long";

    public const string ECADPullDownloadLong = "CoDesigner.ECAD.Alert.Pull.Download.Long";

    public const string ECADPushUploadLong = "CoDesigner.ECAD.Alert.Push.Upload.Long";

    public const string MCADPullDownloadBig = "CoDesigner.MCAD.Alert.Pull.Download.Big";

    public const string MCADPushUploadBig = "CoDesigner.MCAD.Alert.Push.Upload.Big";

    public const string ECADPullDownloadBig = "CoDesigner.ECAD.Alert.Pull.Download.Big";

    public const string ECADPushUploadBig = "CoDesigner.ECAD.Alert.Push.Upload.Big";
  }
}
