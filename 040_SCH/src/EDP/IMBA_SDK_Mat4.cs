/*
 * Read-only 4x4 matrix of floats, a single-precision counterpart of IMBAMat4. Each Gets getter
 * returns one of the sixteen entries, named by two indices from 0 to 3.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_Mat4
  {
    /// <summary>
    /// Values are float, not double, so copying them into code that works with IMBAMat4's doubles
    /// widens them but cannot restore precision already lost.
    /// </summary>
    [DispId(520601)]
    float Gets00();
    [DispId(520603)]
    float Gets01();
    [DispId(520605)]
    float Gets02();
    [DispId(520607)]
    float Gets03();
    [DispId(520609)]
    float Gets10();
    [DispId(520611)]
    float Gets11();
    [DispId(520613)]
    float Gets12();
    [DispId(520615)]
    float Gets13();
    [DispId(520617)]
    float Gets20();
    [DispId(520619)]
    float Gets21();
    [DispId(520621)]
    float Gets22();
    [DispId(520623)]
    float Gets23();
    [DispId(520625)]
    float Gets30();
    [DispId(520627)]
    float Gets31();
    [DispId(520629)]
    float Gets32();
    [DispId(520631)]
    float Gets33();
  }
}
