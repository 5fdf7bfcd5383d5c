/*
 * Builds an imported model either from an open PCB document object or from a file path string.
 * Both results return as untyped objects.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBObjectModelImporter
  {
    [DispId(526576)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ImportFromPCBDocument(object argSourcePCBDocument);
    [DispId(526577)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ImportFromPCBFile(string argSourcePCBPath);
  }
}
