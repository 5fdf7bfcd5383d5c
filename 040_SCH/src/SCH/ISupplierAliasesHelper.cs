using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Supplier Aliases interface is implemented internally by Melnotro Designer.
   ///
   ///  Represents the ManufacturerAliases list for supplier
   ///  Support for aggregated supplier
   /// </summary>
   public static class ISupplierAliasesHelper
   {
         /// <summary>
         ///  Get the aliases list
         /// </summary>
         public static DXP.IStrings GetAliases(this SCH.ISupplierAliases supplieraliasesIntf) => supplieraliasesIntf.Internal_GetAliases() as DXP.IStrings;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
