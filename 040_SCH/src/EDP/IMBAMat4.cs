/*
 * Read-only 4x4 matrix of doubles used for part placement, as read by IMBA2_SDK_Part and passed to
 * SetPartTransform. Each of the sixteen getters returns one entry, named by two indices from 0 to
 * 3.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBAMat4
  {
    /// <summary>
    /// No setters are declared, so entries cannot be changed through this interface.
    /// </summary>
    [DispId(521823)]
    double GetM00();
    [DispId(521825)]
    double GetM01();
    [DispId(521827)]
    double GetM02();
    [DispId(521829)]
    double GetM03();
    [DispId(521831)]
    double GetM10();
    [DispId(521833)]
    double GetM11();
    [DispId(521835)]
    double GetM12();
    [DispId(521837)]
    double GetM13();
    [DispId(521839)]
    double GetM20();
    [DispId(521841)]
    double GetM21();
    [DispId(521843)]
    double GetM22();
    [DispId(521845)]
    double GetM23();
    [DispId(521847)]
    double GetM30();
    [DispId(521849)]
    double GetM31();
    [DispId(521851)]
    double GetM32();
    [DispId(521853)]
    double GetM33();
  }
}
