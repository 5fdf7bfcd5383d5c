/*
 * Declares a dispatch interface for a task attachment holding an HRID string, a file size and a
 * checksum string. The file size is a C# int, so it is limited to that range.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAttachment
  {

    [DispId(4054)]
    string GetHRID();

    [DispId(4055)]
    void SetHRID(string argValue);

    [DispId(4056)]
    int GetFileSize();

    [DispId(4057)]
    void SetFileSize(int argValue);

    [DispId(4058)]
    string GetCheckSum();

    [DispId(4059)]
    void SetCheckSum(string argValue);
  }
}
