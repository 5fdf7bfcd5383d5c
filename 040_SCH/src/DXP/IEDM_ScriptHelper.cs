
/*
 * Typed front for IEDM_Script. Every method upcasts its interface-typed arguments to object and
 * calls the script's member of the same name; the upcast makes the call bind to that
 * object-accepting member instead of to this extension. The calls cover adding and updating
 * folders, items, revisions, links, naming schemes and life-cycle definitions, releasing a
 * revision, assigning item tags and adding acquisition pointers. Nothing is validated,
 * null-checked or reordered here, so the caller must keep whatever order the script needs between
 * adds, updates and a release.
 */
namespace DXP;

public static class IEDM_ScriptHelper
{
    public static void AddFolder(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_Folder argFolder)
    {
        var _argFolder = (object)argFolder;
        edm_scriptIntf.AddFolder(_argFolder);
    }
    /// <summary>
    /// The item and its revision are passed together in one call, in this argument order.
    /// </summary>
    public static void AddItem(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_Item argItem, DXP.IULB_ItemRevision argItemRevision)
    {
        var _argItem = (object)argItem;
        var _argItemRevision = (object)argItemRevision;
        edm_scriptIntf.AddItem(_argItem, _argItemRevision);
    }
    public static void AddItemLink(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_ItemLink argItemLink)
    {
        var _argItemLink = (object)argItemLink;
        edm_scriptIntf.AddItemLink(_argItemLink);
    }
    public static void AddRevisionNamingScheme(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_RevisionNamingScheme argRevisionNamingScheme)
    {
        var _argRevisionNamingScheme = (object)argRevisionNamingScheme;
        edm_scriptIntf.AddRevisionNamingScheme(_argRevisionNamingScheme);
    }
    public static void AddLifeCycleDefinition(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_LifeCycleDefinition argLifeCycleDefinition)
    {
        var _argLifeCycleDefinition = (object)argLifeCycleDefinition;
        edm_scriptIntf.AddLifeCycleDefinition(_argLifeCycleDefinition);
    }
    public static void AddItemRevision(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_ItemRevision argItemRevision)
    {
        var _argItemRevision = (object)argItemRevision;
        edm_scriptIntf.AddItemRevision(_argItemRevision);
    }
    public static void UpdateFolder(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_Folder argFolder)
    {
        var _argFolder = (object)argFolder;
        edm_scriptIntf.UpdateFolder(_argFolder);
    }
    public static void UpdateItemRevision(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_ItemRevision argItemRevision)
    {
        var _argItemRevision = (object)argItemRevision;
        edm_scriptIntf.UpdateItemRevision(_argItemRevision);
    }
    public static void UpdateRevisionNamingScheme(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_RevisionNamingScheme argRevisionNamingScheme)
    {
        var _argRevisionNamingScheme = (object)argRevisionNamingScheme;
        edm_scriptIntf.UpdateRevisionNamingScheme(_argRevisionNamingScheme);
    }
    public static void UpdateLifeCycleDefinition(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_LifeCycleDefinition argDefinition)
    {
        var _argDefinition = (object)argDefinition;
        edm_scriptIntf.UpdateLifeCycleDefinition(_argDefinition);
    }
    /// <summary>
    /// The folder list is the only nullable argument in this class, and the nullable cast passes a
    /// null through as null. The release note string is passed without any cast.
    /// </summary>
    public static void ReleaseItemRevision(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_ItemRevision argItemRevision, IInterfaceList argItemRevisionLinks, DXP.IULB_DataFoldersList? argFolderList, string argReleaseNote)
    {
        var _argItemRevision = (object)argItemRevision;
        var _argItemRevisionLinks = (object)argItemRevisionLinks;
        var _argFolderList = (object?)argFolderList;
        edm_scriptIntf.ReleaseItemRevision(_argItemRevision, _argItemRevisionLinks, _argFolderList, argReleaseNote);
    }
    /// <summary>
    /// The tags are passed as one IInterfaceList, so the script receives the whole set in a single
    /// call.
    /// </summary>
    public static void AssignItemTags(this DXP.IEDM_Script edm_scriptIntf, IInterfaceList argItemTags)
    {
        var _argItemTags = (object)argItemTags;
        edm_scriptIntf.AssignItemTags(_argItemTags);
    }
    public static void AddAcquisitionPointer(this DXP.IEDM_Script edm_scriptIntf, DXP.IULB_AcquisitionPointer argAcquisitionPointer)
    {
        var _argAcquisitionPointer = (object)argAcquisitionPointer;
        edm_scriptIntf.AddAcquisitionPointer(_argAcquisitionPointer);
    }
}
