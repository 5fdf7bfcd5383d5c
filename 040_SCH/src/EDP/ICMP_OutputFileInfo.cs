/*
 * Exposes, read-only, the format and path of one output file. The format is typed as
 * TCMP_OutputFileFormat rather than a raw int.
 */
using System.Runtime.InteropServices;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_OutputFileInfo
  {
    [DispId(526563)] TCMP_OutputFileFormat GetFileFormat();
    [DispId(526608)] string GetFilePath();
  }
}
