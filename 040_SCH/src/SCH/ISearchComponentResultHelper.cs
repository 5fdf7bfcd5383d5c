using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Search Component Result interface is implemented internally.
   /// </summary>
   public static class ISearchComponentResultHelper
   {
         /// <summary>
         /// Null when the search result carries no ILibraryComponentData.
         /// </summary>
         public static SCH.ILibraryComponentData ComponentData(this SCH.ISearchComponentResult searchcomponentresultIntf) => searchcomponentresultIntf.Internal_ComponentData() as SCH.ILibraryComponentData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
