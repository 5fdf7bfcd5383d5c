using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Aggregator Supplier List Result interface is implemented internally by Melnotro Designer.
   ///
   ///  This interface provides access to an IAggregatorSupplierList.
   /// </summary>
   public static class IAggregatorSupplierListResultHelper
   {
         /// <summary>
         ///  Get IAggregatorSupplierList Interface from IAggregatorSupplierListResult
         /// </summary>
         public static SCH.IAggregatorSupplierList GetAggregatorSupplierList(this SCH.IAggregatorSupplierListResult aggregatorsupplierlistresultIntf) => aggregatorsupplierlistresultIntf.Internal_GetAggregatorSupplierList() as SCH.IAggregatorSupplierList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
