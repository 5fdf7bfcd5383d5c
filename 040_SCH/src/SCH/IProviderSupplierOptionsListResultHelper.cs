using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Provider Supplier Options List Result interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IProviderSupplierOptionsListResultHelper
   {
         /// <summary>
         ///  Get IProviderSupplierOptionsList from IProviderSupplierOptionsListResult
         /// </summary>
         public static SCH.IProviderSupplierOptionsList GetProviderSupplierOptionsList(this SCH.IProviderSupplierOptionsListResult providersupplieroptionslistresultIntf) => providersupplieroptionslistresultIntf.Internal_GetProviderSupplierOptionsList() as SCH.IProviderSupplierOptionsList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
