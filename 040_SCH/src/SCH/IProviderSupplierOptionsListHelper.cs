using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Provider Supplier Options List interface is implemented internally by Melnotro Designer.
   ///
   ///  Contains IProviderSupplierOptions
   /// </summary>
   public static class IProviderSupplierOptionsListHelper
   {
         /// <summary>
         ///  Get IProviderSupplierOptions from IProviderSupplierOptionsList at Specific Index
         /// </summary>
         public static SCH.IProviderSupplierOptions GetProviderSupplierOptions(this SCH.IProviderSupplierOptionsList providersupplieroptionslistIntf, int argI) => providersupplieroptionslistIntf.Internal_GetProviderSupplierOptions(argI) as SCH.IProviderSupplierOptions;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
