/*
 * Declares a late-bound COM dispatch interface that adds string getters and setters for definition
 * type and GUID to IEDM_Parameter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Melnotro;

namespace DXP
{
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDM_Parameter2 : IEDM_Parameter
{
    // Methods:
   [DispId(6238)]
   void SetDefinitionType(string argValue);
   [DispId(6237)]
   void SetDefinitionGUID(string argValue);
   [DispId(6235)]
   string GetDefinitionType();
   [DispId(6236)]
   string GetDefinitionGUID();
}
}
