using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..############################################################################

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Supplier Aliases List interface is implemented internally by the Melnotro Designer.
   ///
   /// Collection of ISupplierAliases items
   ///
   /// Support for aggregated supplier
   /// </summary>
   public static class ISupplierAliasesListHelper
   {
         /// <summary>
         ///  Get the ISupplierAliases from index position
         /// </summary>
         public static SCH.ISupplierAliases GetAliases(this SCH.ISupplierAliasesList supplieraliaseslistIntf, int argI) => supplieraliaseslistIntf.Internal_GetAliases(argI) as SCH.ISupplierAliases;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
