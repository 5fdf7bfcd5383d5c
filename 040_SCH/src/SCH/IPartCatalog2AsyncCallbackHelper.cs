using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Part Catalog 2 Async Callback interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartCatalog2AsyncCallbackHelper
   {
         /// <summary>
         ///  Handle callback
         /// </summary>
         public static void HandleCallback(this SCH.IPartCatalog2AsyncCallback partcatalog2asynccallbackIntf, SCH.IPartCatalog2AsyncResult argResult) //_trns
         { //_trns
            // Object widening picks the interface's HandleCallback and prevents self-recursion.
            object i = argResult;
            partcatalog2asynccallbackIntf.HandleCallback(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
