using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///
   ///  The Part Choice interface is implemented internally by Melnotro Designer.
   ///  This is used by external clients to store user component selections per aggregator supplier.
   ///  Interface extends IPartChoice2
   /// </summary>
   public static class IPartChoice3Helper
   {
         /// <summary>
         ///  Overriden LifeCycleStatusID
         /// </summary>
         /// <link>SCH/TSupplierLifecycleStatusID</link>
         public static TSupplierLifecycleStatusID GetLifeCycleStatusID(this SCH.IPartChoice3 partchoice3Intf) //_trns, _optout, _gen<TSupplierLifecycleStatusID>
         {
            // The overridden lifecycle int is cast without validation.
            return ((TSupplierLifecycleStatusID)partchoice3Intf.Internal_GetLifeCycleStatusID());
         }


         /// <summary>
         ///  Overriden SupportingDocuments
         /// </summary>
         public static DXP.IStrings GetSupportingDocuments(this SCH.IPartChoice3 partchoice3Intf) => partchoice3Intf.Internal_GetSupportingDocuments() as DXP.IStrings;


         /// <summary>
         ///  Overriden ManufacturerAliases
         /// </summary>
         public static DXP.IStrings GetManufacturerAliases(this SCH.IPartChoice3 partchoice3Intf) => partchoice3Intf.Internal_GetManufacturerAliases() as DXP.IStrings;


         /// <summary>
         ///  Overriden Parameters
         /// </summary>
         public static SCH.IPartParameterList GetParameters(this SCH.IPartChoice3 partchoice3Intf) => partchoice3Intf.Internal_GetParameters() as SCH.IPartParameterList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
