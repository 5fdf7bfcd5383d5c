/*
 * Gives the Draftsman document and view interfaces typed extension methods over members that
 * return or take plain object and int values. Getters cast an object result to the expected
 * interface with as, so a missing or wrongly typed result comes back as null rather than an
 * exception. Getters cast an int result to an enum. Setters turn the enum into its int before
 * calling the interface's own member. The return types chain from the server interface, keyed by
 * file name, to document data, then to pages by index and to items by index, each item reporting
 * its type as an enum.
 */
namespace EDP
{
    /// <summary>
    /// Reads an item's kind as an enum.
    /// </summary>
    public static class IDraftsman_DocumentItemHelper
    {
        public static TDrawingDocumentItemType GetState_ItemType(this IDraftsman_DocumentItem draftsman_documentitemIntf)
        {
            // The int keeps its numeric value, so 3 becomes the TDrawingDocumentItemType whose
            // underlying value is 3; an int with no named member still converts without an
            // exception, so a switch over the result can meet an unnamed value.
            return (TDrawingDocumentItemType)draftsman_documentitemIntf.Internal_GetState_ItemType();
        }
    }

    public static class IDraftsman_DocumentPageHelper
    {
        public static IDraftsman_DocumentItem GetState_Item(this IDraftsman_DocumentPage draftsman_documentpageIntf, int argIndex)
        {
            // argIndex goes through unchecked, so any range rule is the page's own. A null result,
            // or one that is not an IDraftsman_DocumentItem, gives null, so callers walking items
            // must test for null before using each one.
            return draftsman_documentpageIntf.Internal_GetState_Item(argIndex) as IDraftsman_DocumentItem;
        }
    }

    public static class IDraftsman_DocumentDataHelper
    {
        public static IDraftsman_DocumentPage GetState_Page(this IDraftsman_DocumentData draftsman_documentdataIntf, int argIndex)
        {
            // Same pass-through as the item lookup one level down: no bounds check here, and a
            // non-page or null result becomes null.
            return draftsman_documentdataIntf.Internal_GetState_Page(argIndex) as IDraftsman_DocumentPage;
        }
    }

    /// <summary>
    /// Both lookups take the same file name but call separate members, so getting the data for a
    /// file does not give its view; each needs its own call and its own null check.
    /// </summary>
    public static class IDraftsman_ServerInterfaceHelper
    {
        public static IDraftsman_DocumentData GetState_DocumentData(this IDraftsman_ServerInterface draftsman_serverinterfaceIntf, string argFileName)
        {
            // argFileName goes through as given, with no trimming or path handling here.
            return draftsman_serverinterfaceIntf.Internal_GetState_DocumentData(argFileName) as IDraftsman_DocumentData;
        }
        public static IDraftsman_DocumentView GetState_DocumentView(this IDraftsman_ServerInterface draftsman_serverinterfaceIntf, string argFileName)
        {
            return draftsman_serverinterfaceIntf.Internal_GetState_DocumentView(argFileName) as IDraftsman_DocumentView;
        }
    }

    public static class IDraftsman_AssemblyViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_AssemblyView draftsman_assemblyviewIntf)
        {
            return (TBoardViewSide)draftsman_assemblyviewIntf.Internal_GetState_ViewSide();
        }
        public static void SetState_ViewSide(this IDraftsman_AssemblyView draftsman_assemblyviewIntf, TBoardViewSide argSide)
        {
            // The enum is lowered to its underlying int, e.g. a side whose value is 1 is sent as
            // 1. A non-constant int has no implicit conversion to an enum, so this call cannot
            // bind back to this extension and reaches the interface's own int member.
            int i = (int)argSide;
            draftsman_assemblyviewIntf.SetState_ViewSide(i);
        }
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_AssemblyView draftsman_assemblyviewIntf)
        {
            // Rotation is read as an int and cast, with the same rule as the view side getter:
            // unnamed values convert silently.
            return (TOrthogonalRotation)draftsman_assemblyviewIntf.Internal_GetState_Rotation();
        }
        public static void SetState_Rotation(this IDraftsman_AssemblyView draftsman_assemblyviewIntf, TOrthogonalRotation argValue)
        {
            int i = (int)argValue;
            draftsman_assemblyviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Data source and view mode for a bill of materials table use the same enum-to-int round trip
    /// as the view helpers above; the getter and setter of a pair go through different members.
    /// </summary>
    public static class IDraftsman_BillOfMaterialsTableHelper
    {
        public static TBomDataSource GetState_DataSource(this IDraftsman_BillOfMaterialsTable draftsman_billofmaterialstableIntf)
        {
            return (TBomDataSource)draftsman_billofmaterialstableIntf.Internal_GetState_DataSource();
        }
        public static void SetState_DataSource(this IDraftsman_BillOfMaterialsTable draftsman_billofmaterialstableIntf, TBomDataSource argValue)
        {
            int i = (int)argValue;
            draftsman_billofmaterialstableIntf.SetState_DataSource(i);
        }
        public static TBomViewMode GetState_ViewMode(this IDraftsman_BillOfMaterialsTable draftsman_billofmaterialstableIntf)
        {
            return (TBomViewMode)draftsman_billofmaterialstableIntf.Internal_GetState_ViewMode();
        }
        public static void SetState_ViewMode(this IDraftsman_BillOfMaterialsTable draftsman_billofmaterialstableIntf, TBomViewMode argValue)
        {
            int i = (int)argValue;
            draftsman_billofmaterialstableIntf.SetState_ViewMode(i);
        }
    }

    /// <summary>
    /// Component views expose the same side and rotation pair as assembly views, through their own
    /// interface members.
    /// </summary>
    public static class IDraftsman_ComponentViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_ComponentView draftsman_componentviewIntf)
        {
            return (TBoardViewSide)draftsman_componentviewIntf.Internal_GetState_ViewSide();
        }
        public static void SetState_ViewSide(this IDraftsman_ComponentView draftsman_componentviewIntf, TBoardViewSide argSide)
        {
            int i = (int)argSide;
            draftsman_componentviewIntf.SetState_ViewSide(i);
        }
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_ComponentView draftsman_componentviewIntf)
        {
            return (TOrthogonalRotation)draftsman_componentviewIntf.Internal_GetState_Rotation();
        }
        public static void SetState_Rotation(this IDraftsman_ComponentView draftsman_componentviewIntf, TOrthogonalRotation argValue)
        {
            int i = (int)argValue;
            draftsman_componentviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Counter hole views carry only a view side, with no rotation accessor here.
    /// </summary>
    public static class IDraftsman_CounterHoleViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_CounterHoleView draftsman_counterholeviewIntf)
        {
            return (TBoardViewSide)draftsman_counterholeviewIntf.Internal_GetState_ViewSide();
        }
        public static void SetState_ViewSide(this IDraftsman_CounterHoleView draftsman_counterholeviewIntf, TBoardViewSide argSide)
        {
            int i = (int)argSide;
            draftsman_counterholeviewIntf.SetState_ViewSide(i);
        }
    }
}
