/*
 * Extension methods that let callers pass typed IULB_ folder, item, revision, link, naming-scheme
 * and life-cycle objects to an IEDM_Script whose own Add, Update and Release members take object
 * parameters. Each method only copies its typed arguments into object locals and forwards them in
 * the same order; nothing is checked, cached or returned here. What a null or mismatched argument
 * does is decided by the IEDM_Script member that receives it.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IEDM_ScriptHelper
  {
    public static void AddFolder(this IEDM_Script edm_scriptIntf, IULB_Folder argFolder)
    {
      object objargFolder = argFolder;

      edm_scriptIntf.AddFolder(objargFolder);
    }

    public static void AddItem(this IEDM_Script edm_scriptIntf, IULB_Item argItem, IULB_ItemRevision argItemRevision)
    {
      object objargItem = argItem;
      object objargItemRevision = argItemRevision;

      // Item and revision keep this order; swapping them would hand the revision over where the
      // item is expected.
      edm_scriptIntf.AddItem(objargItem, objargItemRevision);
    }

    public static void AddItemLink(this IEDM_Script edm_scriptIntf, IULB_ItemLink argItemLink)
    {
      object objargItemLink = argItemLink;

      edm_scriptIntf.AddItemLink(objargItemLink);
    }

    public static void AddRevisionNamingScheme(this IEDM_Script edm_scriptIntf, IULB_RevisionNamingScheme argRevisionNamingScheme)
    {
      object objargRevisionNamingScheme = argRevisionNamingScheme;

      edm_scriptIntf.AddRevisionNamingScheme(objargRevisionNamingScheme);
    }

    public static void AddLifeCycleDefinition(this IEDM_Script edm_scriptIntf, IULB_LifeCycleDefinition argLifeCycleDefinition)
    {
      object objargLifeCycleDefinition = argLifeCycleDefinition;

      edm_scriptIntf.AddLifeCycleDefinition(objargLifeCycleDefinition);
    }

    public static void AddItemRevision(this IEDM_Script edm_scriptIntf, IULB_ItemRevision argItemRevision)
    {
      object objargItemRevision = argItemRevision;

      // Unlike AddItem, this forwards a revision on its own, without the item it belongs to.
      edm_scriptIntf.AddItemRevision(objargItemRevision);
    }

    public static void UpdateFolder(this IEDM_Script edm_scriptIntf, IULB_Folder argFolder)
    {
      object objargFolder = argFolder;

      // Same single-argument shape as AddFolder; only the script member that is called differs.
      edm_scriptIntf.UpdateFolder(objargFolder);
    }

    public static void UpdateItemRevision(this IEDM_Script edm_scriptIntf, IULB_ItemRevision argItemRevision)
    {
      object objargItemRevision = argItemRevision;

      edm_scriptIntf.UpdateItemRevision(objargItemRevision);
    }

    public static void UpdateRevisionNamingScheme(this IEDM_Script edm_scriptIntf, IULB_RevisionNamingScheme argRevisionNamingScheme)
    {
      object objargRevisionNamingScheme = argRevisionNamingScheme;

      edm_scriptIntf.UpdateRevisionNamingScheme(objargRevisionNamingScheme);
    }

    public static void UpdateLifeCycleDefinition(this IEDM_Script edm_scriptIntf, IULB_LifeCycleDefinition argDefinition)
    {
      object objargDefinition = argDefinition;

      edm_scriptIntf.UpdateLifeCycleDefinition(objargDefinition);
    }

    public static void ReleaseItemRevision(
      this IEDM_Script edm_scriptIntf,
      IULB_ItemRevision argItemRevision,
      IInterfaceList argItemRevisionLinks,
      IULB_DataFoldersList argFolderList,
      string argReleaseNote)
    {
      // The three interface arguments are widened to object, while argReleaseNote is already a
      // string and goes through as it is.
      object objargItemRevision = argItemRevision;
      object objargItemRevisionLinks = argItemRevisionLinks;
      object objargFolderList = argFolderList;

      // The order must match the script's ReleaseItemRevision: revision, revision links, folder
      // list, then release note.
      edm_scriptIntf.ReleaseItemRevision(objargItemRevision, objargItemRevisionLinks, objargFolderList, argReleaseNote);
    }
  }
}
