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
   ///  The Supplier Component List interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class ISupplierComponentListHelper
   {
         /// <summary>
         ///  Get ISupplierComponent from ISupplierComponentList at Specific Index
         /// </summary>
         public static SCH.ISupplierComponent GetSupplierComponent(this SCH.ISupplierComponentList suppliercomponentlistIntf, int argI) => suppliercomponentlistIntf.Internal_GetSupplierComponent(argI) as SCH.ISupplierComponent;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
