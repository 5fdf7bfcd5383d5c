using System;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Part Search interface is implemented internally by Melnotro Designer.
   ///
   ///  Represents a part search report.
   ///  Includes information about the Part Search like part search criteria (e.g. match type)
   ///  active supplier links for particular part search.
   /// </summary>
   public static class IPartSearchHelper
   {

         /// <summary>
         ///  Get Selected Supplier Links
         ///
         /// Marked Obsolete. Use IPartList.GetSelectedSupplierLinks
         /// </summary>
         [System.Obsolete]
         public static SCH.ISupplierSourceRelationshipList GetSelectedSupplierLinks(this SCH.IPartSearch partsearchIntf) => partsearchIntf.Internal_GetSelectedSupplierLinks() as SCH.ISupplierSourceRelationshipList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
