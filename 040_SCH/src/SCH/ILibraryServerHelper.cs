using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Library Server interface is implemented internally by Melnotro Designer.
   /// The Melnotro Designer spawns a single instance on application start.
   /// The methods are documented in ISch_ServerInterface.ILibraryServer.
   /// </summary>
   public static class ILibraryServerHelper
   {
         /// <summary>
         /// Null when the server returns no reader of the expected type.
         /// </summary>
         public static SCH.ILibraryDataReader GetDataReader(this SCH.ILibraryServer libraryserverIntf) => libraryserverIntf.Internal_GetDataReader() as SCH.ILibraryDataReader;


         /// <summary>
         ///  This method provides access to a component in an Melnotro Digital Part Library (*.DDB).
         ///  The access is either via automation or OLE cross function calls.
         ///
         ///  DDB files exist both for all schematic in a design and for be a shared library between design.
         ///  If DDB file is internal to the project it remains embedded in the design project file. As such within
         ///  an active DXP session, accessing an internal component via this mechanism is possible on the condition
         ///  that the design project called the method.
         ///
         ///  External components (stored in shared libraries) can be always accessed via this method the
         ///  provided there are available within the library path ans components exist within the library file.
         /// ""<br/>
         ///  <param name="argParams">String containing component index name (empty string if argument not required).</param>
         /// ""<br/>
         ///  <param name="argModelKind">String containing component model name (empty string if argument not required).</param>
         /// ""<br/>
         /// </summary>
         public static DXP.IDragDropLibraryComponent GetDragDropLibraryComponent(this SCH.ILibraryServer libraryserverIntf, string argParams, string argModelKind) => libraryserverIntf.Internal_GetDragDropLibraryComponent(argParams, argModelKind) as DXP.IDragDropLibraryComponent;


         /// <summary>
         ///  This method provides access to a revision of a Vault component, via automation or OLE cross function calls.
         ///  IIntegratedLibraryServerInterface.RemoteGetPackageFileContent method is recommended for OLE cross function use only.
         ///
         /// ""<br/>
         ///  <param name="argVaultGUID">Vault GUID, should not be empty</param>
         ///  <param name="argItemGUID">Item GUID, should not be empty</param>
         ///  <param name="argItemHRID">Item human-readable ID, maybe empty if GUID is provided</param>
         ///  <param name="argRevisionGUID">Revision GUID, maybe empty</param>
         ///  <param name="argRevisionHRID">Revision human-readable ID, maybe empty if GUID is provided</param>
         ///  <param name="argContentTypeGUID">Content type GUID represents Vault model, maybe empty</param>
         ///  <param name="argSelectedItems">List of selected items, as HIDItemListInfo</param>
         ///  <param name="argSelectedRevisions">List of selected revisions, as HIDRevisionListInfo</param>
         /// ""<br/>
         /// </summary>
         public static DXP.IDragDropVaultComponent GetDragDropVaultComponent(this SCH.ILibraryServer libraryserverIntf, string argVaultGUID, string argItemGUID, string argItemHRID, string argRevisionGUID, string argRevisionHRID, string argContentTypeGUID, DXP.IInterfaceList argSelectedItems, DXP.IInterfaceList argSelectedRevisions)
         { //altsrc_baretypes_methods_returncarried_ref_customisedin
            // Both lists are passed as object to match the raw member's parameters. The six
            // strings are forwarded unchanged, empty or not.
            object i = argSelectedItems;
            object j = argSelectedRevisions;
            // Returns null when the result is not an IDragDropVaultComponent.
            return libraryserverIntf.Internal_GetDragDropVaultComponent(argVaultGUID, argItemGUID, argItemHRID, argRevisionGUID, argRevisionHRID, argContentTypeGUID, i, j) as DXP.IDragDropVaultComponent;
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
