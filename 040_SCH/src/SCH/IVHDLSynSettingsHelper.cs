using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///
   /// The vhdl synthesis preferences object interface is internally implemented by the
   /// Melnotro Designer.
   ///
   /// This interface is used for setting the VHDL synthesis options in a CTL file.
   ///
   /// To obtain a reference to this interface, we should call the
   /// ISch_ServerInterface.GenerateVHDLSynthPreferenceObject method (for active project), or the
   /// ISch_ServerInterface.GenerateVHDLSynthPreferenceObjectByName method (for a project by its
   /// name)
   /// </summary>
   public static class IVHDLSynSettingsHelper
   {
         /// <summary>
         /// Null when the settings object yields no device information of the expected type.
         /// </summary>
         public static SCH.IDeviceInformation GetDeviceInformation(this SCH.IVHDLSynSettings vhdlsynsettingsIntf) => vhdlsynsettingsIntf.Internal_GetDeviceInformation() as SCH.IDeviceInformation;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
