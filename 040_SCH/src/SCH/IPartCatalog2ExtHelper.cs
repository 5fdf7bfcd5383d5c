using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///
   ///  The Part Catalog 2 Extended Interface is implemented internally by Melnotro Designer.
   ///  This interface extends the IPartCatalog2 interface.
   /// </summary>
   public static class IPartCatalog2ExtHelper
   {
         /// <summary>
         ///  Returns current part choice list by item guid
         /// </summary>
         public static SCH.IPartChoice2ListResult GetPartChoiceListByItems(this SCH.IPartCatalog2Ext partcatalog2extIntf, string argItemGUIDs) => partcatalog2extIntf.Internal_GetPartChoiceListByItems(argItemGUIDs) as SCH.IPartChoice2ListResult;


         /// <summary>
         ///  Returns part choice list by IPartIdentifierList
         /// </summary>
         public static SCH.IPartChoice2ListAsyncResult GetPartChoiceListByInfo(this SCH.IPartCatalog2Ext partcatalog2extIntf, SCH.IPartIdentifierList argPartIdentifierList, bool argWaitUntilCompleted, SCH.IPartCatalog2AsyncCallback argCallback)
         { //_trns
            // The list and callback are widened to object to match the raw member.
            object i = argPartIdentifierList;
            object j = argCallback;
            // Null when the raw result is not an IPartChoice2ListAsyncResult.
            return partcatalog2extIntf.Internal_GetPartChoiceListByInfo(i, argWaitUntilCompleted, j) as SCH.IPartChoice2ListAsyncResult;
         }


         /// <summary>
         ///  Get the list of available part sources for current user
         /// </summary>
         public static SCH.IPartSourceListResult GetPartSourceList(this SCH.IPartCatalog2Ext partcatalog2extIntf) => partcatalog2extIntf.Internal_GetPartSourceList() as SCH.IPartSourceListResult;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
