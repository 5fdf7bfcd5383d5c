using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Supplier Component interface is implemented internally by Melnotro Designer.
   ///
   ///  An ISupplierComponent object is contained in an
   /// ISupplierComponentList object and can be obtained from leveraging the
   /// IPartCatalog2.GetComponentDynamicDataListAsync method. Use the properties of the list
   /// to obtain price break and inventory information pertaining to the source supplier of a
   /// particular component. A ISupplierComponentList object is non-nil when stock or price
   /// information is returned from the source supplier.
   /// For example, IStockItemList or IPriceItemList is nil if the
   /// specified supplier does not contain this part, or the data is not available.
   /// </summary>
   public static class ISupplierComponentHelper
   {
         /// <summary>
         ///  Get the price item list
         /// </summary>
         public static SCH.IPriceItemList GetPriceItemList(this SCH.ISupplierComponent suppliercomponentIntf) => suppliercomponentIntf.Internal_GetPriceItemList() as SCH.IPriceItemList;


         /// <summary>
         ///  Get the stock item list
         /// </summary>
         public static SCH.IStockItemList GetStockItemList(this SCH.ISupplierComponent suppliercomponentIntf) => suppliercomponentIntf.Internal_GetStockItemList() as SCH.IStockItemList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
