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
   ///  The Stock Item List interface is implemented internally by Melnotro Designer.
   ///
   ///  Represents stock item for manufacturer/distributor at particular country
   /// </summary>
   public static class IStockItemListHelper
   {
         /// <summary>
         ///  Get IStockItem from IStockItemList at Specific Index
         /// </summary>
         public static SCH.IStockItem GetStockItem(this SCH.IStockItemList stockitemlistIntf, int argI) => stockitemlistIntf.Internal_GetStockItem(argI) as SCH.IStockItem;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
