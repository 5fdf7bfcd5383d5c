using System.Runtime.CompilerServices;
using DXP=DXP;
//..############################################################################

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Supplier Part interface is implemented internally by the Melnotro Designer.
   ///
   /// We could obtain an interface to a Supplier Part by calling the
   /// ISupplier.SearchByKeyword or the ISupplier.SearchByManufacturerPartNumber
   /// methods.
   /// </summary>
   public static class ISupplierPartHelper
   {
         /// <summary>
         ///  Get Stock for index
         /// </summary>
         public static SCH.IStock GetStock(this SCH.ISupplierPart supplierpartIntf, int argi) => supplierpartIntf.Internal_GetStock(argi) as SCH.IStock;


         /// <summary>
         ///  Get Manufacturer Part
         /// </summary>
         public static SCH.IManufacturerPart GetManufacturerPart(this SCH.ISupplierPart supplierpartIntf) => supplierpartIntf.Internal_GetManufacturerPart() as SCH.IManufacturerPart;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
