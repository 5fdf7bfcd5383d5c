/*
 * Declares a dispatch interface over simulation preferences, one path setting and five boolean
 * flags, each with a getter and a setter. The getters take DispIds 509963 to 509968 and the
 * setters 509969 to 509974, in the same setting order.
 */
using System.CodeDom;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SCH
{
   [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
   [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
   public interface ISimPreferences
   {
      [System.Runtime.InteropServices.DispIdAttribute(509963)]
      string GetSimcodeCompilePath();
      [System.Runtime.InteropServices.DispIdAttribute(509964)]
      bool GetSimcodeCreateCompiledOutput();
      [System.Runtime.InteropServices.DispIdAttribute(509965)]
      bool GetAlwaysLoadErrorFile();
      [System.Runtime.InteropServices.DispIdAttribute(509966)]
      bool GetShowHints();
      [System.Runtime.InteropServices.DispIdAttribute(509967)]
      bool GetShowWarnings();
      [System.Runtime.InteropServices.DispIdAttribute(509968)]
      bool GetShowModelFoundLocation();
      [System.Runtime.InteropServices.DispIdAttribute(509969)]
      void SetSimcodeCompilePath(string argValue);
      [System.Runtime.InteropServices.DispIdAttribute(509970)]
      void SetSimcodeCreateCompiledOutput(bool argValue);
      [System.Runtime.InteropServices.DispIdAttribute(509971)]
      void SetAlwaysLoadErrorFile(bool argValue);
      [System.Runtime.InteropServices.DispIdAttribute(509972)]
      void SetShowHints(bool argValue);
      [System.Runtime.InteropServices.DispIdAttribute(509973)]
      void SetShowWarnings(bool argValue);
      [System.Runtime.InteropServices.DispIdAttribute(509974)]
      void SetShowModelFoundLocation(bool argValue);
   }

}
