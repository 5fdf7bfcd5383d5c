namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  public static partial class Utils
  {
  }
}
