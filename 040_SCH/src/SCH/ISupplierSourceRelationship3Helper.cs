using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Supplier Source Relationship 3 interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class ISupplierSourceRelationship3Helper
   {
         /// <summary>
         ///  Get LifeCycleStatusID
         /// </summary>
         /// <link>SCH/TSupplierLifecycleStatusID</link>
         public static TSupplierLifecycleStatusID GetState_LifeCycleStatusID(this SCH.ISupplierSourceRelationship3 suppliersourcerelationship3Intf) //_trns, _optout, _gen<TSupplierLifecycleStatusID>
         {
            // The lifecycle int is cast without validation.
            return ((TSupplierLifecycleStatusID)suppliersourcerelationship3Intf.Internal_GetState_LifeCycleStatusID());
         }


         /// <summary>
         ///  Get ManufacturerAliases
         /// </summary>
         public static DXP.IStrings GetState_ManufacturerAliases(this SCH.ISupplierSourceRelationship3 suppliersourcerelationship3Intf) => suppliersourcerelationship3Intf.Internal_GetState_ManufacturerAliases() as DXP.IStrings;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
