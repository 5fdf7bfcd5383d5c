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
   ///  The Price Item List interface is implemented internally by Melnotro Designer.
   ///
   ///  Represents a price break by volume
   /// </summary>
   public static class IPriceItemListHelper
   {
         /// <summary>
         ///  Get IPriceItem from IPriceItemList at Specific Index
         /// </summary>
         public static SCH.IPriceItem GetPriceItem(this SCH.IPriceItemList priceitemlistIntf, int argI) => priceitemlistIntf.Internal_GetPriceItem(argI) as SCH.IPriceItem;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
