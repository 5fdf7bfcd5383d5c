using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Library Component Data interface is implemented internally by Melnotro Designer.
   ///  A library component contains parameters, models and part information.
   /// </summary>
   public static class ILibraryComponentDataHelper
   {
         /// <summary>
         ///  Get the library parameters at the index.
         /// </summary>
         public static SCH.ILibraryParameterData GetParameter(this SCH.ILibraryComponentData librarycomponentdataIntf, int argIndex) => librarycomponentdataIntf.Internal_GetParameter(argIndex) as SCH.ILibraryParameterData;


         /// <summary>
         ///  Get the library models at the index
         /// </summary>
         public static SCH.ILibraryModelData GetModel(this SCH.ILibraryComponentData librarycomponentdataIntf, int argIndex) => librarycomponentdataIntf.Internal_GetModel(argIndex) as SCH.ILibraryModelData;


         /// <summary>
         ///  Get the library part at the index
         /// </summary>
         public static SCH.ILibraryPartData GetPart(this SCH.ILibraryComponentData librarycomponentdataIntf, int argIndex) => librarycomponentdataIntf.Internal_GetPart(argIndex) as SCH.ILibraryPartData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
