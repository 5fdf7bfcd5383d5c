using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Library Data Reader interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class ILibraryDataReaderHelper
   {
         /// <summary>
         ///  Get the library data at the index.
         /// </summary>
         public static SCH.ILibraryData Get(this SCH.ILibraryDataReader librarydatareaderIntf, int argIndex) => librarydatareaderIntf.Internal_Get(argIndex) as SCH.ILibraryData;


         /// <summary>
         ///  Load the library of the argFullFileName.
         ///
         /// ""<br/>
         ///  The method returns Nil if the argFullFileName file is not a valid library.
         /// </summary>
         public static SCH.ILibraryData LoadLibrary(this SCH.ILibraryDataReader librarydatareaderIntf, string argFullFileName) => librarydatareaderIntf.Internal_LoadLibrary(argFullFileName) as SCH.ILibraryData;


         /// <summary>
         ///  Register the library of the argFullFileName to the Reader object.
         ///
         /// ""<br/>
         ///  The method returns Nil if the argFullFileName file is not a valid library.
         /// </summary>
         public static SCH.ILibraryData RegisterLibrary(this SCH.ILibraryDataReader librarydatareaderIntf, string argFullFileName) => librarydatareaderIntf.Internal_RegisterLibrary(argFullFileName) as SCH.ILibraryData;


         /// <summary>
         ///  Search for the components in the library guid (argLibraryGUIDs)
         ///  that match the text string (argText) and return the search result list.
         /// </summary>
         public static SCH.ISearchComponentResultList SearchComponents(this SCH.ILibraryDataReader librarydatareaderIntf, string argLibraryGUIDs, string argText) => librarydatareaderIntf.Internal_SearchComponents(argLibraryGUIDs, argText) as SCH.ISearchComponentResultList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
