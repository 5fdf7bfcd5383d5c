using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Nexus Dongle interface is implemented internally by Melnotro Designer.
   /// Methods and properties of this interface are defined by the dongle API.
   /// This interface is obtained by calling ISch_ServerInterface.NexusDongle.
   /// </summary>
   public static class INexusDongleHelper
   {
         /// <summary>
         ///  Initialize a Nexus dongle with FTDI driver
         /// </summary>
         public static void ND_InitWithDriver(this SCH.INexusDongle nexusdongleIntf, SCH.INexusFTDIDriver argDriver) //_trns
         { //_trns
            // The driver is widened to object so the interface's object-typed ND_InitWithDriver is
            // called and not this extension.
            object i = argDriver;
            nexusdongleIntf.ND_InitWithDriver(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
