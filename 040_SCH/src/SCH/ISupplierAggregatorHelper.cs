using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Supplier Aggregator interface is implemented internally by Melnotro Designer.
   ///
   ///  Represents options for a specific supplier:
   /// ""<br/>
   ///  * Read only if name is not configurable
   ///  * Can be deactivated if it is not mandatory
   /// </summary>
   public static class ISupplierAggregatorHelper
   {
         /// <summary>
         ///  Get the collection of supplier names, for this aggregator.
         /// </summary>
         public static DXP.IStrings GetSubSupplierNameList(this SCH.ISupplierAggregator supplieraggregatorIntf) => supplieraggregatorIntf.Internal_GetSubSupplierNameList() as DXP.IStrings;


         /// <summary>
         ///  Set the active native suppliers
         /// </summary>
         public static void SetActiveNativeSuppliers(this SCH.ISupplierAggregator supplieraggregatorIntf, DXP.IStrings argSupplierNames) //_trns
         { //_trns
            // Widened to object so the interface member is called rather than this helper.
            object i = argSupplierNames;
            supplieraggregatorIntf.SetActiveNativeSuppliers(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
