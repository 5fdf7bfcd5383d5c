/*
 * Expands special strings in the context of a primitive: the primitive is widened to object, the
 * converted text comes back through the out parameter, and the interface's bool result is returned
 * unchanged. Forbidden parameter lists are registered through AddForbiddenParamList.
 */
using System;

namespace PCB
{
    public static class IPCB_SpecialStringConverterHelper
    {
        public static bool Convert(this IPCB_SpecialStringConverter pcb_specialstringconverterIntf, IPCB_Primitive argPrimitive, string argString, out string argConvertedString)
        {
            object argPrimitiveAsIntf = (object)argPrimitive;
            return pcb_specialstringconverterIntf.Convert(argPrimitiveAsIntf, argString, out argConvertedString);
        }
        /// <summary>
        /// Adds argWholeString, forwarded as given between the input string and the out parameter.
        /// </summary>
        public static bool Convert_1(this IPCB_SpecialStringConverter pcb_specialstringconverterIntf, IPCB_Primitive argPrimitive, string argString, bool argWholeString, out string argConvertedString)
        {
            object argPrimitiveAsIntf = (object)argPrimitive;
            return pcb_specialstringconverterIntf.Convert_1(argPrimitiveAsIntf, argString, argWholeString, out argConvertedString);
        }
        public static void AddForbiddenParamList(this IPCB_SpecialStringConverter pcb_specialstringconverterIntf, IPCB_ParameterList argData)
        {
            object argDataAsIntf = (object)argData;
            pcb_specialstringconverterIntf.AddForbiddenParamList(argDataAsIntf);
        }
    }
}
