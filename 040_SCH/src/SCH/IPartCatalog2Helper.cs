using System.Linq;
using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///
   ///  The Part Catalog 2 interface is implemented internally by Melnotro Designer.
   ///
   ///  Part catalog implements some functionality related to the integration of Melnotro Designer with
   ///  component suppliers, allowing you to place components from supplier data directly onto a sheet.
   ///  You access its methods and properties via the unified ISch_ServerInterface by invoking
   ///  the ISch_ServerInterface.PartCatalog2 method.
   /// </summary>
   public static class IPartCatalog2Helper
   {
         /// <summary>
         ///  Get the list of active aggregator suppliers for the current user
         /// </summary>
         public static SCH.IAggregatorSupplierListResult GetAggregatorSupplierList(this SCH.IPartCatalog2 partcatalog2Intf) => partcatalog2Intf.Internal_GetAggregatorSupplierList() as SCH.IAggregatorSupplierListResult;


         /// <summary>
         ///  Create (null item guid) or update an IPartChoice2List
         /// </summary>
         public static SCH.IPartCatalog2Result UpsertPartChoiceList(this SCH.IPartCatalog2 partcatalog2Intf, SCH.IPartChoice2List argPartChoiceList)
         { //_trns
            // Object widening selects the interface member. The result is null if it is not an
            // IPartCatalog2Result.
            object i = argPartChoiceList;
            return partcatalog2Intf.Internal_UpsertPartChoiceList(i) as SCH.IPartCatalog2Result;
         }


         /// <summary>
         ///  Remove stale part choices for the item.
         /// </summary>
         public static SCH.IPartCatalog2Result DeletePartChoicesForItem(this SCH.IPartCatalog2 partcatalog2Intf, string argItemGuid) => partcatalog2Intf.Internal_DeletePartChoicesForItem(argItemGuid) as SCH.IPartCatalog2Result;


         /// <summary>
         ///  Get supplier options for providers.
         /// </summary>
         public static SCH.IProviderSupplierOptionsListResult GetProviderSupplierOptionsList(this SCH.IPartCatalog2 partcatalog2Intf) => partcatalog2Intf.Internal_GetProviderSupplierOptionsList() as SCH.IProviderSupplierOptionsListResult;


         /// <summary>
         ///  Get dynamic data, async version
         /// </summary>
         public static SCH.IComponentDynamicDataListAsyncResult GetComponentDynamicDataListAsync(this SCH.IPartCatalog2 partcatalog2Intf, string argItemGUIDs, TDynamicDataParameterSet argParameterList, bool argWaitUntilCompleted, SCH.IPartCatalog2AsyncCallback argCallback)
         { //altsrc_baretypes_methods_returncarried_core_vcsset_customisedin
            // The typed set is packed into a bit mask of width 5 and wrapped in a TransportSet
            // before crossing the interface.
            DXP.ITransportSet i = new DXP.TransportSet(DXP.SetHelper<TDynamicDataParameter>.GetSetMask(argParameterList, 5));
            // The callback is passed as object, matching the raw member's signature.
            object j = argCallback;
            return partcatalog2Intf.Internal_GetComponentDynamicDataListAsync(argItemGUIDs, i, argWaitUntilCompleted, j) as SCH.IComponentDynamicDataListAsyncResult;
         }


         /// <summary>
         /// Looks up part choices for one identifier. The result is null when it is not an
         /// IPartChoice2ListResult.
         /// </summary>
         public static SCH.IPartChoice2ListResult GetPartChoiceInfoList(this SCH.IPartCatalog2 partcatalog2Intf, SCH.IPartIdentifier argPartIdentifier)
         { //_trns
            object i = argPartIdentifier;
            return partcatalog2Intf.Internal_GetPartChoiceInfoList(i) as SCH.IPartChoice2ListResult;
         }


         /// <summary>
         ///  Returns part choice list for a specific item guid
         /// </summary>
         public static SCH.IPartChoice2ListResult GetItemPartChoiceList(this SCH.IPartCatalog2 partcatalog2Intf, string argItemGuid) => partcatalog2Intf.Internal_GetItemPartChoiceList(argItemGuid) as SCH.IPartChoice2ListResult;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
