using System.Linq;
using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Supplier 2 interface is implemented internally by Melnotro Designer.
   ///
   ///  Supplier (integration with electronic distributors, component aggregators like Octopart)
   /// </summary>
   public static class ISupplier2Helper
   {
         /// <summary>
         ///  Get suggestion list
         /// </summary>
         public static DXP.IStrings GetPartNumberSuggestionList(this SCH.ISupplier2 supplier2Intf, string argKeyword) => supplier2Intf.Internal_GetPartNumberSuggestionList(argKeyword) as DXP.IStrings;


         /// <summary>
         /// Searches by manufacturer part number, with the include options packed into a
         /// TransportSet mask.
         /// </summary>
         public static SCH.ISupplierSearchResults SearchByManufacturerPartNumber2(this SCH.ISupplier2 supplier2Intf, string argManufacturerPartNumber, TSupplierIncludeOptionSet argIncludeData)
         { //altsrc_baretypes_methods_returncarried_core_vcsset_customisedin
            // Typed options are packed into a bit mask of width 5 before the call.
            DXP.ITransportSet i = new DXP.TransportSet(DXP.SetHelper<TSupplierIncludeOption>.GetSetMask(argIncludeData, 5));
            return supplier2Intf.Internal_SearchByManufacturerPartNumber2(argManufacturerPartNumber, i) as SCH.ISupplierSearchResults;
         }


         /// <summary>
         ///  Get the list of supplier aliases from supplier service
         /// </summary>
         public static SCH.ISupplierAliasesList GetSupplierAliases(this SCH.ISupplier2 supplier2Intf) => supplier2Intf.Internal_GetSupplierAliases() as SCH.ISupplierAliasesList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
