/*
 * Asks an IPCB_SpecialStringConverter to convert a string for a given primitive. The primitive
 * travels as an object, the converted text comes back through the out parameter, and the bool
 * result is returned unchanged.
 */
using System;
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_SpecialStringConverterHelper
    {
        public static bool Convert(this IPCB_SpecialStringConverter pcb_specialstringconverterIntf, IPCB_Primitive argPrimitive, string argString, out string argConvertedString)
        {
            var argi1 = (object) argPrimitive;
            bool retval_0 = pcb_specialstringconverterIntf.Convert(argi1, argString, out argConvertedString);
            return retval_0;
        }
    }
}
