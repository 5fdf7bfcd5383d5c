using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Aggregator Supplier List interface is implemented internally by Melnotro Designer.
   ///
   ///  This interface provides access to an IAggregatorSupplier.
   /// </summary>
   public static class IAggregatorSupplierListHelper
   {
         /// <summary>
         ///  Get IAggregatorSupplier Interface from IAggregatorSupplierList
         /// </summary>
         public static SCH.IAggregatorSupplier GetAggregatorSupplier(this SCH.IAggregatorSupplierList aggregatorsupplierlistIntf, int argI) => aggregatorsupplierlistIntf.Internal_GetAggregatorSupplier(argI) as SCH.IAggregatorSupplier;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
